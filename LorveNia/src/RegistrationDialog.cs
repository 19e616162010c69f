using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

public class RegistrationDialog : Form
{
    private Button button1;
    private Button button2;
    private GroupBox groupBox1;
    private Label label1;
    private Label label4;
    private ProgressBar progressBar;
    private PictureBox logoPictureBox;
    private IContainer components;
    private ToolTip toolTip;
    private ArrayList items = new ArrayList();
    private AmountFormatter formatter = new AmountFormatter();
    
    public RegistrationDialog()
    {
        InitializeComponent();
        toolTip = new ToolTip();
    }
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        
        base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(RegistrationDialog));
        groupBox1 = new GroupBox();
        label4 = new Label();
        label1 = new Label();
        button2 = new Button();
        button1 = new Button();
        progressBar = new ProgressBar();
        logoPictureBox = new PictureBox();
        groupBox1.SuspendLayout();
        ((ISupportInitialize) logoPictureBox).BeginInit();
        SuspendLayout();
        groupBox1.BackColor = Color.White;
        groupBox1.Controls.Add(label4);
        groupBox1.Controls.Add(label1);
        groupBox1.Controls.Add(button2);
        groupBox1.Controls.Add(button1);
        groupBox1.Controls.Add(progressBar);
        groupBox1.Controls.Add(logoPictureBox);
        groupBox1.Dock = DockStyle.Fill;
        groupBox1.FlatStyle = FlatStyle.System;
        groupBox1.Font = new Font(StringTable.Lookup(32370), 7.8f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
        groupBox1.Location = new Point(0, 0);
        groupBox1.Margin = new Padding(4);
        groupBox1.Name = StringTable.Lookup(688263);
        groupBox1.Padding = new Padding(4);
        groupBox1.Size = new Size(555, 374);
        groupBox1.TabIndex = 5;
        groupBox1.TabStop = false;
        label4.Font = new Font(StringTable.Lookup(687124), 10.2f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
        label4.ForeColor = SystemColors.Highlight;
        label4.Location = new Point(12, 140);
        label4.Margin = new Padding(4, 0, 4, 0);
        label4.Name = StringTable.Lookup(686194);
        label4.Size = new Size(501, 28);
        label4.TabIndex = 10;
        label4.Text = StringTable.Lookup(1671236);
        label4.TextAlign = ContentAlignment.MiddleRight;
        label1.Font = new Font(StringTable.Lookup(687124), 7.8f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
        label1.Location = new Point(41, 231);
        label1.Margin = new Padding(4, 0, 4, 0);
        label1.Name = StringTable.Lookup(687133);
        label1.Size = new Size(472, 26);
        label1.TabIndex = 7;
        label1.Text = StringTable.Lookup(1671263);
        label1.TextAlign = ContentAlignment.BottomLeft;
        button2.FlatStyle = FlatStyle.System;
        button2.Location = new Point(404, 298);
        button2.Margin = new Padding(4);
        button2.Name = StringTable.Lookup(686153);
        button2.Size = new Size(111, 24);
        button2.TabIndex = 6;
        button2.Text = StringTable.Lookup(1671298);
        button2.Click += button2_Click;
        button1.FlatStyle = FlatStyle.System;
        button1.Location = new Point(271, 298);
        button1.Margin = new Padding(4);
        button1.Name = StringTable.Lookup(32362);
        button1.Size = new Size(111, 24);
        button1.TabIndex = 5;
        button1.Text = StringTable.Lookup(1671309);
        button1.Click += button1_Click;
        progressBar.Location = new Point(41, 265);
        progressBar.Margin = new Padding(4);
        progressBar.Name = StringTable.Lookup(1632535);
        progressBar.Size = new Size(472, 19);
        progressBar.TabIndex = 4;
        logoPictureBox.BackColor = Color.White;
        logoPictureBox.Image = (Image) resources.GetObject(StringTable.Lookup(773494));
        logoPictureBox.Location = new Point(8, 15);
        logoPictureBox.Margin = new Padding(4);
        logoPictureBox.Name = StringTable.Lookup(773448);
        logoPictureBox.Size = new Size(291, 98);
        logoPictureBox.TabIndex = 2;
        logoPictureBox.TabStop = false;
        AutoScaleDimensions = new SizeF(120f, 120f);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(555, 374);
        Controls.Add(groupBox1);
        Font = new Font(StringTable.Lookup(687124), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 222);
        FormBorderStyle = FormBorderStyle.None;
        Icon = (Icon) resources.GetObject(StringTable.Lookup(687344));
        Margin = new Padding(4);
        Name = StringTable.Lookup(1671313);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.Lookup(1105721);
        Closing += RegistrationDialog_Closing;
        Load += RegistrationDialog_Load;
        groupBox1.ResumeLayout(false);
        ((ISupportInitialize) logoPictureBox).EndInit();
        ResumeLayout(false);
    }
    
    private void RegistrationDialog_Load(object e, EventArgs m)
    {
        toolTip.SetToolTip(button1, StringTable.Lookup(1105770));
        if (CultureInfo.CurrentCulture.Name == StringTable.Lookup(226389))
        {
            label1.Text = StringTable.Lookup(1671326);
            toolTip.SetToolTip(button1, StringTable.Lookup(1671482));
        }
        // The end date is the install date moved forward by MainForm.PollSeconds days, and it is
        // appended to the label text at the end of this method.
        DateTime dateTime = MainForm.InstallDate.AddDays(MainForm.PollSeconds);
        TimeSpan timeSpan = dateTime - DateTime.Today;
        try
        {
            // The bar shows the share of that span already used. For example, with PollSeconds 30
            // and 12 days left, 12/30*100 = 40, so the bar is set to 60.
            double value = Math.Round((double) timeSpan.TotalDays / MainForm.PollSeconds * 100d, 0);
            value = 100d - value;
            // A result outside 0 to 100 makes ProgressBar.Value throw, and the empty catch leaves
            // the bar at its previous value.
            progressBar.Value = int.Parse(value.ToString());
        }
        catch
        {
        }
        // This runs after the culture check, so the date is appended to whichever label text was
        // chosen.
        label1.Text += StringTable.Lookup(675823) + dateTime.ToShortDateString();
    }
    
    private void RegistrationDialog_Closing(object e, CancelEventArgs m)
    {
        Dispose();
        Close();
    }
    
    private void button1_Click(object e, EventArgs m)
    {
        CloseDialog();
    }
    
    private void button2_Click(object e, EventArgs m)
    {
        // Starts whatever the looked-up string names through the shell, then closes.
        Process.Start(StringTable.Lookup(1703816));
        CloseDialog();
    }
    
    /// <summary>
    /// Both buttons go through the Closing handler with a new CancelEventArgs.
    /// </summary>
    private void CloseDialog()
    {
        var m = new CancelEventArgs();
        RegistrationDialog_Closing(this, m);
    }
}
