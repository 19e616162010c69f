/*
 * Shows a DevExpress wait form whose only content is a progress panel filling a one-cell table
 * layout. The caption and description overrides pass the text to the base form and also copy it
 * onto the panel, which displays it.
 */
using DevExpress.XtraWaitForm;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class SplashScreenView : WaitForm
{
    private IContainer components;
    private ProgressPanel progressPanel;
    private TableLayoutPanel tableLayoutPanel;

    public SplashScreenView()
    {
        this.InitializeComponent();
        // Set after InitializeComponent so the panel's height follows its caption and description
        // fonts.
        this.progressPanel.AutoHeight = true;
    }

    public override void SetCaption(string caption)
    {
        base.SetCaption(caption);
        this.progressPanel.Caption = caption;
    }

    public override void SetDescription(string description)
    {
        base.SetDescription(description);
        this.progressPanel.Description = description;
    }

    public override void ProcessCommand(Enum cmd, object arg)
    {
        base.ProcessCommand(cmd, arg);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.progressPanel = new ProgressPanel();
        this.tableLayoutPanel = new TableLayoutPanel();
        this.tableLayoutPanel.SuspendLayout();
        base.SuspendLayout();
        this.progressPanel.Appearance.BackColor = Color.Transparent;
        this.progressPanel.Appearance.Options.UseBackColor = true;
        this.progressPanel.AppearanceCaption.Font = new Font(StringTable.Lookup(32370), 12f);
        this.progressPanel.AppearanceCaption.Options.UseFont = true;
        this.progressPanel.AppearanceDescription.Font = new Font(StringTable.Lookup(32370), 8.25f);
        this.progressPanel.AppearanceDescription.Options.UseFont = true;
        this.progressPanel.Dock = DockStyle.Fill;
        this.progressPanel.ImageHorzOffset = 20;
        this.progressPanel.Location = new Point(0, 0x11);
        this.progressPanel.Margin = new Padding(0, 3, 0, 3);
        this.progressPanel.Name = StringTable.Lookup(1666827);
        this.progressPanel.Size = new Size(0xf6, 0x27);
        this.progressPanel.TabIndex = 0;
        this.progressPanel.Text = StringTable.Lookup(1666827);
        this.tableLayoutPanel.AutoSize = true;
        this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel.BackColor = Color.Transparent;
        this.tableLayoutPanel.ColumnCount = 1;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.tableLayoutPanel.Controls.Add(this.progressPanel, 0, 0);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point(0, 0);
        this.tableLayoutPanel.Name = StringTable.Lookup(1666840);
        this.tableLayoutPanel.Padding = new Padding(0, 14, 0, 14);
        this.tableLayoutPanel.RowCount = 1;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        this.tableLayoutPanel.Size = new Size(0xf6, 0x49);
        this.tableLayoutPanel.TabIndex = 1;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.AutoSize = true;
        base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        base.ClientSize = new Size(0xf6, 0x49);
        base.Controls.Add(this.tableLayoutPanel);
        this.DoubleBuffered = true;
        base.Name = StringTable.Lookup(1666922);
        base.StartPosition = FormStartPosition.Manual;
        this.Text = StringTable.Lookup(1666922);
        this.tableLayoutPanel.ResumeLayout(false);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
