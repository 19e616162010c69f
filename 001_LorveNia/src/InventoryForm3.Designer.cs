using System;
using System.Windows.Forms;

/// <summary>
/// InventoryForm3's constructor and designer code, which no file holds. The controls its other pieces use are
/// created here as those pieces come into the build (their layout and captions are in no file).
/// </summary>
public partial class InventoryForm3 : BaseForm
{
    private System.ComponentModel.IContainer components;

    public InventoryForm3()
    {
        InitializeComponent();
        this.BackColor = MainForm.ControlDarkColor;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.SuspendLayout();
        // 
        // InventoryForm3
        // 
        this.ClientSize = new System.Drawing.Size(800, 560);
        this.Name = "InventoryForm3";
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
