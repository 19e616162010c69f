/*
 * Shows the database file's path and backs that file up into a zip archive whose location is
 * picked in a save dialog. The backup button closes MainForm's four shared connections, proposes a
 * folder from the last saved backup path and a date-based name, zips the file, and stores the path
 * and date as settings. It then always runs the close path, even after a cancel. Closing, by
 * button or window, resets MainForm's click, exit and view state, refreshes the parent's back
 * color and disposes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Compression;
using System.IO;

public partial class NoteWindow : Form
{
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.HelpProvider helpProvider1;
    private System.ComponentModel.Container components;
    /// <summary>
    /// Shared helper for settings, toolbar state and the zip work; it is owned by this form and is
    /// disposed in Dispose.
    /// </summary>
    AmountFormatter pub = new AmountFormatter();

    public NoteWindow()
    {
        InitializeComponent();
        // Switches the whole form to right-to-left layout when MainForm.UseCache is set.
        if (MainForm.UseCache == true)
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
        }
        // Runs after InitializeComponent, so the localized texts and fonts replace the designer
        // values.
        ApplyLocalizedText();
        this.BackColor = MainForm.ControlDarkColor;
        helpProvider1.HelpNamespace = MainForm.HelpFilePath;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            pub.Dispose();
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteWindow));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label1 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.helpProvider1 = new System.Windows.Forms.HelpProvider();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Location = new System.Drawing.Point(34, 28);
        this.groupBox1.Name = StringTable.Lookup(688263);
        this.groupBox1.Size = new System.Drawing.Size(413, 144);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(28, 37);
        this.label1.Name = StringTable.Lookup(687133);
        this.label1.Size = new System.Drawing.Size(360, 91);
        this.label1.TabIndex = 0;
        this.label1.Text = StringTable.Lookup(873980);
        // 
        // button1
        // 
        this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button1.Location = new System.Drawing.Point(465, 35);
        this.button1.Name = StringTable.Lookup(32362);
        this.button1.Size = new System.Drawing.Size(126, 28);
        this.button1.TabIndex = 2;
        this.button1.Text = StringTable.Lookup(873050);
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // button2
        // 
        this.button2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button2.Location = new System.Drawing.Point(465, 68);
        this.button2.Name = StringTable.Lookup(686153);
        this.button2.Size = new System.Drawing.Size(126, 28);
        this.button2.TabIndex = 3;
        this.button2.Text = StringTable.Lookup(818087);
        this.button2.UseVisualStyleBackColor = false;
        this.button2.Click += new System.EventHandler(this.button2_Click);
        // 
        // NoteWindow
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(605, 220);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.groupBox1);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.helpProvider1.SetHelpKeyword(this, StringTable.Lookup(873125));
        this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344))));
        this.Name = StringTable.Lookup(873138);
        this.helpProvider1.SetShowHelp(this, true);
        this.Text = StringTable.Lookup(873088);
        this.Activated += new System.EventHandler(this._Color_Activated);
        this.Closing += new System.ComponentModel.CancelEventHandler(this._color_Closing);
        this.Load += new System.EventHandler(this._color_Load);
        this.BackColorChanged += new System.EventHandler(this._Color_BackColorChanged);
        this.Enter += new System.EventHandler(this._Color_Activated);
        this.groupBox1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Back color captured at Load; _Color_BackColorChanged restores it.
    /// </summary>
    Color last;
    MenuCommands.ViewMode _mode;

    private void _color_Load(object sender, System.EventArgs e)
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        // Replaces the designer text of label1 with the current database file path.
        this.label1.Text = MainForm.DatabasePath;
        last = BackColor;
        _mode = MenuCommands.ViewMode.Normal;
        setstyle(_mode);

    }

    public void ApplyLocalizedText()
    {
        this.button2.Text = MainForm.LookupString(StringTable.Lookup(873104));
        this.button1.Text = MainForm.LookupString(StringTable.Lookup(873110));
        this.groupBox1.Text = MainForm.LookupString(StringTable.Lookup(873116));

        // Iterating Controls is not recursive, so label1 inside groupBox1 needs the second loop to
        // get the font as well.
        foreach (Control ctrl in this.Controls)
        {
            ctrl.Font = MainForm.DefaultFont;   
        }
        foreach (Control ctrl in this.groupBox1.Controls)
        {
            ctrl.Font = MainForm.DefaultFont;
        }
  
      
    }

    /// <summary>
    /// Wired to both Activated and Enter, so the toolbar state is reapplied and the status text
    /// cleared each time the form regains focus.
    /// </summary>
    private void _Color_Activated(object sender, EventArgs e)
    {
        setstyle(_mode);
        MainForm.ExtraStatusLabel.Text = "";
    }

    #region // _mode
    private void setstyle(MenuCommands.ViewMode apply)
    {
       pub.SetToolbarState(this, apply,"");
    }
    #endregion

    private void showit()
    {
        // Changing the parent's back color and setting it back raises its BackColorChanged event,
        // which makes the parent react without keeping a different color.
        Color origin = this.ParentForm.BackColor;
        this.ParentForm.BackColor = Color.AliceBlue;
        this.ParentForm.BackColor = origin;
    }

    private void _color_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        MainForm.clickHandlingEnabled = true;
        MainForm.CurrentExitMode = MenuCommands.ExitMode.CloseChild;
        MainForm.CurrentViewMode = MenuCommands.ViewMode.Normal;
        showit();
        // Disposes the form directly, including when this runs from button2 rather than from an
        // actual Closing event.
        this.Dispose();
    }

    private bool click = false;

    /// <summary>
    /// The flag alternates on each change, so every second change resets BackColor to last.
    /// Assigning last raises this event again when it differs from the current color, which flips
    /// the flag back to true.
    /// </summary>
    private void _Color_BackColorChanged(object sender, EventArgs e)
    {
        if (click == true)
        {
            click = false;
            BackColor = last;
        }
        else
        {
            click = true;
        }

    }
    

    private void button1_Click(object sender, EventArgs e) // backup
    {
        
        // Each of the four connections is closed only if open, so no connection is using the
        // database file while it is read. They are not reopened here.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Open)
        {
            MainForm.ConnectionPrimary.Close();
        }
        if (MainForm.ConnectionSecondary.State == ConnectionState.Open)
        {
            MainForm.ConnectionSecondary.Close();
        }
        if (MainForm.ConnectionThird.State == ConnectionState.Open)
        {
            MainForm.ConnectionThird.Close();
        }
        if (MainForm.ConnectionFourth.State == ConnectionState.Open)
        {
            MainForm.ConnectionFourth.Close();
        }


        string sset = string.Empty;
        string filename = "";
        string initialn="";

        sset = pub.ReadSetting(StringTable.Lookup(873186),StringTable.Lookup(724429));
        if (!string.IsNullOrEmpty(sset))
        {
            // Keeps the saved backup path up to and including its last separator, so that folder
            // is offered first. For example, if the separator last occurs at index 7, Substring(0,
            // 8) keeps characters 0 to 7. A path with no separator gives index -1 and an empty
            // string, and RestoreDirectory is used instead.
            initialn = sset.Substring(0, sset.LastIndexOf(StringTable.Lookup(873191)) + 1);
        }
        this.saveFileDialog1.Title = StringTable.Lookup(873088);
        if (System.IO.Directory.Exists(initialn))
        {
            this.saveFileDialog1.InitialDirectory = initialn;
        }
        else
        {
            this.saveFileDialog1.RestoreDirectory = true;
        }
         
        string m="";
        // Months and days below 10 get a looked-up prefix, so the proposed name is built from the
        // year, month and day.
        if (System.DateTime.Now.Month <10)
        {
            m=StringTable.Lookup(349389) + System.DateTime.Now.Month.ToString();
        }
        else
        {
            m= System.DateTime.Now.Month.ToString();
        }
        string d="";
        if (System.DateTime.Now.Day < 10)
        {
            d = StringTable.Lookup(349389) + System.DateTime.Now.Day.ToString();
        }
        else
        {
            d =System.DateTime.Now.Day.ToString();
        }

        this.saveFileDialog1.FileName = StringTable.Lookup(873193)+System.DateTime.Now.Year.ToString() + m + d;
        this.saveFileDialog1.Filter = StringTable.Lookup(873194);
        if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            sset = this.saveFileDialog1.FileName;
            // Stores the chosen archive path, which supplies the starting folder for the next
            // backup, and today's date.
            pub.WriteSetting(StringTable.Lookup(873186),StringTable.Lookup(724429), sset);
            pub.WriteSetting(StringTable.Lookup(873186),StringTable.Lookup(697885), System.DateTime.Today.ToShortDateString());

            int tt = MainForm.DatabasePath.LastIndexOf(StringTable.Lookup(873191));
            string p= MainForm.DatabasePath.Substring(0, tt);
            // Splits the database path at its last separator. For a path of length 20 with the
            // separator at 9, p is characters 0 to 8 and filename is the 10 characters from 10 to
            // 19. The filename becomes the entry name inside the archive.
            filename = MainForm.DatabasePath.Substring(tt + 1, MainForm.DatabasePath.Length - tt-1);
            
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            MainForm.ProgressBar.Visible = true;
            // The values 10, 50 and 100 are fixed steps and do not measure the actual zip
            // progress.
            MainForm.ProgressBar.Value = 10;
            try
            {
                MainForm.ProgressBar.Value = 50;
                using (ZipArchive zip = new ZipArchive())
                {
                    // The database file is opened with FileShare.ReadWrite, and it stays open
                    // until zip.Save has written the archive.
                    using (System.IO.FileStream f = new System.IO.FileStream(MainForm.DatabasePath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        zip.AddStream(filename, f);
                        zip.Save(sset);
                    }
                }
                MainForm.ProgressBar.Value = 100;
                MessageBox.Show(StringTable.Lookup(873154), MainForm.AppTitle, MessageBoxButtons.OK,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                MainForm.ProgressBar.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }          

        }
        saveFileDialog1.Dispose();
        Cursor.Current = Cursors.Default;

        // Closes the window after every backup attempt, whether it was saved, cancelled or failed.
        button2_Click(null, null);

    }

    private void button2_Click(object sender, EventArgs e)
    {
        // Passes a new CancelEventArgs. The closing handler never reads Cancel, so the form is
        // always reset and disposed.
        CancelEventArgs m = new CancelEventArgs();
        this._color_Closing(this, m);
    }

   
}
