using System;
using System.Data;
using System.Data.Odbc;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// StatusGridForm's constructor and designer code: the master grid (statusGridView over
/// statusView, its status column statusColumn), the second grid that scrolls with it (checksGridView over checkRecordsView, the check
/// records), the lists, commands and pickers LoadCheckRecords uses (their SQL and column names are in
/// no file), and the delayed show that RefreshState runs (as the other screens do after a move: the
/// grids are shown 200 ms later, once the move has settled).
/// </summary>
public partial class StatusGridForm : BaseForm
{
    private System.ComponentModel.IContainer components;
    private GridControl gridControl1;
    private GridView statusGridView;
    private GridColumn statusColumn;
    private GridControl gridControl2;
    private GridView checksGridView;
    private SplitContainer splitContainer1;
    private Panel panel1;
    private ComboBox comboBox2;
    private ComboBox comboBox11;
    private DateTimePicker checkDatePicker;
    /// <summary>The status rows the master grid shows.</summary>
    private DataView statusView;
    /// <summary>The employees; the current one's records are loaded.</summary>
    private DataView employeesView;
    private DataRowView currentEmployee;
    /// <summary>The departments, found by the employee's department.</summary>
    private DataView departmentsView;
    /// <summary>The check records the second grid shows.</summary>
    private DataView checkRecordsView;
    private OdbcCommand checkRecordsCommand = new OdbcCommand();
    private OdbcCommand fallbackRecordsCommand = new OdbcCommand();
    private AmountFormatter amountFormatter = new AmountFormatter();
    /// <summary>The amount written on each check record (and in words).</summary>
    private double checkAmount;
    /// <summary>Set by ReloadStatus: the form was maximized when the last delayed show started.</summary>
    private bool showPending;

    public StatusGridForm()
    {
        InitializeComponent();
        checkRecordsCommand.Connection = MainForm.ConnectionPrimary;
        fallbackRecordsCommand.Connection = MainForm.ConnectionPrimary;
        this.BackColor = MainForm.ControlDarkColor;
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.gridControl1 = new GridControl();
        this.statusGridView = new GridView();
        this.statusColumn = new GridColumn();
        this.gridControl2 = new GridControl();
        this.checksGridView = new GridView();
        this.splitContainer1 = new SplitContainer();
        this.panel1 = new Panel();
        this.comboBox2 = new ComboBox();
        this.comboBox11 = new ComboBox();
        this.checkDatePicker = new DateTimePicker();
        this.statusView = new DataView();
        this.employeesView = new DataView();
        this.departmentsView = new DataView();
        this.checkRecordsView = new DataView(new DataTable());
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusGridView: the master grid's view, its status cell coloured for the focused row
        // 
        this.statusColumn.Name = "dnna";
        this.statusColumn.Visible = true;
        this.statusColumn.VisibleIndex = 0;
        this.statusGridView.Columns.AddRange(new GridColumn[] { this.statusColumn });
        this.statusGridView.GridControl = this.gridControl1;
        this.statusGridView.Name = "dnmx";
        this.statusGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnStatusGridCustomDrawCell);
        this.statusGridView.TopRowChanged += new EventHandler(this.OnMasterTopRowChanged);
        this.gridControl1.DataSource = this.statusView;
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.MainView = this.statusGridView;
        this.gridControl1.Name = "gridControl1";
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.statusGridView });
        // 
        // checksGridView: the second grid, kept in step with the master's top row
        // 
        this.checksGridView.GridControl = this.gridControl2;
        this.checksGridView.Name = "dnnk";
        this.gridControl2.DataSource = this.checkRecordsView;
        this.gridControl2.Dock = DockStyle.Fill;
        this.gridControl2.MainView = this.checksGridView;
        this.gridControl2.Name = "gridControl2";
        this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.checksGridView });
        // 
        // the header: the two combos whose text the records take, and the date picker
        // 
        this.comboBox2.Location = new System.Drawing.Point(8, 8);
        this.comboBox2.Name = "comboBox2";
        this.comboBox2.Size = new System.Drawing.Size(160, 24);
        this.comboBox2.TabIndex = 0;
        this.comboBox11.Location = new System.Drawing.Point(176, 8);
        this.comboBox11.Name = "comboBox11";
        this.comboBox11.Size = new System.Drawing.Size(160, 24);
        this.comboBox11.TabIndex = 1;
        this.checkDatePicker.Format = DateTimePickerFormat.Short;
        this.checkDatePicker.Location = new System.Drawing.Point(344, 8);
        this.checkDatePicker.Name = "dnlu";
        this.checkDatePicker.Size = new System.Drawing.Size(120, 24);
        this.checkDatePicker.TabIndex = 2;
        this.checkDatePicker.ValueChanged += new EventHandler(this.OnDatePickerChanged);
        this.panel1.Controls.Add(this.comboBox2);
        this.panel1.Controls.Add(this.comboBox11);
        this.panel1.Controls.Add(this.checkDatePicker);
        this.panel1.Dock = DockStyle.Top;
        this.panel1.Height = 40;
        this.panel1.Name = "panel1";
        // 
        // splitContainer1
        // 
        this.splitContainer1.Dock = DockStyle.Fill;
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Panel1.Controls.Add(this.gridControl1);
        this.splitContainer1.Panel2.Controls.Add(this.gridControl2);
        // 
        // StatusGridForm
        // 
        this.ClientSize = new System.Drawing.Size(800, 560);
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.panel1);
        this.Name = "StatusGridForm";
        this.Move += new EventHandler(this.StatusGridForm_Move);
        this.panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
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

    private void StatusGridForm_Move(object sender, EventArgs e)
    {
        if (MainForm.IsEncrypted && this.showPending)
        {
            return;
        }
        this.showPending = false;
        RefreshState state = new RefreshState();
        state.Owner = this;
        state.ForceReload = this.WindowState == FormWindowState.Maximized;
        new Thread(new ThreadStart(state.RunRefresh)).Start();
    }

    /// <summary>Runs off the UI thread: waits for the move to settle, then shows the grids.</summary>
    private void ReloadStatus(bool forceReload)
    {
        Thread.Sleep(200);
        this.showPending = forceReload;
        try
        {
            this.splitContainer1.Invoke(new MethodInvoker(this.ShowGrids));
        }
        catch
        {
        }
    }

    private void ShowGrids()
    {
        this.splitContainer1.Visible = true;
    }
}
