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
			this.itp.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN_ItemClick);
			this.itq.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN2_ItemClick);
			this.itr.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseCAN3_ItemClick);
			this.itk.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseDC_ItemClick);
			this.ith.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseOS_ItemClick);
			this.its.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRG_ItemClick);
			this.itt.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRT_ItemClick);
			this.itv.ItemClick += new ItemClickEventHandler(this.barButtonPurchaseRTCS_ItemClick);
			this.iur.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoice_ItemClick);
			this.iuq.ItemClick += new ItemClickEventHandler(this.barButtonSalesClosed_ItemClick);
			this.jbm.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoiceC_ItemClick);
			this.ius.ItemClick += new ItemClickEventHandler(this.barButtonSalesInvoice3_ItemClick);
		}
		/// <summary>
		/// Opens FrmPurchaseCan with piFormNo 1. The CAN2 and CAN3 handlers open the same form
		/// class with 2 and 3, so piFormNo is what tells the instances apart.
		/// </summary>
		private void barButtonPurchaseCAN_ItemClick( object sender,DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			// The menu item stays disabled while this window is open, so the same window cannot be
			// opened twice from here.
			this.itp.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			// piFormNo has to be set before the constructor runs, in case the form reads it there.
			// The three purchase handlers, the sales invoice handlers and the RG, RT and
			// extend-date handlers all write this shared field, so it holds whichever one ran
			// last.
			piFormNo = 1;//Note the forms have the same name!
			MDIForm frm = new FrmPurchaseCan();
			frm.MdiParent = this;
			frm.Text = this.itp.Caption;
			// The child keeps references to the tab control and its own tab page, so it can manage
			// its tab after this method returns.
			frm.TabCtrl=irx;
			TabPage oTabPag = new TabPage();
			// Setting Parent adds the page to irx. Its caption copies the form title, so the tab
			// and the window show the same text.
			oTabPag.Parent=irx;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			// childCount goes up once for every child opened here. None of the handlers checks it
			// before opening.
			childCount++;

			// The new tab is selected before the form is shown, so the tab strip already points at
			// the new window when it appears.
			irx.SelectedTab=oTabPag;
			frm.Show();
		}
		private void barButtonPurchaseCAN2_ItemClick( object sender,DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.itq.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			piFormNo = 2;
			MDIForm frm = new FrmPurchaseCan();
			frm.MdiParent = this;
			frm.Text = this.itq.Caption;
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
		private void barButtonPurchaseCAN3_ItemClick( object sender,DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.itr.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			piFormNo = 3;
			MDIForm frm = new FrmPurchaseCan();
			frm.MdiParent = this;
			frm.Text = this.itr.Caption;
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
		private void barButtonPurchaseDC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseDCNote();
			frm.MdiParent = this;
			// Here the menu item is disabled after the form is built, and the title comes from
			// GetWord instead of the item caption.
			this.itk.Enabled = false;
			frm.Text = GetWord("采购退货单");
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
		private void barButtonPurchaseOS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.ith.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseOrderOS();
			frm.MdiParent = this;
			frm.Text = this.ith.Caption;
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
		private void barButtonSalesInvoice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.iur.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// FrmSalesInvoice serves three menu items, told apart by piFormNo 1, 2 and 3, the same
			// way as the purchase CAN form.
			piFormNo = 1;
			MDIForm frm = new FrmSalesInvoice();
			frm.MdiParent = this;
			frm.Text = this.iur.Caption;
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
		private void barButtonSalesClosed_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.iuq.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 2;
			MDIForm frm = new FrmSalesInvoice();
			frm.MdiParent = this;
			frm.Text = this.iuq.Caption;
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
		private void barButtonSalesInvoiceC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.jbm.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmSalesInvoiceC();
			frm.MdiParent = this;
			// Here piFormNo is set after the constructor has run. Code in the FrmSalesInvoiceC
			// constructor sees the earlier value.
			piFormNo = 1;
			frm.Text = this.jbm.Caption;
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
		private void barButtonSalesInvoice3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.ius.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 3;
			MDIForm frm = new FrmSalesInvoice();
			frm.MdiParent = this;
			frm.Text = this.ius.Caption;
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
