/*
 * Restores the data file named by FrmMain.psFile from a zip archive the user picks. Load reads the
 * last backup path that FrmFileBackup stored under ATTACHDOC/DatabasePath, shows it, and keeps it
 * in panelText as the open dialog's default file name. OK reads the archive's first file entry
 * into memory and then overwrites psFile with it. On success it closes through CloseForm, the same
 * way Cancel does; CloseForm calls the Closing handler to set FrmMain's refresh flags, repaint the
 * main form and dispose the form.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace LorveNia
{
    public class FrmFileRestore : MDIForm 
    {
        private GeneralPurpose generalPurpose = new GeneralPurpose();
        private LorveNiaEnum.RefreshToolbarText seRefreshButton;
        private Color colorMainForm;
        private bool seLoad;
        /// <summary>
        /// Last backup path, read once in Load. It becomes the label text and the dialog's default
        /// file name, so a backup made while this form is open is not reflected.
        /// </summary>
        private string panelText;
        private GroupBox pnlMain;
        private Button Cancel;
        private Button OK;
        private Label lblPath;
        private OpenFileDialog OfdFilePath;
        private HelpProvider hlpMain;
        private System.ComponentModel.Container components;

        /// <summary>
        /// The skin colour is set after InitializeComponent, so the BackColorChanged toggle sees
        /// this change before Load saves colorMainForm.
        /// </summary>
        public FrmFileRestore()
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
        /// Activated and Enter share one handler. The Closing handler is wired to the Closing event
        /// and is also called directly by CloseForm.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmFileRestore));
            this.pnlMain = new GroupBox();
            this.lblPath = new Label();
            this.OK = new Button();
            this.Cancel = new Button();
            this.OfdFilePath = new OpenFileDialog();
            this.hlpMain = new HelpProvider();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            this.pnlMain.Controls.Add(this.lblPath);
            this.pnlMain.Location = new Point(0x22, 0x1c);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(0x19d, 0x90);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = false;
            this.pnlMain.Text = "PanelMain";
            this.lblPath.Location = new Point(0x1c, 0x2e);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new Size(360, 0x56);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Label1";
            this.OK.BackColor = SystemColors.GradientInactiveCaption;
            this.OK.FlatStyle = FlatStyle.Flat;
            this.OK.Location = new Point(0x1d1, 0x23);
            this.OK.Name = "OK";
            this.OK.Size = new Size(0x7e, 0x20);
            this.OK.TabIndex = 2;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = false;
            this.OK.Click += new EventHandler(this.OK_Click);
            this.Cancel.BackColor = SystemColors.GradientInactiveCaption;
            this.Cancel.FlatStyle = FlatStyle.Flat;
            this.Cancel.Location = new Point(0x1d1, 0x47);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(0x7e, 0x21);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "&Cancel";
            this.Cancel.UseVisualStyleBackColor = false;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            base.AutoScaleBaseSize = new Size(7, 19);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.ControlLightLight;
            base.ClientSize = new Size(0x26b, 0xd3);
            base.Controls.Add(this.Cancel);
            base.Controls.Add(this.OK);
            base.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.Font = new Font("PMingLiU", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.hlpMain.SetHelpKeyword(this, "Restore.htm");
            this.hlpMain.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.Name = "FrmFileRestor";
            this.hlpMain.SetShowHelp(this, true);
            this.Text = "Restore";
            this.Activated += new EventHandler(this.FrmReportList_Enter);
            base.Closing += new CancelEventHandler(this.FrmFileRestore_Closing);
            base.Load += new EventHandler(this.FrmFileRestore_Load);
            this.BackColorChanged += new EventHandler(this.FrmFileRestore_BackColorChanged);
            base.Enter += new EventHandler(this.FrmReportList_Enter);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The stored path is read before the label is filled, since the label shows panelText.
        /// </summary>
        private void FrmFileRestore_Load(object sender, EventArgs e)
        {
            this.panelText = this.generalPurpose.GetMiscTable("ATTACHDOC", "DatabasePath");
            Cursor defaultCursor = Cursors.Default;
            Cursor.Current = defaultCursor;
            this.lblPath.Text = this.panelText;
            this.colorMainForm = this.BackColor;
            this.seRefreshButton = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshButtonBar(this.seRefreshButton);
        }

        /// <summary>
        /// Only the two button captions are looked up here; the group box keeps the text set in
        /// InitializeComponent. The font loops cover the form's direct controls and then pnlMain's
        /// children separately.
        /// </summary>
        public void LoadLabel()
        {
            this.OK.Text = FrmMain.GetWord("5641");
            this.Cancel.Text = FrmMain.GetWord("5635");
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
        /// Runs on both Activated and Enter, reapplying the DisableAll toolbar state and clearing
        /// the second status label.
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
        /// Briefly changes and restores the parent's back colour so its BackColorChanged handling
        /// runs. This needs ParentForm to be set.
        /// </summary>
        private void MainForm_Opening()
        {
            Color color = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            Color color2 = color;
            this.ParentForm.BackColor = color2;
        }

        /// <summary>
        /// The refresh flags tell the main form which menu to rebuild once the form has gone.
        /// </summary>
        private void FrmFileRestore_Closing(object sender, CancelEventArgs e)
        {
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FileRestore;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.MainForm_Opening();
            base.Dispose();
        }

        private void FrmFileRestore_BackColorChanged(object sender, EventArgs e)
        {
            // seLoad alternates on each change, so every second BackColor change is reverted to
            // the colour saved at load.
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

        /// <summary>
        /// Unlike the backup dialog, a cancelled file dialog returns early and leaves this form
        /// open. Only a successful restore or Cancel closes it.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // The dialog opens on the last backup path stored by the backup dialog under
            // ATTACHDOC/DatabasePath, so the newest archive is preselected.
            string fs = this.panelText;
            string srcFilePath = "";
            string destPath = "";
            this.OfdFilePath.Title = "Restore";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so picking an archive does not change it.
            this.OfdFilePath.RestoreDirectory = true;
            this.OfdFilePath.FileName = fs;
            this.OfdFilePath.Filter = "ZIP Files (*.zip)|*.zip";
            if (this.OfdFilePath.ShowDialog() == DialogResult.OK)
            {
                srcFilePath = this.OfdFilePath.FileName;
                // Only the file name after the last backslash is taken from psFile; if psFile has
                // no backslash, LastIndexOf gives -1 and the whole string is used.
                int num = FrmMain.psFile.LastIndexOf(@"\");
                FrmMain.psFile.Substring(0, num);
                destPath = FrmMain.psFile.Substring(num + 1, (FrmMain.psFile.Length - num) - 1);
            }
            else
            {
                // Cancelling the dialog returns here, before the cursor or progress bar is
                // touched.
                return;
            }
            // Lets the closed file dialog repaint away before the wait cursor and progress bar
            // appear.
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            FrmMain.toolStripProgressBar1.Visible = true;
            FrmMain.toolStripProgressBar1.Value = 10;
            try
            {
                ZipInputStream stream;
                FrmMain.toolStripProgressBar1.Value = 50;
                // The first entry with a file name is restored over psFile, whatever its name in
                // the archive; any later entries are ignored.
                using (stream = new ZipInputStream(File.OpenRead(srcFilePath)))
                {
                    while (true)
                    {
                        // GetNextEntry returns null after the last entry. If the archive holds
                        // only directory entries, the loop ends without touching psFile and the
                        // success message is still shown.
                        ZipEntry nextEntry = stream.GetNextEntry();
                        if (nextEntry == null)
                        {
                            break;
                        }
                        destPath = Path.GetFileName(nextEntry.Name);
                        // Directory entries have an empty file name and are skipped, so only file
                        // entries reach psFile.
                        if (!string.IsNullOrEmpty(destPath))
                        {
                            // The entry is first read into memory; psFile is only truncated and
                            // written once the whole entry has been read.
                            using (MemoryStream stream2 = new MemoryStream())
                            {
                                // Entries are copied in 2048-byte chunks; a 5000-byte entry takes
                                // reads of 2048, 2048 and 904, then 0.
                                int count = 0x800;
                                byte[] buffer = new byte[0x800];
                                while (true)
                                {
                                    // Read returns 0 at the end of the current entry, not the
                                    // whole archive, so only this entry is copied.
                                    count = stream.Read(buffer, 0, buffer.Length);
                                    if (count <= 0)
                                    {
                                        break;
                                    }
                                    stream2.Write(buffer, 0, count);
                                }
                                // FileMode.Create truncates an existing psFile or creates it, so
                                // the old contents are replaced entirely by the buffered entry.
                                using (FileStream stream3 = new FileStream(FrmMain.psFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                                {
                                    stream2.WriteTo(stream3);
                                }
                            }
                            // Leaves the entry loop after the first file entry has been written.
                            break;
                        }
                    }
                }
                FrmMain.toolStripProgressBar1.Value = 100;
                MessageBox.Show(FrmMain.GetWord("5623"), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                FrmMain.toolStripProgressBar1.Visible = false;
            }
            catch
            {
                // Any failure, whether a bad archive or a locked data file, ends up here; the form
                // stays open and the cursor is not reset.
                MessageBox.Show("The selected file is not the latest backup file by the new server" + Environment.NewLine + "Please try again", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // The dialog is disposed and the cursor reset only on the success path; the error path
            // returns before reaching here.
            this.OfdFilePath.Dispose();
            Cursor.Current = Cursors.Default;
            this.CloseForm();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        private void CloseForm()
        {
            CancelEventArgs e = new CancelEventArgs();
            // Closing runs through the Closing handler directly, which sets the main form's
            // refresh flags and disposes this form.
            FrmFileRestore_Closing(this, e);
        }
    }
}
