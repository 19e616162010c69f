/*
 * Handles the main window's File menu: compacting the Access database file, confirming exit and
 * closing the shared connections, switching the interface language, and opening the forms behind
 * each menu item. Most item handlers follow one pattern: after a ConnectionExists check, they
 * disable the clicked bar item, set pToolBar, show a wait cursor, and host a new MDI child in a
 * fresh tab of tabControl1 while incrementing childCount. Paired items such as Receipt Note and
 * Check Out Note build the same form class and differ only in caption and in the piFormNo value (1
 * or 2), which is set just before the form is created. A language change moves through psLanguage,
 * coConfig and the dsCommon1 label table, and only then are the captions and tooltips rebuilt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace LorveNia
{
  public partial class FrmMain
  {
    /// <summary>
    /// Compacts the open database file into a temporary copy in the same folder, then swaps that
    /// copy in for the original. Success and failure are both reported in a message box, and the
    /// wait cursor is reset at the end.
    /// </summary>
    private void CompactAccessFile()
    {
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;
      if (File.Exists(psFile))
        Cursor.Current = Cursors.WaitCursor;

      JRO.JetEngine jetEngine = new JRO.JetEngineClass();

      string dwCount = psFile;

      // Strips the file name to get the folder. For example, a psFile of C:\Data\acc.mdb gives
      // C:\Data, so tmpPath becomes C:\Data\AccTemp.accdb. psFile must contain at least one
      // backslash, because LastIndexOf returns -1 otherwise and Substring(0, -1) throws before the
      // try is reached.
      dwCount = dwCount.Substring(0, dwCount.LastIndexOf("\\"));

      string tmpPath =  dwCount + "\\AccTemp.accdb";

      // The source and target use the same provider and the same password field, so the compacted
      // copy can be opened the same way as the original.
      string sourceDB = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + psFile + "; Jet OLEDB:Database Password=" + pszXCD + ";";
      string targetDB = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + tmpPath + "; Jet OLEDB:Database Password=" + pszXCD + ";";

      // The work only runs when a file name is set and the file is on disk. Otherwise the method
      // just restores the cursor.
      if (psFile != string.Empty & File.Exists(psFile))
      {
        // A single catch covers the delete, the compact and the replace. A failure at any of these
        // steps shows the same fixed English message, and the original file stays in place unless
        // the Replace itself had already started.
        try
        {
          // Remove a temporary file left over from an earlier run
          if (File.Exists(tmpPath))
            File.Delete(tmpPath);

          // Compact
          jetEngine.CompactDatabase(sourceDB, targetDB);

          // Replace original with the compacted copy in one step
          System.IO.FileInfo di = new FileInfo(tmpPath);
          // FileInfo.Replace moves the temporary file onto psFile, so AccTemp.accdb no longer
          // exists afterwards. Passing null as the backup path means no copy of the uncompacted
          // original is kept.
          di.Replace(psFile, null);

          Cursor.Current = Cursors.Default;

          // The success text comes from GetWord, so it follows the current language. The failure
          // text below is a fixed English string.
          MessageBox.Show(GetWord("compact_file_success"), psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        catch
        {
          MessageBox.Show("Could not be compact access file", psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
      }
      // Runs on every path that reaches here, including the failure path and the case where the
      // file is missing.
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Asks for confirmation before the main window closes. On Yes, it closes each of the four
    /// shared connections that is open; on No, it cancels the close and touches no connection.
    /// </summary>
    private void FrmMain_Closing(object sender, CancelEventArgs e)
    {
      string message = GetWord("exit_system");

      // Falls back to a fixed English prompt when the language table has no entry for exit_system.
      if (string.IsNullOrEmpty(message))
        message = "Exit the system?";

      // Button2 is the default, so pressing Enter answers No and keeps the application open.
      if (MessageBox.Show(message, psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        // Setting Cancel stops the form from closing, and the return leaves every connection as it
        // was.
        e.Cancel = true;
        return;
      }

      // Each connection is closed only if it is Open. Connections in any other state are left
      // alone.
      if (ConnectionStd.State == ConnectionState.Open)
        ConnectionStd.Close();

      if (ConnectionDb.State == ConnectionState.Open)
        ConnectionDb.Close();

      if (ConnectionDb1.State == ConnectionState.Open)
        ConnectionDb1.Close();

      if (ConnectionDb2.State == ConnectionState.Open)
        ConnectionDb2.Close();
    }

    #region Language
    /// <summary>
    /// Switching language follows a fixed order. First the flag and the menu checks are set, then
    /// ApplyMenuCaptions runs and the choice is saved under CS_LANG. After that the help file is chosen, and only
    /// then are the labels reapplied and the item set reloaded, so those steps see the new
    /// psLanguage.
    /// </summary>
    private void LanguageChinese_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      psLanguage = "CHS";
      bbiLanguageChinese.Checked = true;
      bbiLanguageEnglish.Checked = false;
      ApplyMenuCaptions();
      SaveLanguage();
      pszHelpFile = "AccStarIN.chm";
      ApplyLanguage();
      LoadItemSet();
    }
    /// <summary>
    /// Mirrors LanguageChinese_ItemClick with ENG and the English help file, and keeps the same
    /// order of steps for the same reason.
    /// </summary>
    private void LanguageEnglish_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      psLanguage = "ENG";
      bbiLanguageChinese.Checked = false;
      bbiLanguageEnglish.Checked = true;
      ApplyMenuCaptions();
      SaveLanguage();
      pszHelpFile = "AccStarEng.chm";
      ApplyLanguage();
      LoadItemSet();
    }
    /// <summary>
    /// Rebuilds every tooltip and super tip on the main window from the current language data. It
    /// is called after both a language switch and a label reload, so any new tooltip group must be
    /// added here to follow language changes.
    /// </summary>
    private void ApplyLanguage()
    {
      setBlocknameToolTips();
      InitInventoryToolTips();
      InitializeSuperTips();
      InitializeButtonSuperTips();
      toolTipcontrolcommenshortcut();
      setToolTip();
      InitializeBarItemSuperTips();
      InitializeMoreBarItemSuperTips();
      InitialToolTipShortkey();
      InitialToolTipShortkeyBAR();
      InitRibbonGroupToolTips();
    }
    /// <summary>
    /// Persists the chosen language code under CS_LANG in coConfig, so it must run after psLanguage
    /// has been set.
    /// </summary>
    private void SaveLanguage()
    {
      coConfig.SetValue("CS_LANG", psLanguage);
    }
    #endregion

    #region File Change Code
    #endregion

    #region User Setting
    #endregion

    #region Import From EXCEL
    #endregion

    #region ACC UPDATE
    #endregion

    #region Select Company
    #endregion

    #region New Company & Select Operate Database
    /// <summary>
    /// Opens the new-company or database-selection window. Nothing happens while an MDI child is
    /// open, because IsChildWindowOpen shows a warning and returns true in that case.
    /// </summary>
    private void NewCompany_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (IsChildWindowOpen() == true)
        return;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;
         
      // When piDatabase is 1, the new-company form opens modeless and the menu item is disabled.
      // Any other value opens a modal database selector instead.
      if (piDatabase == 1)
      {
        Form frmNewCompany = new FrmFileNewCompany();

        bbiNewCompany.Enabled = false;

        frmNewCompany.Text = bbiNewCompany.Caption;

        frmNewCompany.Show();
      }
      else
      {
        // pbInternet chooses between the two modal selectors. The internet selector is created in
        // a using block, so it is disposed as soon as ShowDialog returns.
        if (pbInternet)
        {
          using (FrmFileSelectDBIn frmFileSelectDBIn = new FrmFileSelectDBIn())
          {
            frmFileSelectDBIn.ShowDialog();
          }        
        }
        else
        {
          FrmFileSelectDB frmFileSelectDB = new FrmFileSelectDB();

          // checkBox2 is hidden when iro is null or empty.
          if (string.IsNullOrEmpty(iro) == true)
            frmFileSelectDB.checkBox2.Visible = false;

          frmFileSelectDB.bWarning = true;
          frmFileSelectDB.Text = bbiNewCompany.Caption;
          // Passing this as the owner keeps the selector centred on and modal to the main window.
          frmFileSelectDB.ShowDialog(this);
        }
      }
    }
    /// <summary>
    /// Returns true and shows a warning when an MDI child with non-empty text is active. When there
    /// is no active child, ActiveMdiChild is null and reading Text throws; the catch leaves
    /// childText empty, so the method returns false. A child whose Text is empty is also treated as
    /// no open window.
    /// </summary>
    private bool IsChildWindowOpen()
    {
      string childText = string.Empty;
      bool isOpen = true;

      try
      {
        childText = ActiveMdiChild.Text;
      }
      catch
      { }

      if (childText != string.Empty)
        MessageBox.Show(GetWord("exit_window_close"), psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
      else
        isOpen = false;

      return isOpen;
    }
    #endregion

    #region Check Box Receive
    #endregion

    #region Receipt Note
    #endregion

    #region Check Out Note
    #endregion

    #region Report Management
    #endregion

    #region Raw Print
    #endregion

    #region Billing Manage
    #endregion

    #region Check Cancel
    /// <summary>
    /// Opens the receipt cancel form in a new tab with piFormNo set to 1. CheckOutCancel_ItemClick
    /// opens the same form class with 2.
    /// </summary>
    private void ReceiptCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      // The bar item is disabled before the form opens, so the same window cannot be opened twice
      // at once.
      bbiReceiptCancel.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      // Set before the form is constructed, so the value is already in place when the new form's
      // code runs.
      piFormNo = 1;

      FrmBankPayRecCan frmFileSelectDBLocal = new FrmBankPayRecCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiReceiptCancel.Caption;

      // The form gets references to both the tab control and its own tab page, and the page takes
      // the form's caption.
      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      // childCount grows by one for each tab-hosted child opened here.
      childCount++;

      // Brings the new tab to the front before the form is shown.
      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }
    #endregion

    #region Deposit Take
    private void CheckOutCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiCheckOutCancel.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      // 2 selects the check-out mode of FrmBankPayRecCan. The receipt cancel item uses 1 for the
      // same form.
      piFormNo = 2;

      FrmBankPayRecCan frmFileSelectDBLocal = new FrmBankPayRecCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiCheckOutCancel.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Shows the language dialog. Only on OK with a non-empty CompLanguage value does it reload
    /// form labels from the database and reapply captions and tooltips; cancelling changes nothing.
    /// </summary>
    private void LanguageSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      using (FrmFileLanguage frmFileLanguage = new FrmFileLanguage())
      {
        DialogResult result = frmFileLanguage.ShowDialog(this);

        if (result == DialogResult.OK)
        {
          string value = coConfig.GetValue("CompLanguage");
          if (!string.IsNullOrEmpty(value))
          {
            // The English menu item's caption is replaced with the stored language value.
            bbiLanguageEnglish.Caption = value;
            // Opens ConnectionDb only if it is closed. The close further down runs whether or not
            // it was open before this method started.
            if (ConnectionDb.State == ConnectionState.Closed)
              ConnectionDb.Open();

            // Single quotes in the value are doubled so that the SQL literal stays intact. For
            // example, O'Neil becomes O''Neil. Rows are ordered by CF_ID.
            dbCommand.CommandText = "SELECT * FROM TB_FORM_LABEL WHERE IID = '" + value.Replace("'", "''") + "' ORDER BY CF_ID";

            try
            {
              // Clears the old labels first so the load below replaces the table instead of
              // appending to it. Exceptions from the clear or the load are swallowed, and the
              // captions are rebuilt from whatever the table then holds.
              dsCommon1.FormLabel.Clear();
            }
            catch
            { }

            try
            {
              dsCommon1.FormLabel.Load(dbCommand.ExecuteReader());
            }
            catch
            { }

            ConnectionDb.Close();

            // Captions are applied before tooltips, matching the order used by the language switch
            // handlers.
            ApplyMenuCaptions();
            ApplyLanguage();
          }
        }
      }
    }

    /// <summary>
    /// Opens the code-change form only when no MDI child is active. It uses TableMovementText.Clear
    /// rather than ClearMouse, and it is not placed in a tab or counted in childCount.
    /// </summary>
    private void FileChangeCode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (IsChildWindowOpen() == false)
      {
        bbiFileChangeCode.Enabled = false;
        pToolBar = LorveNiaEnum.TableMovementText.Clear;

        Cursor.Current = Cursors.WaitCursor;

        FrmFileChangeCode frmFileChangeCode = new FrmFileChangeCode();
        frmFileChangeCode.MdiParent = this;
        frmFileChangeCode.Text = bbiFileChangeCode.Caption;
           
        frmFileChangeCode.Show();
      }
    }

    /// <summary>
    /// Opens the Excel import form in a new tab. Unlike the bank item handlers, it does not check
    /// ConnectionExists first.
    /// </summary>
    private void ImportExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;
       
      MDIForm frmFileSelectDBLocal = new FrmFileImport();  
      
      frmFileSelectDBLocal.MdiParent = this;
      bbiImportExcel.Enabled = false;
      frmFileSelectDBLocal.Text = bbiImportExcel.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;

      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the database update form as a plain MDI child, with no tab and no connection check.
    /// The menu item stays enabled.
    /// </summary>
    private void AccUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      Form frmAccUpdate = new FrmFileUpdateDB();
      frmAccUpdate.MdiParent = this;

      frmAccUpdate.Text = bbiAccUpdate.Caption;
      frmAccUpdate.Show();
    }

    /// <summary>
    /// Opens the password form as an MDI child and disables the select company item. It does not
    /// check for open windows or connections.
    /// </summary>
    private void SelectCompany_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      Form frmFilePassword = new FrmFilePassword();
      frmFilePassword.MdiParent = this;

      bbiSelectCompany.Enabled = false;
      frmFilePassword.Show();
    }

    /// <summary>
    /// Opens the check box receive form in a new tab after the connection check.
    /// </summary>
    private void CheckBoxReceive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiCheckBoxReceive.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankCheckRT();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiCheckBoxReceive.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;

      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the report management form in a new tab, with the same steps as the other tab-hosted
    /// handlers.
    /// </summary>
    private void ReportManagement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiReportManagement.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankReportsM();  

      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiReportManagement.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;

      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens FrmBankReports in a new tab for the raw print item.
    /// </summary>
    private void RawPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiRawPrint.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankReports();  

      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiRawPrint.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;

      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the RT variant of the receipt cancel form with piFormNo 1. CheckOutCancelRT_ItemClick
    /// uses the same class with 2.
    /// </summary>
    private void ReceiptCancelRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiReceiptCancelRT.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 1;

      FrmBankPayRecRTCan frmFileSelectDBLocal = new FrmBankPayRecRTCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiReceiptCancelRT.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the deposit cancel form in a new tab and sets piFormNo to 1 before it is created.
    /// </summary>
    private void DepositCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiDepositCancel.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 1;

      FrmBankDepositCan frmFileSelectDBLocal = new FrmBankDepositCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiDepositCancel.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the RT cancel form in its check-out mode, piFormNo 2.
    /// </summary>
    private void CheckOutCancelRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiCheckOutCancelRT.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 2;

      FrmBankPayRecRTCan frmFileSelectDBLocal = new FrmBankPayRecRTCan();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiCheckOutCancelRT.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the user authority form as an MDI child, with no tab, and disables the user setting
    /// item.
    /// </summary>
    private void UserSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      Form frmFileAuthority = new FrmFileAuthority();
      frmFileAuthority.MdiParent = this;

      bbiUserSetting.Enabled = false;

      frmFileAuthority.Show();
    }

    /// <summary>
    /// Opens FrmBankPayRecRT in its receipt mode, piFormNo 1. CheckOutNoteRT_ItemClick opens the
    /// same class with 2.
    /// </summary>
    private void ReceiptNoteRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiReceiptNoteRT.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 1;

      FrmBankPayRecRT frmFileSelectDBLocal = new FrmBankPayRecRT();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiReceiptNoteRT.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens FrmBankPayRecRT in its check-out mode, piFormNo 2.
    /// </summary>
    private void CheckOutNoteRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiCheckOutNoteRT.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 2;

      FrmBankPayRecRT frmFileSelectDBLocal = new FrmBankPayRecRT();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiCheckOutNoteRT.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens the billing form in a new tab after the connection check.
    /// </summary>
    private void BillingManage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiBillingManage.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;

      Cursor.Current = Cursors.WaitCursor;

      MDIForm frmFileSelectDBLocal = new FrmBankBilling();  

      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiBillingManage.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;

      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens FrmBankPayRec in its receipt mode, piFormNo 1. CheckOutNote_ItemClick uses the same
    /// class with 2.
    /// </summary>
    private void ReceiptNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;

      bbiReceiptNote.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 1;

      FrmBankPayRec frmFileSelectDBLocal = new FrmBankPayRec();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiReceiptNote.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }

    /// <summary>
    /// Opens FrmBankPayRec in its check-out mode, piFormNo 2, in its own tab.
    /// </summary>
    private void CheckOutNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (ConnectionExists() == false)
        return;
       
      bbiCheckOutNote.Enabled = false;

      pToolBar = LorveNiaEnum.TableMovementText.ClearMouse;
      
      Cursor oldCursor = Cursors.WaitCursor;
      Cursor.Current = oldCursor;

      piFormNo = 2;

      FrmBankPayRec frmFileSelectDBLocal = new FrmBankPayRec();  
      
      frmFileSelectDBLocal.MdiParent = this;
      frmFileSelectDBLocal.Text = bbiCheckOutNote.Caption;

      frmFileSelectDBLocal.TabCtrl = tabControl1;
         
      TabPage tpg = new TabPage();
      tpg.Parent = tabControl1;
      tpg.Text = frmFileSelectDBLocal.Text;
      tpg.Show();
      frmFileSelectDBLocal.TabPag = tpg;

      childCount++;

      tabControl1.SelectedTab = tpg;

      frmFileSelectDBLocal.Show();
    }
    #endregion
  }
}
