/*
 * Shows eight pictures, one per tab, and prints or previews the picture on the selected tab. The
 * load handler records the form's back color and sets toolbar state through the formatter. A
 * change to this form's BackColor is read as a request: the handler restores the recorded color,
 * checks MainForm.BusyMode, sets printDirectly and calls PrintCurrentPicture, which fills a
 * DevExpress report and opens a print dialog or a preview. Closing the form re-enables click
 * handling on the main window and nudges the parent's back color so the parent reacts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

/// <summary>
/// Shows eight fixed pictures, one per tab, and prints or previews the selected one when the main
/// window signals through a back color change.
/// </summary>
public class PictureViewerForm : Form
{
    /// <summary>
    /// Starts true so the first back color change after construction is treated as a request.
    /// </summary>
    private bool handleColorChange = true;
    private MenuCommands.ViewMode viewMode;
    private AmountFormatter formatter = new AmountFormatter();
    /// <summary>
    /// Recorded in the load handler; each request is undone by setting this color back.
    /// </summary>
    private Color originalBackColor;
    /// <summary>
    /// Written by the BackColorChanged handler just before each PrintCurrentPicture call and read
    /// only there.
    /// </summary>
    private bool printDirectly;
    private PictureBox backgroundPictureBox;
    private TabControl tabControl;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private TabPage tabPage4;
    private TabPage tabPage5;
    private TabPage tabPage6;
    private TabPage tabPage7;
    private TabPage tabPage8;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private PictureBox pictureBox3;
    private PictureBox pictureBox4;
    private PictureBox pictureBox5;
    private PictureBox pictureBox6;
    private PictureBox pictureBox7;
    private PictureBox pictureBox8;
    private Container components;
    
    public PictureViewerForm()
    {
        InitializeComponent();
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Layout is suspended while the eight tab and picture pairs are built. tabControl is added to
    /// Controls before backgroundPictureBox, so it sits in front, and both fill the client area.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureViewerForm));
        backgroundPictureBox = new PictureBox();
        tabControl = new TabControl();
        tabPage1 = new TabPage();
        pictureBox1 = new PictureBox();
        tabPage2 = new TabPage();
        pictureBox2 = new PictureBox();
        tabPage3 = new TabPage();
        pictureBox3 = new PictureBox();
        tabPage4 = new TabPage();
        pictureBox4 = new PictureBox();
        tabPage5 = new TabPage();
        pictureBox5 = new PictureBox();
        tabPage6 = new TabPage();
        pictureBox6 = new PictureBox();
        tabPage7 = new TabPage();
        pictureBox7 = new PictureBox();
        tabPage8 = new TabPage();
        pictureBox8 = new PictureBox();
        ((ISupportInitialize) backgroundPictureBox).BeginInit();
        tabControl.SuspendLayout();
        tabPage1.SuspendLayout();
        ((ISupportInitialize) pictureBox1).BeginInit();
        tabPage2.SuspendLayout();
        ((ISupportInitialize) pictureBox2).BeginInit();
        tabPage3.SuspendLayout();
        ((ISupportInitialize) pictureBox3).BeginInit();
        tabPage4.SuspendLayout();
        ((ISupportInitialize) pictureBox4).BeginInit();
        tabPage5.SuspendLayout();
        ((ISupportInitialize) pictureBox5).BeginInit();
        tabPage6.SuspendLayout();
        ((ISupportInitialize) pictureBox6).BeginInit();
        tabPage7.SuspendLayout();
        ((ISupportInitialize) pictureBox7).BeginInit();
        tabPage8.SuspendLayout();
        ((ISupportInitialize) pictureBox8).BeginInit();
        SuspendLayout();
        backgroundPictureBox.Dock = DockStyle.Fill;
        backgroundPictureBox.Location = new Point(0, 0);
        backgroundPictureBox.Name = StringTable.Lookup(773448);
        backgroundPictureBox.Size = new Size(863, 595);
        backgroundPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        backgroundPictureBox.TabIndex = 2;
        backgroundPictureBox.TabStop = false;
        tabControl.Controls.Add(tabPage1);
        tabControl.Controls.Add(tabPage2);
        tabControl.Controls.Add(tabPage3);
        tabControl.Controls.Add(tabPage4);
        tabControl.Controls.Add(tabPage5);
        tabControl.Controls.Add(tabPage6);
        tabControl.Controls.Add(tabPage7);
        tabControl.Controls.Add(tabPage8);
        tabControl.Dock = DockStyle.Fill;
        tabControl.Location = new Point(0, 0);
        tabControl.Name = StringTable.Lookup(686615);
        tabControl.SelectedIndex = 0;
        tabControl.Size = new Size(863, 595);
        tabControl.TabIndex = 3;
        tabPage1.Controls.Add(pictureBox1);
        tabPage1.Location = new Point(4, 25);
        tabPage1.Name = StringTable.Lookup(686691);
        tabPage1.Size = new Size(855, 566);
        tabPage1.TabIndex = 0;
        tabPage1.Text = StringTable.Lookup(1671223);
        tabPage1.UseVisualStyleBackColor = true;
        pictureBox1.Dock = DockStyle.Fill;
        pictureBox1.Image = (Image) resources.GetObject(StringTable.Lookup(1103787));
        pictureBox1.Location = new Point(0, 0);
        pictureBox1.Name = StringTable.Lookup(1103805);
        pictureBox1.Size = new Size(855, 566);
        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox1.TabIndex = 0;
        pictureBox1.TabStop = false;
        tabPage2.Controls.Add(pictureBox2);
        tabPage2.Location = new Point(4, 25);
        tabPage2.Name = StringTable.Lookup(686130);
        tabPage2.Size = new Size(855, 566);
        tabPage2.TabIndex = 1;
        tabPage2.Text = StringTable.Lookup(1671230);
        tabPage2.UseVisualStyleBackColor = true;
        pictureBox2.Dock = DockStyle.Fill;
        pictureBox2.Image = (Image) resources.GetObject(StringTable.Lookup(1640916));
        pictureBox2.Location = new Point(0, 0);
        pictureBox2.Name = StringTable.Lookup(1639974);
        pictureBox2.Size = new Size(855, 566);
        pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox2.TabIndex = 1;
        pictureBox2.TabStop = false;
        tabPage3.Controls.Add(pictureBox3);
        tabPage3.Location = new Point(4, 25);
        tabPage3.Name = StringTable.Lookup(686581);
        tabPage3.Size = new Size(855, 566);
        tabPage3.TabIndex = 2;
        tabPage3.Text = StringTable.Lookup(31891);
        tabPage3.UseVisualStyleBackColor = true;
        pictureBox3.Dock = DockStyle.Fill;
        pictureBox3.Image = (Image) resources.GetObject(StringTable.Lookup(1640950));
        pictureBox3.Location = new Point(0, 0);
        pictureBox3.Name = StringTable.Lookup(1640904);
        pictureBox3.Size = new Size(855, 566);
        pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox3.TabIndex = 1;
        pictureBox3.TabStop = false;
        tabPage4.Controls.Add(pictureBox4);
        tabPage4.Location = new Point(4, 25);
        tabPage4.Name = StringTable.Lookup(684659);
        tabPage4.Size = new Size(855, 566);
        tabPage4.TabIndex = 3;
        tabPage4.Text = StringTable.Lookup(1671179);
        tabPage4.UseVisualStyleBackColor = true;
        pictureBox4.Dock = DockStyle.Fill;
        pictureBox4.Image = (Image) resources.GetObject(StringTable.Lookup(1639872));
        pictureBox4.Location = new Point(0, 0);
        pictureBox4.Name = StringTable.Lookup(1639890);
        pictureBox4.Size = new Size(855, 566);
        pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox4.TabIndex = 1;
        pictureBox4.TabStop = false;
        tabPage5.Controls.Add(pictureBox5);
        tabPage5.Location = new Point(4, 25);
        tabPage5.Name = StringTable.Lookup(683613);
        tabPage5.Size = new Size(855, 566);
        tabPage5.TabIndex = 4;
        tabPage5.Text = StringTable.Lookup(1671196);
        tabPage5.UseVisualStyleBackColor = true;
        pictureBox5.Dock = DockStyle.Fill;
        pictureBox5.Image = (Image) resources.GetObject(StringTable.Lookup(1671819));
        pictureBox5.Location = new Point(0, 0);
        pictureBox5.Name = StringTable.Lookup(1671837);
        pictureBox5.Size = new Size(855, 566);
        pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox5.TabIndex = 1;
        pictureBox5.TabStop = false;
        tabPage6.Controls.Add(pictureBox6);
        tabPage6.Location = new Point(4, 25);
        tabPage6.Name = StringTable.Lookup(683173);
        tabPage6.Size = new Size(855, 566);
        tabPage6.TabIndex = 5;
        tabPage6.Text = StringTable.Lookup(891594);
        tabPage6.UseVisualStyleBackColor = true;
        pictureBox6.Dock = DockStyle.Fill;
        pictureBox6.Image = (Image) resources.GetObject(StringTable.Lookup(1671972));
        pictureBox6.Location = new Point(0, 0);
        pictureBox6.Name = StringTable.Lookup(1671990);
        pictureBox6.Size = new Size(855, 566);
        pictureBox6.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox6.TabIndex = 1;
        pictureBox6.TabStop = false;
        tabPage7.Controls.Add(pictureBox7);
        tabPage7.Location = new Point(4, 25);
        tabPage7.Name = StringTable.Lookup(684631);
        tabPage7.Size = new Size(855, 566);
        tabPage7.TabIndex = 6;
        tabPage7.Text = StringTable.Lookup(871166);
        tabPage7.UseVisualStyleBackColor = true;
        pictureBox7.Dock = DockStyle.Fill;
        pictureBox7.Image = (Image) resources.GetObject(StringTable.Lookup(1672054));
        pictureBox7.Location = new Point(0, 0);
        pictureBox7.Name = StringTable.Lookup(1672008);
        pictureBox7.Size = new Size(855, 566);
        pictureBox7.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox7.TabIndex = 1;
        pictureBox7.TabStop = false;
        tabPage8.Controls.Add(pictureBox8);
        tabPage8.Location = new Point(4, 25);
        tabPage8.Name = StringTable.Lookup(684128);
        tabPage8.Size = new Size(855, 566);
        tabPage8.TabIndex = 7;
        tabPage8.Text = StringTable.Lookup(1671276);
        tabPage8.UseVisualStyleBackColor = true;
        pictureBox8.Dock = DockStyle.Fill;
        pictureBox8.Image = (Image) resources.GetObject(StringTable.Lookup(1672118));
        pictureBox8.Location = new Point(0, 0);
        pictureBox8.Name = StringTable.Lookup(1672072);
        pictureBox8.Size = new Size(855, 566);
        pictureBox8.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox8.TabIndex = 1;
        pictureBox8.TabStop = false;
        AutoScaleBaseSize = new Size(6, 15);
        AutoScaleMode = AutoScaleMode.Inherit;
        BackColor = Color.White;
        ClientSize = new Size(863, 595);
        Controls.Add(tabControl);
        Controls.Add(backgroundPictureBox);
        Icon = (Icon) resources.GetObject(StringTable.Lookup(687344));
        Name = StringTable.Lookup(1671287);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.Lookup(1671204);
        FormClosing += PictureViewerForm_FormClosing;
        BackColorChanged += PictureViewerForm_BackColorChanged;
        Load += PictureViewerForm_Load;
        ((ISupportInitialize) backgroundPictureBox).EndInit();
        tabControl.ResumeLayout(false);
        tabPage1.ResumeLayout(false);
        ((ISupportInitialize) pictureBox1).EndInit();
        tabPage2.ResumeLayout(false);
        ((ISupportInitialize) pictureBox2).EndInit();
        tabPage3.ResumeLayout(false);
        ((ISupportInitialize) pictureBox3).EndInit();
        tabPage4.ResumeLayout(false);
        ((ISupportInitialize) pictureBox4).EndInit();
        tabPage5.ResumeLayout(false);
        ((ISupportInitialize) pictureBox5).EndInit();
        tabPage6.ResumeLayout(false);
        ((ISupportInitialize) pictureBox6).EndInit();
        tabPage7.ResumeLayout(false);
        ((ISupportInitialize) pictureBox7).EndInit();
        tabPage8.ResumeLayout(false);
        ((ISupportInitialize) pictureBox8).EndInit();
        ResumeLayout(false);
    }
    
    private void PictureViewerForm_Load(object e, EventArgs m)
    {
        // Holds the White set in InitializeComponent unless it was changed before Load.
        originalBackColor = BackColor;
        viewMode = MenuCommands.ViewMode.PictureViewer;
        ApplyFormatting(viewMode);
    }
    
    private void ApplyFormatting(MenuCommands.ViewMode e)
    {
        // The view mode is passed with an empty string as the third argument.
        formatter.SetToolbarState(this, e, "");
    }
    
    /// <summary>
    /// Setting a different color and then the same one back raises BackColorChanged on the parent,
    /// which appears to be the channel the forms use to signal each other.
    /// </summary>
    private void RefreshParentForm()
    {
        var currentColor = ParentForm.BackColor;
        // Control raises BackColorChanged only when the color really changes. If the parent is
        // already AliceBlue, neither assignment changes it, so no event fires.
        ParentForm.BackColor = Color.AliceBlue;
        ParentForm.BackColor = currentColor;
    }
    
    /// <summary>
    /// Setting BackColor here raises this event again, so the flag alternates: the first call
    /// handles the signal and restores the color, the echoed call only rearms the flag.
    /// </summary>
    private void PictureViewerForm_BackColorChanged(object e, EventArgs m)
    {
        if (handleColorChange)
        {
            handleColorChange = false;
            // Restoring the color captured at load makes the signal color invisible and triggers
            // the echoed call.
            BackColor = originalBackColor;
            // Any busy mode other than Print or Preview is ignored, but the flag stays rearmed by
            // the echoed call.
            switch (MainForm.BusyMode)
            {
                case MenuCommands.ViewMode2.Print:
                    printDirectly = true;
                    PrintCurrentPicture();
                    break;
                
                case MenuCommands.ViewMode2.Preview:
                    printDirectly = false;
                    PrintCurrentPicture();
                    break;
                
                default:
                    // Returning here leaves printDirectly at its last value, and the echoed event
                    // has already rearmed the flag.
                    return;
            }
        }
        else
        {
            // Reached on the echo from restoring the color, and also when a request arrives while
            // the flag is false.
            handleColorChange = true;
        }
    }
    
    private void PrintCurrentPicture()
    {
        // The wait cursor covers building the report and is cleared before any dialog opens.
        Cursor.Current = Cursors.WaitCursor;
        PrintReport report = new PrintReport();
        ((XRControl) report.Title1).Text = Text;
        // Each tab index maps to the picture box on that tab; an index outside 0 to 7 leaves the
        // report picture unset.
        switch (tabControl.SelectedIndex)
        {
            case 0:
                report.xrPictureBox1.Image = pictureBox1.Image;
                break;
            
            case 1:
                report.xrPictureBox1.Image = pictureBox2.Image;
                break;
            
            case 2:
                report.xrPictureBox1.Image = pictureBox3.Image;
                break;
            
            case 3:
                report.xrPictureBox1.Image = pictureBox4.Image;
                break;
            
            case 4:
                report.xrPictureBox1.Image = pictureBox5.Image;
                break;
            
            case 5:
                report.xrPictureBox1.Image = pictureBox6.Image;
                break;
            
            case 6:
                report.xrPictureBox1.Image = pictureBox7.Image;
                break;
            
            case 7:
                report.xrPictureBox1.Image = pictureBox8.Image;
                break;
        }
        ((XRControl) report.Text1).Text = StringTable.Lookup(40791);
        Cursor.Current = Cursors.Default;
        // The tool wraps the filled report; the branch below picks the dialog.
        var reportPrintTool = new ReportPrintTool(report);
        // printDirectly picks the print dialog over the preview window; it is set just before each
        // call.
        if (printDirectly)
        {
            Cursor.Current = Cursors.Default;
            reportPrintTool.PrintDialog();
        }
        else
        {
            reportPrintTool.ShowPreviewDialog();
        }
    }
    
    /// <summary>
    /// Main window click handling is enabled again before the parent is nudged so it reacts to the
    /// change.
    /// </summary>
    private void PictureViewerForm_FormClosing(object e, FormClosingEventArgs m)
    {
        // A static flag on MainForm, so it takes effect even if the parent nudge changes nothing.
        MainForm.clickHandlingEnabled = true;
        RefreshParentForm();
        Dispose();
    }
}
