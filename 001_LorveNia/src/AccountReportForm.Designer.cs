using System;
using System.Windows.Forms;

/// <summary>
/// AccountReportForm's constructor and designer code, which no file holds. The controls its other pieces use are
/// created here as those pieces come into the build (their layout and captions are in no file).
/// </summary>
public partial class AccountReportForm : BaseForm
{
    private System.ComponentModel.IContainer components;

    public AccountReportForm()
    {
        InitializeComponent();
        this.BackColor = MainForm.ControlDarkColor;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.SuspendLayout();
        // 
        // AccountReportForm
        // 
        this.ClientSize = new System.Drawing.Size(800, 560);
        this.Name = "AccountReportForm";
        this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
