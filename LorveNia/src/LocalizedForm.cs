/*
 * Hosts one spreadsheet control docked to fill the form, mirroring the layout right-to-left when
 * MainForm.UseCache is set.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

public partial class LocalizedForm : System.Windows.Forms.Form
{
    public LocalizedForm()
    {

        InitializeComponent();
        // The flag is read once per construction, so later changes to it leave forms already built
        // unchanged.
        if (MainForm.UseCache)
        {
            RightToLeftLayout = true;
        }

    }
    /// <summary>
    /// Releases components only on an explicit dispose, not from the finalizer, then always lets the base
    /// form clean up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;
    internal DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheet;

    /// <summary>
    /// Layout stays suspended while the spreadsheet is docked and added; ResumeLayout(false) then
    /// skips an immediate relayout.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.spreadsheet = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
        this.SuspendLayout();
        this.spreadsheet.Dock = System.Windows.Forms.DockStyle.Fill;
        this.spreadsheet.Name = "egcz";
        this.Controls.Add(this.spreadsheet);
        this.Name = "LocalizedForm";
        this.ResumeLayout(false);
    }
}
