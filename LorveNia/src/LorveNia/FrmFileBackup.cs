/*
 * Backs up the data file named by FrmMain.psFile into a zip archive as a single entry. Clicking OK
 * first closes FrmMain's four shared connections. It then asks for the archive path, opening in
 * the folder of the last backup. The chosen path and today's date are saved under ATTACHDOC
 * through GeneralPurpose.SaveMiscTable, and FrmFileRestore reads that path back as its default. OK
 * and Cancel both end in CloseForm, which calls the Closing handler directly to set FrmMain's
 * refresh flags, repaint the main form and dispose this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace LorveNia
{
    public class FrmFileBackup : MDIForm 
    {
        /// <summary>
        /// Shared helper used both for the toolbar colour refresh and for reading and writing the
        /// ATTACHDOC settings.
        /// </summary>
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        /// <summary>
        /// Toolbar state: set to DisableAll at load and reapplied each time the form is activated
        /// or entered.
        /// </summary>
        private LorveNiaEnum.RefreshToolbarText seRefreshButton;
        /// <summary>
        /// Back colour captured in Load; the BackColorChanged handler sets the form back to it.
        /// </summary>
        private Color colorMainForm;
        /// <summary>
        /// Toggle read by the BackColorChanged handler; it starts false, so the first change is let
        /// through.
        /// </summary>
        private bool seLoad;

        private GroupBox pnlMain;
        private Button Cancel;
        private Button OK;
        private Label lblPath;
        private SaveFileDialog SfdFilePath;
        private HelpProvider hlpMain;
        private System.ComponentModel.Container components;

        /// <summary>
        /// LoadLabel must follow InitializeComponent because it writes to the controls created
        /// there. If the skin colour differs from the designer colour, setting it raises
        /// BackColorChanged. That flips seLoad to true before Load saves colorMainForm.
        /// </summary>
        public FrmFileBackup()
        {
            this.InitializeComponent();
            this.LoadLabel();
            this.BackColor = FrmMain.pcSkillColor;
            this.hlpMain.HelpNamespace = FrmMain.pszHelpFile;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Activated and Enter both go to FrmReportList_Enter. The Closing handler is wired to the
        /// form's Closing event and is also called directly by CloseForm.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmFileBackup));
            this.pnlMain = new GroupBox();
            this.lblPath = new Label();
            this.OK = new Button();
            this.Cancel = new Button();
            this.SfdFilePath = new SaveFileDialog();
            this.hlpMain = new HelpProvider();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            this.pnlMain.Controls.Add(this.lblPath);
            this.pnlMain.Location = new Point(0x22, 0x1c);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x19d, 0x90);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = false;
            this.lblPath.Location = new Point(0x1c, 0x25);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(360, 0x5b);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Label1";
            this.OK.BackColor = SystemColors.GradientInactiveCaption;
            this.OK.FlatStyle = FlatStyle.Flat;
            this.OK.Location = new Point(0x1d1, 0x23);
            this.OK.Name = "OK";
            this.OK.Size = new Size(0x7e, 0x1c);
            this.OK.TabIndex = 2;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = false;
            this.OK.Click += new EventHandler(this.OK_Click);
            this.Cancel.BackColor = SystemColors.GradientInactiveCaption;
            this.Cancel.FlatStyle = FlatStyle.Flat;
            this.Cancel.Location = new Point(0x1d1, 0x44);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(0x7e, 0x1c);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "&Cancel";
            this.Cancel.UseVisualStyleBackColor = false;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            base.AutoScaleBaseSize = new Size(7, 19);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.ControlLightLight;
            base.ClientSize = new Size(0x25d, 220);
            base.Controls.Add(this.Cancel);
            base.Controls.Add(this.OK);
            base.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.Font = new Font("PMingLiU", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.hlpMain.SetHelpKeyword(this, "Backup.htm");
            this.hlpMain.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.Name = "FrmFileBackup";
            this.hlpMain.SetShowHelp(this, true);
            this.Text = "Backup";
            this.Activated += new EventHandler(this.FrmReportList_Enter);
            base.Closing += new CancelEventHandler(this.FrmFileBackup_Closing);
            base.Load += new EventHandler(this.FrmFileBackup_Load);
            this.BackColorChanged += new EventHandler(this.FrmFileBackup_BackColorChanged);
            base.Enter += new EventHandler(this.FrmReportList_Enter);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The label shows the full path of the data file that will be backed up.
        /// </summary>
        private void FrmFileBackup_Load(object sender, EventArgs e)
        {
            Cursor defaultCursor = Cursors.Default;
            Cursor.Current = defaultCursor;
            this.lblPath.Text = FrmMain.psFile;
            this.colorMainForm = this.BackColor;
            this.seRefreshButton = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshButtonBar(this.seRefreshButton);
        }

        /// <summary>
        /// Replaces the designer captions with words looked up through FrmMain.GetWord. The font is
        /// applied to the form's direct controls and then, separately, to pnlMain's children,
        /// because the first loop does not go into the group box.
        /// </summary>
        public void LoadLabel()
        {
            this.OK.Text = FrmMain.GetWord("5641");
            this.Cancel.Text = FrmMain.GetWord("5635");
            this.pnlMain.Text = FrmMain.GetWord("5629");
            if (FrmMain.pbFontChange)
            {
                foreach (Control control in this.Controls)
                {
                    control.Font = FrmMain.pfFont;
                }
                foreach (Control control2 in this.pnlMain.Controls)
                {
                    control2.Font = FrmMain.pfFont;
                }
            }
        }

        /// <summary>
        /// Runs on both Activated and Enter, reapplying the toolbar state and clearing the second
        /// status label.
        /// </summary>
        private void FrmReportList_Enter(object sender, EventArgs e)
        {
            this.RefreshButtonBar(this.seRefreshButton);
            FrmMain.toolStripStatusLabel2.Text = "";
        }

        private void RefreshButtonBar(LorveNiaEnum.RefreshToolbarText en)
        {
            this.generalPurpose.RefreshColor(this, en, "");
        }

        /// <summary>
        /// Reads ParentForm on its first line, so the form must have a parent form when it closes.
        /// </summary>
        private void MainForm_Opening()
        {
            Color color = this.ParentForm.BackColor;
            // The parent's colour is briefly set and restored, raising BackColorChanged on the
            // main form so it repaints with its own colour.
            this.ParentForm.BackColor = Color.AliceBlue;
            Color color2 = color;
            this.ParentForm.BackColor = color2;
        }

        /// <summary>
        /// The flags tell the main form which menu to refresh. The CancelEventArgs is never set to
        /// cancel, so closing always goes ahead.
        /// </summary>
        private void FrmFileBackup_Closing(object sender, CancelEventArgs e)
        {
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FileBackUp;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.MainForm_Opening();
            base.Dispose();
        }

        /// <summary>
        /// Once seLoad is true, a change to another colour is set back to colorMainForm. That reset
        /// raises the event again and turns seLoad back to true, so later changes are reverted as
        /// well.
        /// </summary>
        private void FrmFileBackup_BackColorChanged(object sender, EventArgs e)
        {
            if (this.seLoad)
            {
                this.seLoad = false;
                this.BackColor = this.colorMainForm;
            }
            else if (!this.seLoad)
            {
                this.seLoad = true;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // The four shared connections are closed so the data file is not held open while it is
            // read into the archive.
            ConnectionState state = FrmMain.ConnectionStd.State;
            if (state == ConnectionState.Open)
            {
                FrmMain.ConnectionStd.Close();
            }
            ConnectionState state2 = FrmMain.ConnectionDb.State;
            if (state2 == ConnectionState.Open)
            {
                FrmMain.ConnectionDb.Close();
            }
            if (FrmMain.ConnectionDb1.State == ConnectionState.Open)
            {
                FrmMain.ConnectionDb1.Close();
            }
            if (FrmMain.ConnectionDb2.State == ConnectionState.Open)
            {
                FrmMain.ConnectionDb2.Close();
            }
            string fs = string.Empty;
            string entryFileName = "";
            string directoryName = "";
            // The last backup path is reused to start the save dialog in the same folder; the
            // substring keeps the trailing backslash.
            fs = this.generalPurpose.GetMiscTable("ATTACHDOC", "DatabasePath");
            // When no backup path has been stored, directoryName stays empty. Directory.Exists
            // then returns false, so the dialog falls back to RestoreDirectory.
            if (!string.IsNullOrEmpty(fs))
            {
                // For example, D:\Backup\acc.zip gives D:\Backup\.
                directoryName = fs.Substring(0, fs.LastIndexOf(@"\") + 1);
            }
            this.SfdFilePath.Title = "Backup";
            if (Directory.Exists(directoryName))
            {
                this.SfdFilePath.InitialDirectory = directoryName;
            }
            else
            {
                this.SfdFilePath.RestoreDirectory = true;
            }
            // Month and day are padded to two digits so the default name sorts by date, e.g. 5
            // March 2024 gives ACC2000BACK20240305.
            string str4 = (DateTime.Now.Month < 10) ? ("0" + DateTime.Now.Month.ToString()) : DateTime.Now.Month.ToString();
            string str5 = (DateTime.Now.Day < 10) ? ("0" + DateTime.Now.Day.ToString()) : DateTime.Now.Day.ToString();
            this.SfdFilePath.FileName = "ACC2000BACK" + DateTime.Now.Year.ToString() + str4 + str5;
            this.SfdFilePath.Filter = "ZIP Files (*.zip)|*.zip";
            // When the dialog is cancelled, nothing is written, but the form still closes below.
            if (this.SfdFilePath.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                fs = this.SfdFilePath.FileName;
                // The chosen path and today's date are stored before the backup runs, so they are
                // recorded even if the backup then fails.
                this.generalPurpose.SaveMiscTable("ATTACHDOC", "DatabasePath", fs);
                this.generalPurpose.SaveMiscTable("ATTACHDOC", "PathDate", DateTime.Today.ToShortDateString());
                // Position of the last backslash in the data file path, which splits the folder
                // from the file name.
                int num = FrmMain.psFile.LastIndexOf(@"\");
                FrmMain.psFile.Substring(0, num);
                // The zip entry gets just the data file's name without its folder, e.g.
                // C:\Data\acc.mdb gives acc.mdb.
                entryFileName = FrmMain.psFile.Substring(num + 1, (FrmMain.psFile.Length - num) - 1);
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                FrmMain.toolStripProgressBar1.Visible = true;
                // The progress bar moves in fixed steps of 10, 50 and 100 rather than following
                // bytes written.
                FrmMain.toolStripProgressBar1.Value = 10;
                try
                {
                    FrmMain.toolStripProgressBar1.Value = 50;
                    // File.Create overwrites an existing archive of the same name without asking
                    // beyond the save dialog's own prompt.
                    ZipOutputStream stream = new ZipOutputStream(File.Create(fs));
                    // Opened with FileShare.ReadWrite so the file can be read while other handles
                    // to it are still open. FileAccess.ReadWrite needs write permission on the
                    // data file.
                    FileStream stream2 = new FileStream(FrmMain.psFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                    // The whole data file is read into one buffer, so its size must fit in an int
                    // and in memory.
                    byte[] buffer = new byte[stream2.Length];
                    stream2.Read(buffer, 0, (int)stream2.Length);
                    stream2.Close();
                    // The entry is named with the bare file name, which FrmFileRestore strips
                    // again with Path.GetFileName when it reads the archive.
                    ZipEntry entry = new ZipEntry(entryFileName);
                    stream.PutNextEntry(entry);
                    stream.Write(buffer, 0, buffer.Length);
                    // Closing the zip stream writes the central directory and closes the
                    // underlying file; stream2 was already closed after reading.
                    stream.Close();
                    FrmMain.toolStripProgressBar1.Value = 100;
                    MessageBox.Show("Backup completed successfully", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    FrmMain.toolStripProgressBar1.Visible = false;
                }
                catch (Exception exception)
                {
                    // After the error is shown, execution still falls through to close the form.
                    MessageBox.Show(exception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            // The dialog is disposed and the cursor reset here, because the closing path does
            // neither.
            this.SfdFilePath.Dispose();
            Cursor.Current = Cursors.Default;
            // The form closes on both a finished backup and a cancelled save dialog.
            this.CloseForm();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        /// <summary>
        /// The Closing handler is called directly instead of Close(). A close from the title bar
        /// raises the same handler through the Closing event.
        /// </summary>
        private void CloseForm()
        {
            CancelEventArgs e = new CancelEventArgs();
            this.FrmFileBackup_Closing(this, e);
        }
    }
}
