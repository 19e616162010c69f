/*
 * Handles the main window's ribbon commands. Toolbar buttons store the chosen action in the shared
 * pToolBar field and tint the active MDI child, and menu items open MDI child forms, some linked
 * to a new tab in tabControl1. Exit saves ribbon settings. When no child is open it also closes
 * the connections, may zip the database file into a dated backup while pruning older backups, and
 * then quits. Setup values live in row SYNO=1 of a setup table, reached through dbCommand and
 * ConnectionDb, which is opened if needed and closed afterwards. Static lookups turn IDs into
 * language-specific text from shared data views and map dates to accounting periods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;

using DataGridNetPlus;

using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon.ViewInfo;

using System.IO; 


 

 namespace LorveNia
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region "Events"
        #region "General"
        /// <summary>
        /// Reads one column from the row with SYNO=1 and returns it as text. Any failure gives "",
        /// including a missing row: ExecuteScalar then returns null and ToString throws inside the
        /// try. The connection is closed on return even if it was open on entry.
        /// </summary>
        private string GetSetupValue(string vsTableName, string vsFieldName)
        {
            var sRecord = "";
            dbCommand.Connection = ConnectionDb;
            dbCommand.CommandText = "SELECT " + vsFieldName + " FROM " + vsTableName + " WHERE SYNO=1";
            if (ConnectionDb.State != ConnectionState.Open)
            {
                ConnectionDb.Open();
            }
            try
            {
                sRecord = dbCommand.ExecuteScalar().ToString();
            }
            catch
            {
            }
            ConnectionDb.Close();
            return sRecord;
        }
        /// <summary>
        /// Writes a value into row SYNO=1, trying UPDATE first and falling back to INSERT. Single
        /// quotes are doubled so the value fits inside a quoted SQL literal, so O'Hara becomes
        /// O''Hara.
        /// </summary>
        private void SetSetupValue(string vsTableName, string vsFieldName, string vsValue)
        {
            string sValue = (vsValue ?? "").Replace("'", "''");
            dbCommand.Connection = ConnectionDb;
            dbCommand.CommandText = "UPDATE " + vsTableName + " SET " + vsFieldName + " = '" + sValue + "' WHERE SYNO=1";
            // -1 means the UPDATE threw. Only a clean count of 0, meaning no SYNO=1 row yet, leads
            // to the INSERT, so a failed UPDATE is silently dropped.
            int liRecord = -1;
            if (ConnectionDb.State != ConnectionState.Open)
            {
                ConnectionDb.Open();
            }
            try
            {
                liRecord = dbCommand.ExecuteNonQuery();
            }
            catch 
            {
            }
            // With no SYNO=1 row, the row is created with just this field set. Later calls for
            // other fields then update this same row.
            if (liRecord == 0)
            {
                dbCommand.CommandText = "INSERT INTO " + vsTableName + "(SYNO, " + vsFieldName + ") VALUES(1, '" + sValue + "')";
                try
                {
                    dbCommand.ExecuteNonQuery();
                }
                catch (System.SystemException vError)
                {
                    MessageBox.Show(vError.Message);
                }
            }
            ConnectionDb.Close();
        }
        #endregion
        #region "Toolbar"
        /// <summary>
        /// Each toolbar handler follows one pattern. If its button is enabled, it stores the
        /// matching TableMovementText code in pToolBar and sets the active child's background to
        /// AliceBlue through SetActiveChildColor. It acts on nothing else.
        /// </summary>
        private void rBBToolPrint_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolPrint.Enabled)
            {
                 pToolBar = LorveNiaEnum.TableMovementText.Print;
                 SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolPreview_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolPreview.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.Preview;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolRecurringSave_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolRecurringSave.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecurringSave;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolRecurringUse_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolRecurringUse.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecurringUse;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolReportDelete_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolReportDelete.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.ReportDelete;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolReportEdit_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolReportEdit.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.ReportEdit;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolExcel_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolExcel.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.Excel;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolAttach_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolAttach.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.Attach;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        /// <summary>
        /// Handlers from here to MoveLast store navigation codes; the ones after MoveLast store
        /// record codes (add, restore, save, delete).
        /// </summary>
        private void rBBToolMoveFirst_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolMoveFirst.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.MoveFirst;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBtoolMovePrevious_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBtoolMovePrevious.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.MovePrevious;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBtoolMoveNext_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBtoolMoveNext.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.MoveNext;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolMoveLast_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
             if (rBBToolMoveLast.Enabled)
             {
                 pToolBar = LorveNiaEnum.TableMovementText.MoveLast;
                 SetActiveChildColor(Color.AliceBlue);
             }
        }
        private void rBBToolAdd_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolAdd.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolRestore_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolRestore.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordRestore;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolSave_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolSave.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordSave;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        private void rBBToolDelete_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (rBBToolDelete.Enabled)
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordDelete;
                SetActiveChildColor(Color.AliceBlue);
            }
        }
        #endregion
        #region "File"
        /// <summary>
        /// Does two jobs. With a child form open it saves ribbon settings and closes only that
        /// child. With no child open it asks to confirm, saves the settings, closes the
        /// connections, may back up the database and exits the application.
        /// </summary>
        private void rBBExit_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form fm = ActiveMdiChild;
            if (fm == null)
            {
                // IDS_300 is looked up in the message table for the current language. An empty
                // result, meaning not found or the lookup failed, falls back to the English text.
                string sMessage = GetWord("IDS_300");
                if (string.IsNullOrEmpty(sMessage))
                {
                    sMessage = "Do you want to exit?";
                }
                // No is the default button, so pressing Enter cancels the exit.
                if (MessageBox.Show(sMessage, psTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }

            // Skin, selected ribbon page, quick-access toolbar location and minimized state are
            // saved before the branch, so they are stored even when only a child form is being
            // closed.
            coConfig.SetValue("PreviousSkin", defaultLookAndFeel1.LookAndFeel.SkinName);
            coConfig.SetValue("PreviousTab", ribbonControl.SelectedPage.Name);
            coConfig.SetValue("DesktopToolbarLocation", ribbonControl.ToolbarLocation.ToString());
            coConfig.SetValue("RibbonMinimize", ribbonControl.Minimized.ToString());
            // The quick-access toolbar layout goes to a fixed key under the current Windows
            // version branch of the registry.
            ribbonControl.Toolbar.SaveLayoutToRegistry("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\LorveNia");

            // When a child was open the application keeps running; only that child is closed.
            if (fm != null)
            {
                try
                {
                    fm.Close();
                }
                catch 
                {
                }
                return;
            }

            // All three connections are closed before the backup below reads the database file.
            if (ConnectionDb.State == ConnectionState.Open)
            {
                ConnectionDb.Close();
            }
            if (ConnectionDb1.State == ConnectionState.Open)
            {
                ConnectionDb1.Close();
            }
            if (ConnectionDb2.State == ConnectionState.Open)
            {
                ConnectionDb2.Close();
            }
            // Automatic backup is considered only when piDatabase is 1.
            if (piDatabase == 1)
            {
                // sDate stays "0" if the query fails, so a failed read counts the same as a stored
                // 0 and lets the backup go ahead.
                string sDate = "0";
                dbCommand.CommandText = "SELECT Month FROM SYCNO";
                if (ConnectionStd.State != ConnectionState.Open)
                {
                    ConnectionStd.Open();
                }
                try
                {
                    sDate = dbCommand.ExecuteScalar().ToString();
                }
                catch 
                {
                }
                ConnectionStd.Close();

                // The wait cursor set here is reset at the end of the piDatabase branch.
                if (sDate == "0")
                {
                    toolStripProgressBar1.Visible = true;
                    toolStripProgressBar1.Value = 30;
                    this.Cursor = Cursors.WaitCursor;
                    // Starting from yesterday means a missing or unparsable LastBackupDate still
                    // passes the earlier-than-today test below and triggers a backup.
                    DateTime dtLastBackupDate= DateTime.Today.AddDays(-1);
                    try
                    {
                        dtLastBackupDate = DateTime.Parse(GetSetupValue("XSetup", "LastBackupDate"));
                    }
                    catch 
                    {
                    }
                    
                    toolStripProgressBar1.Value = 50;
                    string psFilePath = "";
                    string psFileName = "";
                    string psBackupPathFile = "";
                    string psBackupPath = "";

                    // Splits psFile at the last backslash. For D:\Acc\data.mdb the folder is
                    // D:\Acc\ and the entry name is data.mdb. Appending DataBackup without a
                    // separator gives D:\Acc\DataBackup.
                    int intCharacterAt = psFile.LastIndexOf("\\");
                    psFilePath = psFile.Substring(0, intCharacterAt + 1);
                    psFileName = psFile.Substring(intCharacterAt + 1, psFile.Length - intCharacterAt - 1);
                    psFilePath = psFilePath + "DataBackup";

                    // BackupPath holds the full path of the last backup file, as written at the
                    // end of this branch, so cutting after its last backslash keeps only that
                    // file's folder.
                    psBackupPath = GetSetupValue("XSetup", "BackupPath");
                    // An empty BackupPath gives LastIndexOf of -1 and Substring(0, 0), so
                    // psBackupPath becomes "". That folder does not exist, so the DataBackup
                    // folder is used and created.
                    psBackupPath = psBackupPath.Substring(0, psBackupPath.LastIndexOf("\\") + 1);
                    // The folder of the previous backup is reused when it still exists; otherwise
                    // the DataBackup folder beside the database is created if needed.
                    if (Directory.Exists(psBackupPath))
                    {
                        psFilePath = psBackupPath;
                    }
                    else
                    {
                        Directory.CreateDirectory(psFilePath);
                    }

                    string stMonth;
                    string stDay;
                    // Month and day are zero-padded to two digits (month 3 becomes "03", month 11
                    // stays "11"). This makes the name stamp yyyyMMdd, fixed-length and sortable.
                    if (DateTime.Now.Month < 10)
                    {
                        stMonth = "0" + DateTime.Now.Month;
                    }
                    else
                    {
                        stMonth = DateTime.Now.Month.ToString();
                    }
                    if (DateTime.Now.Day < 10)
                    {
                        stDay = "0" + DateTime.Now.Day;
                    }
                    else
                    {
                        stDay = DateTime.Now.Day.ToString();
                    }

                    // The backup is a zip archive despite the .mde extension. A second backup on
                    // the same day overwrites the first file.
                    psBackupPathFile = psFilePath + "\\" + "Backup" + DateTime.Now.Year + stMonth + stDay + ".mde";

                    toolStripStatusLabel2.Text = "Backup: " + psBackupPathFile;
                    // Backs up at most once per day: only when the last recorded backup date is
                    // earlier than today.
                    if (DateTime.Compare(dtLastBackupDate, DateTime.Today) < 0)
                    {
                        //delete old backups
                        if (Directory.Exists(psBackupPath))
                        {
                            // Lists the folder that holds the new backup, which is the BackupPath
                            // folder when it exists or the DataBackup folder beside the database.
                            // Only files named like backup archives count.
                            var files = new System.Collections.Generic.List<string>(Directory.GetFiles(psFilePath, "Backup????????.mde"));
                            // The names share the prefix "Backup" and a yyyyMMdd stamp, so an
                            // ordinal sort puts the oldest backups first.
                            files.Sort();
                            // Deletes all but the last 14 names in sorted order. With 20 files,
                            // indices 0 to 5 are deleted and 14 remain. With 14 or fewer the loop
                            // does not run. The backup made just below adds one more file.
                            for (var i = 0; i < files.Count - 14; i++)
                                File.Delete(files[i].ToString());
                        }
                        toolStripProgressBar1.Value = 50;
                        // Lets the form repaint the progress bar and status label before the zip
                        // work blocks the UI thread.
                        Application.DoEvents();

                        ZipDatabase(psBackupPathFile, psFileName);

                        // Stores the new file's full path, which the next exit strips back to its
                        // folder, and today's date, which stops a second backup today.
                        SetSetupValue("XSetup", "BackupPath", psBackupPathFile);
                        SetSetupValue("XSetup", "LastBackupDate", DateTime.Today.ToShortDateString());

                        toolStripProgressBar1.Value = 100;
                        toolStripProgressBar1.Visible = false;
                    }
                }
                this.Cursor = Cursors.Default;
            }
            Application.Exit();
        }
        #endregion
        #region "MDI Events"
        /// <summary>
        /// Re-runs the login. It does nothing if the active child is the login form or one of the
        /// three named forms. Otherwise it closes the active child, shows FrmLogin modally and then
        /// rebuilds ribbon visibility.
        /// </summary>
        private void rBBActLogIn_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form fm = ActiveMdiChild;
            if (fm != null)
            {
                if (fm.Name == "LorveNia.FrmLogin" || fm.Name == "QualanorSupplierForm" || fm.Name == "QualanorCustomerForm" || fm.Name == "QualanorCustomerEasyForm")
                {
                    return;
                }
                try
                {
                    fm.Close();
                }
                catch
                {
                }
            }

            Form LoginForm;
            LoginForm = new FrmLogin();

            try
            {
                LoginForm.ShowDialog();
            }
            catch 
            {
            }
            // pbOK is read after the dialog closes; when it is false the application exits instead
            // of returning to the ribbon.
            if (!pbOK)
            {
                Application.Exit();
            }
            else
            {
                // Every item, group and page is made visible first, so GetFormRole() runs against
                // a fully visible ribbon whatever the previous login left hidden.
                foreach (DevExpress.XtraBars.BarItem item in ribbonControl.Items)
                {
                    item.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }

                foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in ribbonControl.Pages)
                {
                    foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup group in page.Groups)
                    {
                        group.Visible = true;
                    }
                    page.Visible = true;
                }

                GetFormRole();
                
                ribbonControl.Refresh();
            }
        }
        #endregion
        #region "Setup"
        /// <summary>
        /// Opens FrmFileSetCompany as a plain MDI child, with no tab, titled with the button
        /// caption. pToolBar is set to RecordAdd before the form is created.
        /// </summary>
        private void rBBtnSetting_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm MdiForm;
            MdiForm = new FrmFileSetCompany();
            MdiForm.MdiParent = this;
            MdiForm.Text = rBBtnSetting.Caption;
            MdiForm.Show();
        }
        /// <summary>
        /// Reads the whole of psFile into memory and writes it as the single entry entryName of a
        /// new zip archive at zipFilePath, replacing any file there. Errors are shown in a message
        /// box rather than thrown.
        /// </summary>
        private void ZipDatabase(string zipFilePath, string entryName)
        {
            try
            {
                var loUpdateArchiveFile = new ZipOutputStream(File.Create(zipFilePath));
                // FileShare.ReadWrite lets the file be opened even while another handle still has
                // it open.
                var loFs = new FileStream(psFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);

                byte[] bBuffer = new byte[loFs.Length];

                int liSize = loFs.Read(bBuffer, 0, (int)loFs.Length);
                loFs.Close();

                ZipEntry loUpdEntry = new ZipEntry(entryName);

                loUpdateArchiveFile.PutNextEntry(loUpdEntry);
                loUpdateArchiveFile.Write(bBuffer, 0, bBuffer.Length);
                loUpdateArchiveFile.Close();
            }
            catch (System.Exception vError)
            {
                MessageBox.Show(vError.Message, psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        #endregion
        #region "Function"
        /// <summary>
        /// Looks up a message text by ID in dataView1. Find searches the view's sort key, so the
        /// view must be sorted on the ID column. "VIE" selects MsgText and any other language
        /// MsgTextEN. A missing ID or any exception gives "", which callers such as Exit treat as
        /// not found.
        /// </summary>
        public static string GetWord(string ID)
        {
            String rVal = "";
            try
            {
                int rowIndex = dataView1.Find(ID);
                if (rowIndex != -1)
                {
                    if (psLanguage == "VIE")
                    {
                        rVal = dataView1[rowIndex]["MsgText"].ToString();
                    }
                    else
                    {
                        rVal = dataView1[rowIndex]["MsgTextEN"].ToString();
                    }
                }
            }
            catch
            {
            }
            return rVal;
        }
        /// <summary>
        /// Same lookup pattern as GetWord over dvAccount: AccName for "VIE", AccNameEN otherwise,
        /// "" when the ID is not found or the lookup fails.
        /// </summary>
        public static string GetAccountName(string ID)
        {
            String rVal = "";
            try
            {
                int rowIndex = dvAccount.Find(ID);
                if (rowIndex != -1)
                {
                    if (psLanguage == "VIE")
                    {
                        rVal = dvAccount[rowIndex]["AccName"].ToString();
                    }
                    else
                    {
                        rVal = dvAccount[rowIndex]["AccNameEN"].ToString();
                    }
                }
            }
            catch
            {
            }
            return rVal;
        }

        /// <summary>
        /// Returns ControlName for the ID from dvControlAC regardless of language, or "" when the
        /// ID is not found or the lookup fails.
        /// </summary>
        public static string GetControl(string ID)
        {
            String rVal = "";
            try
            {
                int rowIndex = dvControlAC.Find(ID);
                if (rowIndex != -1)
                {
                    rVal = dvControlAC[rowIndex]["ControlName"].ToString();
                }
            }
            catch
            {
            }
            return rVal;
        }

        /// <summary>
        /// Returns the AccPeriod of the first row in dvPeriodAC whose DateBegin to DateEnd range,
        /// both ends inclusive, contains the date. It returns 0 when no row matches or the matching
        /// period is locked.
        /// </summary>
        public static int GetAccountPeriod(DateTime _Date)
        {
            var lPeriod = 0;
            // Formatting as a short date and parsing back drops the time of day. A date at 15:30
            // on a period's DateEnd therefore still compares equal to that end and falls inside
            // the period.
            _Date = DateTime.Parse(_Date.ToShortDateString())  ;
            for (var liLoop = 0; liLoop < dvPeriodAC.Count; liLoop++)
            {
                var DateTimePeriodBegin = (DateTime)dvPeriodAC[liLoop]["DateBegin"];
                var DateTimePeriodEnd = (DateTime)dvPeriodAC[liLoop]["DateEnd"];
                // Period bounds get the same time-stripping, so both sides compare as whole days.
                DateTimePeriodBegin = DateTime.Parse(DateTimePeriodBegin.ToShortDateString());

                DateTimePeriodEnd = DateTime.Parse(DateTimePeriodEnd.ToShortDateString());
                if (DateTimePeriodBegin <= _Date && _Date <= DateTimePeriodEnd)
                {
                    // AccPeriod is parsed as an int outside any try, so a non-numeric value throws
                    // to the caller.
                    lPeriod = int.Parse(dvPeriodAC[liLoop]["AccPeriod"].ToString());
                    var lbLocked = false;
                    try
                    {
                         // A null or non-boolean IsLocked makes the cast throw and the period is
                         // treated as unlocked.
                         lbLocked = (bool)dvPeriodAC[liLoop]["IsLocked"];
                    }
                    catch 
                    {
                        lbLocked = false;	
                    }

                    if(lbLocked)
                    {
                       lPeriod =0;
                    }
                    // Stops at the first match, so with overlapping periods the earlier row in the
                    // view wins.
                    break;
                }
            }

            return lPeriod;
        }
        #endregion
        #region "MDI items"
        /// <summary>
        /// Each layout handler arranges the MDI children and keeps exactly one of the three layout
        /// check marks set.
        /// </summary>
        private void rBBComCascade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
            bbiCascade.Checked = true;
            bbiTileHorizontal.Checked = false;
            bbiTileVertical.Checked = false;
        }
        private void rBBComTileH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
            bbiCascade.Checked = false;
            bbiTileHorizontal.Checked = true;
            bbiTileVertical.Checked = false;
        }
        private void rBBComTileV_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
            bbiCascade.Checked = false;
            bbiTileHorizontal.Checked = false;
            bbiTileVertical.Checked = true;
        }
        #endregion
        #region "Other"
        /// <summary>
        /// Sets the active child's background colour. If that throws, pTransaction is rolled back,
        /// ignoring any rollback error, and the error message is shown.
        /// </summary>
        private void SetActiveChildColor(Color color)
        {
            if (ActiveMdiChild != null)
            {
                try
                {
                    ActiveMdiChild.BackColor = color;
                }
                catch (System.Exception vError)
                {
                    
                    try
                    {
                        pTransaction.Rollback();
                    }
                    catch 
                    {
                    }
                    MessageBox.Show(vError.Message, psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }


        private void rBBtBackup_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Non-short-circuit OR, so IsChildWindowOpen() is called even when piDatabase is not 1. The screen
            // opens only when IsChildWindowOpen() is false and piDatabase is 1.
            if (IsChildWindowOpen() | piDatabase != 1)
            {
            }
            else
            {
                // pToolBar is set to RecordAdd and the Backup button is disabled while the backup
                // form is open. The title comes from IDS_200.
                pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
                Cursor.Current = Cursors.WaitCursor;

                MDIForm MdiForm;
                MdiForm = new FrmFileBackup();
                MdiForm.MdiParent = this;
                rBBtBackup.Enabled = false;
                MdiForm.Text = GetWord("IDS_200");
                MdiForm.Show();
            }
        }

        private void rBBRestore_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as Backup: the restore screen opens only when IsChildWindowOpen() is
            // false and piDatabase is 1.
            if (IsChildWindowOpen() | piDatabase != 1)
            {
            }
            else
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
                Cursor.Current = Cursors.WaitCursor;

                MDIForm MdiForm;
                MdiForm = new FrmFileRestore();
                MdiForm.MdiParent = this;
                // The Restore button is disabled as the form opens and its title comes from
                // IDS_199.
                rBBRestore.Enabled = false;
                MdiForm.Text = GetWord("IDS_199");
                MdiForm.Show();
            }
        }

        /// <summary>
        /// Opens FrmInventoryAdjBF as a tabbed MDI child. A new tab page titled with the button
        /// caption is added to tabControl1, linked to the form through TabCtrl and TabPag, and
        /// selected. childCount is then raised. The button is disabled as the form opens.
        /// </summary>
        private void rBBComInAD_ItemClick(object vsSender, DevExpress.XtraBars.ItemClickEventArgs vaEvent)
        {
            pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
            Cursor.Current = Cursors.WaitCursor;

            rBBComInAD.Enabled = false;
            MDIForm MdiForm;
            MdiForm = new FrmInventoryAdjBF();
            MdiForm.MdiParent = this;
            MdiForm.Text = rBBComInAD.Caption;
            MdiForm.TabCtrl = tabControl1;
            TabPage tbPage = new TabPage();
            tbPage.Parent = tabControl1;
            tbPage.Text = MdiForm.Text;
            tbPage.Show();
            MdiForm.TabPag = tbPage;
            
            childCount++;
            tabControl1.SelectedTab = tbPage;
            MdiForm.Show();
        }

        /// <summary>
        /// Show() is not modal, so the button is enabled again right after the calculator opens and
        /// further clicks open more calculators.
        /// </summary>
        private void rBBComCalcul_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form FrmMyForm = new FrmCalculator();
            rBBComCalcul.Enabled = false;
            FrmMyForm.Show();
            rBBComCalcul.Enabled = true;
        }

        /// <summary>
        /// Opens FrmPeriodBFPurchase titled from IDS_494969, disabling its button. It uses the same
        /// tab setup as the inventory adjustment command.
        /// </summary>
        private void rBBComIQ_ItemClick(object vsSender, DevExpress.XtraBars.ItemClickEventArgs vaEvent)
        {
            pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm MdiForm;
            MdiForm = new FrmPeriodBFPurchase();
            MdiForm.MdiParent = this;
            rBBComIQ.Enabled = false;
            MdiForm.Text = GetWord("IDS_494969");
            // The child is linked to a new tab in tabControl1 and keeps a reference to it. childCount is
            // raised for each tab added this way.
            MdiForm.TabCtrl = tabControl1;
            TabPage tbPage = new TabPage();
            tbPage.Parent = tabControl1;
            tbPage.Text = MdiForm.Text;
            tbPage.Show();
            MdiForm.TabPag = tbPage;
            childCount++;
            tabControl1.SelectedTab = tbPage;
            MdiForm.Show();
        }
        #endregion

        /// <summary>
        /// Runs CompactAccessFile() only when no child window is open and piDatabase is 1; the
        /// non-short-circuit OR still calls IsChildWindowOpen() in every case.
        /// </summary>
        private void rBBRepair_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (IsChildWindowOpen() | piDatabase != 1)
            {
            }
            else
            {
                // Both connections are closed before CompactAccessFile() runs and are reopened afterwards, even
                // when they were closed beforehand.
                if (ConnectionStd.State == ConnectionState.Open)
                {
                    ConnectionStd.Close();
                }
                if (ConnectionDb.State == ConnectionState.Open)
                {
                    ConnectionDb.Close();
                }
                CompactAccessFile();
                ConnectionStd.Open();
                ConnectionDb.Open();
            }
        }
    }
}
