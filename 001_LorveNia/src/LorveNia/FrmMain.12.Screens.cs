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
			this.its.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRG_ItemClick);
			this.itt.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRT_ItemClick);
			this.itv.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCS_ItemClick);
		}
		

		
		private void barButtonPurchaseRG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.its.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Sets piFormNo to 3, the same value the third purchase handler uses, for a different
			// form class.
			piFormNo = 3;
			MDIForm frm = new FrmPurchaseOrderRG1();
			frm.MdiParent = this;
			frm.Text = this.its.Caption;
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
		private void barButtonPurchaseRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.itt.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 2;
			MDIForm frm = new FrmPurchaseRT();
			frm.MdiParent = this;
			frm.Text = this.itt.Caption;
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
