using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// The fields and controls of RecordGridForm that RecordGridForm.cs uses and no piece declares (its designer
/// piece is not in the first commit): a tab control whose first page holds the selector comboBox1 and the
/// records grid (dyab, bound to dxze), the streams, formatter and connection it disposes. Plain layout.
/// </summary>
public partial class RecordGridForm
{
    private TabControl dxyp;
    private ComboBox comboBox1;
    private GridControl grid;
    private GridView dyab;
    private DataView dxze = new DataView(new DataTable());
    private bool dyfv;
    private System.IO.MemoryStream dyfw = new System.IO.MemoryStream(), dyfx = new System.IO.MemoryStream(),
        dyfy = new System.IO.MemoryStream(), dyfz = new System.IO.MemoryStream(), dyga = new System.IO.MemoryStream(),
        dygb = new System.IO.MemoryStream();
    private AmountFormatter dxuw = new AmountFormatter();
    private System.Data.Odbc.OdbcConnection dxuy = new System.Data.Odbc.OdbcConnection();
    private System.ComponentModel.IContainer dyfe;

    public RecordGridForm()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        dxyp = new TabControl();
        TabPage page = new TabPage();
        comboBox1 = new ComboBox();
        grid = new GridControl();
        dyab = new GridView(grid);
        SuspendLayout();
        comboBox1.Dock = DockStyle.Top;
        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        grid.Dock = DockStyle.Fill;
        grid.MainView = dyab;
        grid.DataSource = dxze;
        grid.DoubleClick += OnGridDoubleClick;
        page.Controls.Add(grid);
        page.Controls.Add(comboBox1);
        dxyp.Dock = DockStyle.Fill;
        dxyp.TabPages.Add(page);
        Controls.Add(dxyp);
        ClientSize = new System.Drawing.Size(800, 500);
        ResumeLayout(false);
    }
}
