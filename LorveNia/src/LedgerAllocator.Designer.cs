using System;
using System.Data;
using System.Data.Odbc;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// LedgerAllocator's constructor and designer code: the records grid (over
/// recordsView), the cash entries (cashEntriesView) and accounts (accountsView) AllocateEntries reads, its two posting
/// commands and the postings it calls (PostTwoAmounts, PostAmount; their SQL is in no file), and the delayed show
/// that PostingAction runs (as the other screens do after a move: the grid is shown 200 ms later,
/// once the move has settled).
/// </summary>
public partial class LedgerAllocator : BaseForm
{
    private System.ComponentModel.IContainer components;
    private GridControl gridControl1;
    private GridView gridView1;
    /// <summary>The records; the current one's cash entries are posted.</summary>
    private DataView recordsView;
    /// <summary>The cash entries, filtered to the current record.</summary>
    private DataView cashEntriesView;
    /// <summary>The accounts, found by account code.</summary>
    private DataView accountsView;
    /// <summary>Posts an entry of one amount.</summary>
    private OdbcCommand postAmountCommand = new OdbcCommand();
    /// <summary>Posts an entry of two amounts (the amount and its secondary amount).</summary>
    private OdbcCommand postTwoAmountsCommand = new OdbcCommand();
    /// <summary>Set by ShowGridLater: the form was maximized when the last delayed show started.</summary>
    private bool showPending;

    public LedgerAllocator()
    {
        InitializeComponent();
        postAmountCommand.Connection = MainForm.ConnectionPrimary;
        postTwoAmountsCommand.Connection = MainForm.ConnectionPrimary;
        this.BackColor = MainForm.ControlDarkColor;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.gridControl1 = new GridControl();
        this.gridView1 = new GridView();
        this.recordsView = new DataView();
        this.cashEntriesView = new DataView();
        this.accountsView = new DataView();
        this.SuspendLayout();
        // 
        // gridControl1
        // 
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = "gridView1";
        this.gridControl1.DataSource = this.recordsView;
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
        // 
        // LedgerAllocator
        // 
        this.ClientSize = new System.Drawing.Size(800, 560);
        this.Controls.Add(this.gridControl1);
        this.Name = "LedgerAllocator";
        this.Move += new EventHandler(this.LedgerAllocator_Move);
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
    /// Posts one entry of two amounts for the account under the record's two references, inside the
    /// transaction AllocateEntries gave postTwoAmountsCommand; a failure goes back to the caller, which rolls back.
    /// </summary>
    private void PostTwoAmounts(double amount, double secondaryAmount, string accountCode, string reference1, string reference2)
    {
        postTwoAmountsCommand.Parameters[StringTable.Lookup(24908)].Value = amount;
        postTwoAmountsCommand.Parameters[StringTable.Lookup(100266)].Value = secondaryAmount;
        postTwoAmountsCommand.Parameters[StringTable.Lookup(24433)].Value = accountCode;
        postTwoAmountsCommand.Parameters[StringTable.Lookup(356240)].Value = reference1;
        postTwoAmountsCommand.Parameters[StringTable.Lookup(356231)].Value = reference2;
        postTwoAmountsCommand.ExecuteNonQuery();
    }

    /// <summary>Posts one entry of a single amount, as PostTwoAmounts does with postAmountCommand.</summary>
    private void PostAmount(double amount, string accountCode, string reference1, string reference2)
    {
        postAmountCommand.Parameters[StringTable.Lookup(24908)].Value = amount;
        postAmountCommand.Parameters[StringTable.Lookup(24433)].Value = accountCode;
        postAmountCommand.Parameters[StringTable.Lookup(356240)].Value = reference1;
        postAmountCommand.Parameters[StringTable.Lookup(356231)].Value = reference2;
        postAmountCommand.ExecuteNonQuery();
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

    private void LedgerAllocator_Move(object sender, EventArgs e)
    {
        if (MainForm.IsEncrypted && this.showPending)
        {
            return;
        }
        this.showPending = false;
        PostingAction action = new PostingAction();
        action.Owner = this;
        action.Value = this.WindowState == FormWindowState.Maximized;
        new Thread(new ThreadStart(action.Run)).Start();
    }

    /// <summary>Runs off the UI thread: waits for the move to settle, then shows the grid.</summary>
    private void ShowGridLater(bool value)
    {
        Thread.Sleep(200);
        this.showPending = value;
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
