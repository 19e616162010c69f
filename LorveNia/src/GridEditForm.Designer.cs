using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

/// <summary>
/// GridEditForm's constructor and designer code: its line grid (linesGridView over the
/// rows of linesView, whose amount column gridColumn104 is edited), the flags HandleAmountEdited reads,
/// the totals step it calls (UpdateTotals) and the delayed show that DeferredRefreshState runs (as the other
/// screens do after a move: the grid is shown 200 ms later, once the move has settled).
/// </summary>
public partial class GridEditForm : BaseForm
{
    private System.ComponentModel.IContainer components;
    private GridControl gridControl1;
    private GridView linesGridView;
    private GridColumn gridColumn104;
    private GridColumn gridColumnPrice;
    private GridColumn gridColumnPrice1;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    /// <summary>The lines: each row's amount times its price gives its price1.</summary>
    private DataView linesView;
    /// <summary>True while an amount is being edited (its editor has the focus).</summary>
    private bool amountEditing;
    /// <summary>Set by a key typed in the amount editor; HandleAmountEdited clears it.</summary>
    private bool amountTyped;
    /// <summary>Set by ShowGridLater: the form was maximized when the last delayed show started.</summary>
    private bool showPending;

    public GridEditForm()
    {
        InitializeComponent();
        gridColumn104.DisplayFormat.FormatString = MainForm.QuantityFormat;
        gridColumnPrice.DisplayFormat.FormatString = MainForm.AmountFormat;
        gridColumnPrice1.DisplayFormat.FormatString = MainForm.AmountFormat;
        gridColumnPrice1.SummaryItem.DisplayFormat = MainForm.AmountFormat;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.gridControl1 = new GridControl();
        this.linesGridView = new GridView();
        this.gridColumn104 = new GridColumn();
        this.gridColumnPrice = new GridColumn();
        this.gridColumnPrice1 = new GridColumn();
        this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
        DataTable lines = new DataTable("lines");
        lines.Columns.Add("amount", typeof(double));
        lines.Columns.Add("price", typeof(double));
        lines.Columns.Add("price1", typeof(double));
        this.linesView = new DataView(lines);
        this.SuspendLayout();
        // 
        // repositoryItemTextEdit1: the amount editor
        // 
        this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
        this.repositoryItemTextEdit1.Enter += new EventHandler(this.OnAmountEditorEnter);
        this.repositoryItemTextEdit1.Leave += new EventHandler(this.OnAmountEditorLeave);
        this.repositoryItemTextEdit1.KeyPress += new KeyPressEventHandler(this.OnAmountEditorKeyPress);
        this.repositoryItemTextEdit1.EditValueChanged += new EventHandler(this.HandleAmountEdited);
        // 
        // the columns
        // 
        this.gridColumn104.FieldName = "amount";
        this.gridColumn104.Name = "gridColumn104";
        this.gridColumn104.ColumnEdit = this.repositoryItemTextEdit1;
        this.gridColumn104.Visible = true;
        this.gridColumn104.VisibleIndex = 0;
        this.gridColumnPrice.FieldName = "price";
        this.gridColumnPrice.Name = "gridColumnPrice";
        this.gridColumnPrice.OptionsColumn.AllowEdit = false;
        this.gridColumnPrice.Visible = true;
        this.gridColumnPrice.VisibleIndex = 1;
        this.gridColumnPrice1.FieldName = "price1";
        this.gridColumnPrice1.Name = "gridColumnPrice1";
        this.gridColumnPrice1.OptionsColumn.AllowEdit = false;
        this.gridColumnPrice1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
        this.gridColumnPrice1.Visible = true;
        this.gridColumnPrice1.VisibleIndex = 2;
        foreach (GridColumn column in new GridColumn[] { this.gridColumn104, this.gridColumnPrice, this.gridColumnPrice1 })
        {
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        }
        // 
        // linesGridView
        // 
        this.linesGridView.Columns.AddRange(new GridColumn[] { this.gridColumn104, this.gridColumnPrice, this.gridColumnPrice1 });
        this.linesGridView.GridControl = this.gridControl1;
        this.linesGridView.Name = "dqmk";
        this.linesGridView.OptionsView.ShowFooter = true;
        // 
        // gridControl1
        // 
        this.gridControl1.DataSource = this.linesView;
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.MainView = this.linesGridView;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemTextEdit1 });
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.linesGridView });
        // 
        // GridEditForm
        // 
        this.ClientSize = new System.Drawing.Size(800, 560);
        this.Controls.Add(this.gridControl1);
        this.Name = "GridEditForm";
        this.Move += new EventHandler(this.GridEditForm_Move);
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

    private void OnAmountEditorEnter(object sender, EventArgs e)
    {
        amountEditing = true;
    }

    private void OnAmountEditorLeave(object sender, EventArgs e)
    {
        amountEditing = false;
    }

    private void OnAmountEditorKeyPress(object sender, KeyPressEventArgs e)
    {
        // HandleAmountEdited acts only while this flag is set and clears it afterwards, so each
        // edit is processed once.
        amountTyped = true;
    }

    /// <summary>Sums the lines' price1 again into the footer after a line changed.</summary>
    private void UpdateTotals()
    {
        linesGridView.UpdateTotalSummary();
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

    private void GridEditForm_Move(object sender, EventArgs e)
    {
        if (MainForm.IsEncrypted && this.showPending)
        {
            return;
        }
        this.showPending = false;
        DeferredRefreshState state = new DeferredRefreshState();
        state.Owner = this;
        state.ForceReload = this.WindowState == FormWindowState.Maximized;
        new Thread(new ThreadStart(state.Execute)).Start();
    }

    /// <summary>Runs off the UI thread: waits for the move to settle, then shows the grid.</summary>
    private void ShowGridLater(bool forceReload)
    {
        Thread.Sleep(200);
        this.showPending = forceReload;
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
