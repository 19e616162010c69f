using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The fields and controls of RecordGridForm that RecordGridForm.cs uses: a tab control whose first
/// page holds the selector comboBox1 and the
/// records grid (recordsGridView, bound to recordsView), the streams, formatter and connection it disposes. Plain layout.
/// </summary>
public partial class RecordGridForm
{
    private TabControl tabControl;
    private ComboBox comboBox1;
    private GridControl grid;
    private GridView recordsGridView;
    private DataView recordsView = new DataView(new DataTable());
    private bool isSelectingCombo;
    private System.IO.MemoryStream dyfw = new System.IO.MemoryStream(), dyfx = new System.IO.MemoryStream(),
        dyfy = new System.IO.MemoryStream(), dyfz = new System.IO.MemoryStream(), dyga = new System.IO.MemoryStream(),
        dygb = new System.IO.MemoryStream();
    private AmountFormatter amountFormatter = new AmountFormatter();
    private System.Data.Odbc.OdbcConnection odbcConnection = new System.Data.Odbc.OdbcConnection();
    private System.ComponentModel.IContainer components;

    public RecordGridForm()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        tabControl = new TabControl();
        TabPage page = new TabPage();
        comboBox1 = new ComboBox();
        grid = new GridControl();
        recordsGridView = new GridView(grid);
        SuspendLayout();
        comboBox1.Dock = DockStyle.Top;
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        grid.Dock = DockStyle.Fill;
        grid.MainView = recordsGridView;
        grid.DataSource = recordsView;
        grid.DoubleClick += OnGridDoubleClick;
        page.Controls.Add(grid);
        page.Controls.Add(comboBox1);
        tabControl.Dock = DockStyle.Fill;
        tabControl.TabPages.Add(page);
        Controls.Add(tabControl);
        ClientSize = new System.Drawing.Size(800, 500);
        ResumeLayout(false);
    }
}
