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
			this.ivw.ItemClick += new ItemClickEventHandler(this.CheckOutNote_ItemClick);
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
    }
}
