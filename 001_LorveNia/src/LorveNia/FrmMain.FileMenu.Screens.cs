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
			this.isv.ItemClick += new ItemClickEventHandler(this.LanguageSetting_ItemClick);
			this.itc.ItemClick += new ItemClickEventHandler(this.FileChangeCode_ItemClick);
			this.itb.ItemClick += new ItemClickEventHandler(this.UserSetting_ItemClick);
			this.jan.ItemClick += new ItemClickEventHandler(this.ImportExcel_ItemClick);
			this.jbd.ItemClick += new ItemClickEventHandler(this.AccUpdate_ItemClick);
			this.ivp.ItemClick += new ItemClickEventHandler(this.SelectCompany_ItemClick);
			this.iwb.ItemClick += new ItemClickEventHandler(this.CheckBoxReceive_ItemClick);
			this.ivs.ItemClick += new ItemClickEventHandler(this.ReceiptNote_ItemClick);
			this.ivt.ItemClick += new ItemClickEventHandler(this.ReceiptNoteRT_ItemClick);
			this.ivw.ItemClick += new ItemClickEventHandler(this.CheckOutNote_ItemClick);
			this.ivx.ItemClick += new ItemClickEventHandler(this.CheckOutNoteRT_ItemClick);
			this.iwc.ItemClick += new ItemClickEventHandler(this.ReportManagement_ItemClick);
			this.iwd.ItemClick += new ItemClickEventHandler(this.RawPrint_ItemClick);
			this.iwa.ItemClick += new ItemClickEventHandler(this.BillingManage_ItemClick);
			this.iwg.ItemClick += new ItemClickEventHandler(this.ReceiptCancelRT_ItemClick);
			this.iwh.ItemClick += new ItemClickEventHandler(this.DepositCancel_ItemClick);
			this.iwj.ItemClick += new ItemClickEventHandler(this.CheckOutCancelRT_ItemClick);
		}

    private void LanguageSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      using (FrmFileLanguage frmFileLanguage = new FrmFileLanguage())
      {
        DialogResult result = frmFileLanguage.ShowDialog(this);

        if (result == DialogResult.OK)
        {
          // CompLanguage is read after the dialog returns OK. An empty or missing value leaves the
          // captions and the loaded labels untouched.
          string value = coConfig.GetValue("CompLanguage");
          if (!string.IsNullOrEmpty(value))
          {
            isv.Caption = value;
            if (ConnectionDb.State == ConnectionState.Closed)
              ConnectionDb.Open();

            // Single quotes are doubled, so a value such as O'B becomes O''B and stays inside the
            // SQL string literal.
            ird.CommandText = "SELECT * FROM TB_FORM_LABEL WHERE IID = '" + value.Replace("'", "''") + "' ORDER BY CF_ID";

            try
            {
              // Errors from clearing or loading are swallowed. A failed load leaves FormLabel
              // empty or partly filled, and the labels are still reapplied afterwards.
              irt.FormLabel.Clear();
            }
            catch
            { }

            try
            {
              irt.FormLabel.Load(ird.ExecuteReader());
            }
            catch
            { }

            // The connection is closed here even if it was already open before this handler ran.
            ConnectionDb.Close();

            jce();
            ApplyLanguage();
          }
        }
      }
    }

    private void FileChangeCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Opens only when no MDI child is active. Otherwise IsChildWindowOpen has already shown its
      // message.
      if (IsChildWindowOpen() == false)
      {
        // The menu item stays disabled while the form is open, which prevents a second copy.
        itc.Enabled = false;
        pToolBar = LorveNiaEnum.TableMovementText.Clear;

        Cursor.Current = Cursors.WaitCursor;

        FrmFileChangeCode frmFileChangeCode = new FrmFileChangeCode();
        frmFileChangeCode.MdiParent = this;
        frmFileChangeCode.Text = itc.Caption;
           
        frmFileChangeCode.Show();
      }
    }

    private void UserSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      Form frmFileAuthority = new FrmFileAuthority();
      frmFileAuthority.MdiParent = this;

      itb.Enabled = false;

      frmFileAuthority.Show();
    }

    private void ImportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;
       
      // Each tabbed child form follows the same pattern. The form gets the tab control, and a new
      // page titled with the form's caption is attached to it. The page is handed to the form as
      // TabPag, childCount goes up by one, and the page is selected before the form is shown.
      MDIForm frmFileSelectDBLocal = new FrmFileImport();  
      
      frmFileSelectDBLocal.MdiParent = this;
      jan.Enabled = false;
      frmFileSelectDBLocal.Text = jan.Caption;

      frmFileSelectDBLocal.TabCtrl = irx;

      TabPage tpg = new TabPage();
      tpg.Parent = irx;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      // childCount counts the tabbed children opened here, and each such opening adds one.
      childCount++;

      irx.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    private void AccUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      Form frmAccUpdate = new FrmFileUpdateDB();
      frmAccUpdate.MdiParent = this;

      frmAccUpdate.Text = jbd.Caption;
      frmAccUpdate.Show();
    }

    private void SelectCompany_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      Form frmFilePassword = new FrmFilePassword();
      frmFilePassword.MdiParent = this;

      ivp.Enabled = false;
      frmFilePassword.Show();
    }

    /// <summary>
    /// Every banking item does nothing unless ConnectionExists returns true. Its menu item is
    /// disabled before the form opens.
    /// </summary>
    private void CheckBoxReceive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwb.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankCheckRT();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwb.Caption;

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

    private void ReportManagement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwc.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankReportsM();  

      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwc.Caption;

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

    private void RawPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwd.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankReports();  

      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwd.Caption;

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

    private void ReceiptCancelRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwg.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 1;

      FrmBankPayRecRTCan frmFileSelectDBLocal = new FrmBankPayRecRTCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwg.Caption;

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

    private void DepositCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwh.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      // The deposit cancellation form also receives piFormNo 1.
      piFormNo = 1;

      FrmBankDepositCan frmFileSelectDBLocal = new FrmBankDepositCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwh.Caption;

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

    private void CheckOutCancelRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      iwj.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 2;

      FrmBankPayRecRTCan frmFileSelectDBLocal = new FrmBankPayRecRTCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = iwj.Caption;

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
