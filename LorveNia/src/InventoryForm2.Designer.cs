using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// InventoryForm2's constructor and designer code: the entries grid (over
/// entriesView, the data set's favs table), the line and movement views SaveEntry writes, its commands (their
/// SQL is in no file), the search field and the radio button its steps read, the error step of the
/// save (HandleWriteError), the grid and position steps of the reload (SetGridEnabled, MoveToEntry) and the delayed show that
/// PostedUpdate runs (as the other screens do after a move: the grid is shown 200 ms later, once the
/// move has settled).
/// </summary>
public partial class InventoryForm2 : BaseForm
{
    private System.ComponentModel.IContainer components;
    private LorveNia.dsInventory inventoryData;
    private GridControl gridControl1;
    private GridView gridView1;
    private Panel panel1;
    private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    /// <summary>The entries (inventoryData.favs).</summary>
    private DataView entriesView;
    /// <summary>The movement rows and the lines that SaveEntry writes.</summary>
    private DataView movementsView, linesView;
    /// <summary>The values AddValueLines adds one line each for.</summary>
    private ArrayList lineValues = new ArrayList();
    /// <summary>The line AddValueLines is filling.</summary>
    private DataRowView currentLine;
    /// <summary>Writes a line, a movement row, and reads the entries.</summary>
    private OdbcCommand insertLineCommand = new OdbcCommand(), insertMovementCommand = new OdbcCommand(), selectEntriesCommand = new OdbcCommand();
    /// <summary>True while the save has met no error; HandleWriteError clears it.</summary>
    private bool writeEnabled = true;
    /// <summary>Which of MainForm's two entries opened the screen (MainForm.LastViewKind, 1 or 2).</summary>
    private int viewKind;
    /// <summary>Set by ShowGridLater: the form was maximized when the last delayed show started.</summary>
    private bool showPending;

    public InventoryForm2()
    {
        InitializeComponent();
        // The view kind is copied once at construction, as MainForm sets it just before.
        viewKind = MainForm.LastViewKind;
        insertLineCommand.Connection = MainForm.ConnectionPrimary;
        insertMovementCommand.Connection = MainForm.ConnectionPrimary;
        selectEntriesCommand.Connection = MainForm.ConnectionPrimary;
        this.BackColor = MainForm.ControlDarkColor;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.inventoryData = new LorveNia.dsInventory();
        this.gridControl1 = new GridControl();
        this.gridView1 = new GridView();
        this.panel1 = new Panel();
        this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
        this.radioButton1 = new RadioButton();
        this.radioButton2 = new RadioButton();
        this.entriesView = new DataView(this.inventoryData.favs);
        this.movementsView = new DataView(new DataTable());
        this.linesView = new DataView(new DataTable());
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // the header: the search field and the two kinds of line
        // 
        this.buttonEdit1.Location = new System.Drawing.Point(8, 8);
        this.buttonEdit1.Name = "buttonEdit1";
        this.buttonEdit1.Size = new System.Drawing.Size(200, 20);
        this.buttonEdit1.TabIndex = 0;
        this.radioButton1.Checked = true;
        this.radioButton1.Location = new System.Drawing.Point(216, 8);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.Size = new System.Drawing.Size(120, 20);
        this.radioButton1.TabIndex = 1;
        this.radioButton1.TabStop = true;
        this.radioButton2.Location = new System.Drawing.Point(344, 8);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.Size = new System.Drawing.Size(120, 20);
        this.radioButton2.TabIndex = 2;
        this.panel1.Controls.Add(this.buttonEdit1);
        this.panel1.Controls.Add(this.radioButton1);
        this.panel1.Controls.Add(this.radioButton2);
        this.panel1.Dock = DockStyle.Top;
        this.panel1.Height = 36;
        this.panel1.Name = "panel1";
        // 
        // gridControl1
        // 
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = "gridView1";
        this.gridControl1.DataSource = this.entriesView;
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
        // 
        // InventoryForm2
        // 
        this.ClientSize = new System.Drawing.Size(800, 560);
        this.Controls.Add(this.gridControl1);
        this.Controls.Add(this.panel1);
        this.Name = "InventoryForm2";
        this.Move += new EventHandler(this.InventoryForm2_Move);
        this.panel1.ResumeLayout(false);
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

    /// <summary>
    /// A row of the save failed: the save stops writing (writeEnabled), the shared transaction is rolled
    /// back and the error is shown, as the other screens' save steps do.
    /// </summary>
    private void HandleWriteError(string message)
    {
        writeEnabled = false;
        // The rollback may already have happened for an earlier row, and a second Rollback throws.
        try
        {
            MainForm.Transaction.Rollback();
        }
        catch
        {
        }
        MessageBox.Show(message, MainForm.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }

    /// <summary>Turns the entries grid on or off.</summary>
    private void SetGridEnabled(bool enabled)
    {
        gridControl1.Enabled = enabled;
    }

    /// <summary>Moves to the entry whose code (its first column) is the given text; an unknown code leaves the position.</summary>
    private void MoveToEntry(string code)
    {
        for (int i = 0; i < entriesView.Count; i++)
        {
            if (entriesView[i][0].ToString().Trim() == code.Trim())
            {
                this.BindingContext[entriesView].Position = i;
                return;
            }
        }
    }

    protected override void WndProc(ref Message m)
    {
        // WM_SYSCOMMAND with SC_RESTORE or SC_MAXIMIZE records whether the form is being maximized.
        if ((m.Msg == 0x112) && (((((int) m.WParam) & 0xfff0) == 0xf120) | ((((int) m.WParam) & 0xfff0) == 0xf030)))
        {
            MainForm.IsEncrypted = false;
            if ((((int) m.WParam) & 0xfff0) == 0xf030)
            {
                MainForm.IsEncrypted = true;
            }
        }
        base.WndProc(ref m);
    }

    private void InventoryForm2_Move(object sender, EventArgs e)
    {
        if (MainForm.IsEncrypted && this.showPending)
        {
            return;
        }
        this.showPending = false;
        PostedUpdate update = new PostedUpdate();
        update.owner = this;
        update.flag = this.WindowState == FormWindowState.Maximized;
        new Thread(new ThreadStart(update.ApplyUpdate)).Start();
    }

    /// <summary>Runs off the UI thread: waits for the move to settle, then shows the grid.</summary>
    private void ShowGridLater(bool flag)
    {
        Thread.Sleep(200);
        this.showPending = flag;
        try
        {
            this.gridControl1.Invoke(new MethodInvoker(this.ShowGrid));
        }
        catch
        {
        }
    }

    private void ShowGrid()
    {
        this.gridControl1.Visible = true;
    }
}
