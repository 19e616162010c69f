// Handlers of FrmMain.FileMenu.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; this piece comes in with those screens and wires its own handlers.
using System;
using DevExpress.XtraBars;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void WireFileMenuScreens()
		{
			this.ivs.ItemClick += new ItemClickEventHandler(this.ReceiptNote_ItemClick);
			this.ivt.ItemClick += new ItemClickEventHandler(this.ReceiptNoteRT_ItemClick);
			this.ivw.ItemClick += new ItemClickEventHandler(this.CheckOutNote_ItemClick);
			this.ivx.ItemClick += new ItemClickEventHandler(this.CheckOutNoteRT_ItemClick);
			this.iwa.ItemClick += new ItemClickEventHandler(this.BillingManage_ItemClick);
		}

    private void ReceiptNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      ivs.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      // piFormNo is set before the form is constructed, since the form is shared by two menu
      // items. It is 1 for receipts and receipt cancellations, and 2 for check-out notes and their
      // cancellations.
      piFormNo = 1;

      FrmBankPayRec frmFileSelectDBLocal = new FrmBankPayRec();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = ivs.Caption;

      frmFileSelectDBLocal.TabCtrl = irx;
         
      TabPage tpg = new TabPage();
      tpg.Parent = irx;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      irx.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    private void ReceiptNoteRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      ivt.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 1;

      FrmBankPayRecRT frmFileSelectDBLocal = new FrmBankPayRecRT();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = ivt.Caption;

      frmFileSelectDBLocal.TabCtrl = irx;
         
      TabPage tpg = new TabPage();
      tpg.Parent = irx;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      irx.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    private void CheckOutNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;
       
      ivw.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 2;

      FrmBankPayRec frmFileSelectDBLocal = new FrmBankPayRec();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = ivw.Caption;

      frmFileSelectDBLocal.TabCtrl = irx;
         
      TabPage tpg = new TabPage();
      tpg.Parent = irx;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      irx.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    private void CheckOutNoteRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      ivx.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 2;

      FrmBankPayRecRT frmFileSelectDBLocal = new FrmBankPayRecRT();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = ivx.Caption;

      frmFileSelectDBLocal.TabCtrl = irx;
         
      TabPage tpg = new TabPage();
      tpg.Parent = irx;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      irx.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    private void BillingManage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwa.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankBilling();  

      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwa.Caption;

      frmFileSelectDBLocal.TabCtrl = irx;

      TabPage tpg = new TabPage();
      tpg.Parent = irx;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      irx.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }
    }
}
