/*
 * Builds a dialog of four captioned pictures, a link label and a pre-checked box, taking every
 * control name, caption, font family and image resource key from StringTable.Lookup. The
 * constructor lays it out. After that the form reacts only to a link click, which hands a
 * looked-up string to Process.Start, and to closing, which may write through
 * MainForm.ConnectionPrimary.
 */
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Getting-started window. Its only persistent effect is the database update made on close when the
/// checkbox has been cleared.
/// </summary>
public class LocalizedAboutForm : Form
{
    private ToolTip toolTip;
    private CheckBox checkBox1;
    private Label label4;
    private Label label2;
    private PictureBox pictureBox4;
    private PictureBox pictureBox1;
    private Panel panel;
    private PictureBox pictureBox3;
    private PictureBox pictureBox2;
    private Label label5;
    private Label label3;
    private LinkLabel linkLabel;
    private System.ComponentModel.Container components;

    public LocalizedAboutForm()
    {
        this.InitializeComponent();
        this.toolTip = new ToolTip();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The panel is docked to fill and sized to match the client area (0x2ed by 0x1ee), so every
    /// control sits on the grey panel. None sits directly on the form.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizedAboutForm));
        this.panel = new Panel();
        this.linkLabel = new LinkLabel();
        this.pictureBox3 = new PictureBox();
        this.pictureBox2 = new PictureBox();
        this.label5 = new Label();
        this.label3 = new Label();
        this.pictureBox1 = new PictureBox();
        this.label2 = new Label();
        this.pictureBox4 = new PictureBox();
        this.label4 = new Label();
        this.checkBox1 = new CheckBox();
        this.panel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
        base.SuspendLayout();
        this.panel.BackColor = Color.Gainsboro;
        this.panel.Controls.Add(this.linkLabel);
        this.panel.Controls.Add(this.pictureBox3);
        this.panel.Controls.Add(this.pictureBox2);
        this.panel.Controls.Add(this.label5);
        this.panel.Controls.Add(this.label3);
        this.panel.Controls.Add(this.pictureBox1);
        this.panel.Controls.Add(this.label2);
        this.panel.Controls.Add(this.pictureBox4);
        this.panel.Controls.Add(this.label4);
        this.panel.Controls.Add(this.checkBox1);
        this.panel.Dock = DockStyle.Fill;
        this.panel.Location = new Point(0, 0);
        this.panel.Name = StringTable.Lookup(928290);
        this.panel.Size = new Size(0x2ed, 0x1ee);
        this.panel.TabIndex = 3;
        this.linkLabel.AutoSize = true;
        this.linkLabel.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
        this.linkLabel.Location = new Point(0x169, 0x1c1);
        this.linkLabel.Name = StringTable.Lookup(1640867);
        this.linkLabel.Size = new Size(274, 20);
        this.linkLabel.TabIndex = 0x11;
        this.linkLabel.TabStop = true;
        this.linkLabel.Text = StringTable.Lookup(1638576);
        this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
        this.pictureBox3.Image = (Image)resources.GetObject(StringTable.Lookup(1640950));
        this.pictureBox3.Location = new Point(0x169, 0x11e);
        this.pictureBox3.Name = StringTable.Lookup(1640904);
        this.pictureBox3.Size = new Size(0x178, 0x8b);
        this.pictureBox3.TabIndex = 0x10;
        this.pictureBox3.TabStop = false;
        this.pictureBox2.Image = (Image)resources.GetObject(StringTable.Lookup(1640916));
        this.pictureBox2.Location = new Point(0x169, 0x33);
        this.pictureBox2.Name = StringTable.Lookup(1639974);
        this.pictureBox2.Size = new Size(320, 0x84);
        this.pictureBox2.TabIndex = 15;
        this.pictureBox2.TabStop = false;
        this.label5.AutoSize = true;
        this.label5.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
        this.label5.Location = new Point(0x169, 242);
        this.label5.Name = StringTable.Lookup(685948);
        this.label5.Size = new Size(279, 20);
        this.label5.TabIndex = 14;
        this.label5.Text = StringTable.Lookup(1638549);
        this.label3.AutoSize = true;
        this.label3.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
        this.label3.Location = new Point(0x169, 20);
        this.label3.Name = StringTable.Lookup(687211);
        this.label3.Size = new Size(0x14d, 20);
        this.label3.TabIndex = 13;
        this.label3.Text = StringTable.Lookup(1638645);
        this.pictureBox1.Image = (Image)resources.GetObject(StringTable.Lookup(773494));
        this.pictureBox1.Location = new Point(0x1a, 0x33);
        this.pictureBox1.Name = StringTable.Lookup(773448);
        this.pictureBox1.Size = new Size(0xf1, 0x84);
        this.pictureBox1.TabIndex = 9;
        this.pictureBox1.TabStop = false;
        this.label2.AutoSize = true;
        this.label2.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
        this.label2.Location = new Point(0x17, 20);
        this.label2.Name = StringTable.Lookup(687202);
        this.label2.Size = new Size(0xf4, 20);
        this.label2.TabIndex = 1;
        this.label2.Text = StringTable.Lookup(1638618);
        this.pictureBox4.Image = (Image)resources.GetObject(StringTable.Lookup(1103787));
        this.pictureBox4.Location = new Point(0x1a, 0x11e);
        this.pictureBox4.Name = StringTable.Lookup(1103805);
        this.pictureBox4.Size = new Size(0x12f, 0x8b);
        this.pictureBox4.TabIndex = 10;
        this.pictureBox4.TabStop = false;
        this.label4.AutoSize = true;
        this.label4.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
        this.label4.Location = new Point(0x17, 242);
        this.label4.Name = StringTable.Lookup(686194);
        this.label4.Size = new Size(0x13b, 20);
        this.label4.TabIndex = 5;
        this.label4.Text = StringTable.Lookup(1638713);
        this.checkBox1.AutoSize = true;
        this.checkBox1.Checked = true;
        this.checkBox1.CheckState = CheckState.Checked;
        this.checkBox1.Font = new Font(StringTable.Lookup(32370), 10f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
        this.checkBox1.Location = new Point(0x1a, 0x1c1);
        this.checkBox1.Name = StringTable.Lookup(686825);
        this.checkBox1.Size = new Size(0xf1, 0x18);
        this.checkBox1.TabIndex = 1;
        this.checkBox1.Text = StringTable.Lookup(1638685);
        this.checkBox1.UseVisualStyleBackColor = true;
        this.BackColor = SystemColors.ControlLightLight;
        base.ClientSize = new Size(0x2ed, 0x1ee);
        base.Controls.Add(this.panel);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        this.Name = StringTable.Lookup(1638772);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Lookup(1638722);
        base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
        this.panel.ResumeLayout(false);
        this.panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Runs on every close. Nothing is written while the box stays checked, so the stored setting
    /// is only ever switched off here, never back on.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (!this.checkBox1.Checked)
        {
            // A new command is built on each qualifying close. It shares MainForm's connection
            // rather than owning one.
            OdbcCommand command = new OdbcCommand();
            command.Connection = MainForm.ConnectionPrimary;
            command.CommandText = StringTable.Lookup(1639057);
            // The parameter is bound as a bit set to false, the value saved when the user opts out
            // of future starts.
            command.Parameters.Add(StringTable.Lookup(225834), OdbcType.Bit).Value = false;
            // Any failure of the open or the update is swallowed so that closing the window never
            // throws. The setting then simply stays as it was.
            try
            {
                // The shared connection may already be open or closed, so it is opened only if needed.
                if (MainForm.ConnectionPrimary.State != ConnectionState.Open)
                {
                    MainForm.ConnectionPrimary.Open();
                }
                command.ExecuteNonQuery();
            }
            catch
            {
            }
            // The shared connection is closed afterwards even if it was open before this handler
            // ran.
            MainForm.ConnectionPrimary.Close();
        }
    }

    private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The looked-up string goes straight to Process.Start, so the system decides what it
        // opens.
        Process.Start(StringTable.Lookup(1638819));
    }
}
