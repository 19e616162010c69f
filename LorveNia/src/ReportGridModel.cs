using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LorveNia;

/// <summary>
/// The drill-down list that BalanceReportForm shows in a Popup under a pivot cell: a grid (gridControl)
/// whose view shows the rows behind the cell, with a name column (nameColumn) and an amount column (amountColumn)
/// that the screen captions and formats.
/// </summary>
public class ReportGridModel : UserControl
{
    public GridControl gridControl = new GridControl();
    public GridView gridView = new GridView();
    public GridColumn nameColumn = new GridColumn(), amountColumn = new GridColumn();

    public ReportGridModel()
    {
        gridControl.Dock = DockStyle.Fill;
        gridControl.MainView = gridView;
        gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
        gridView.GridControl = gridControl;
        gridView.Columns.AddRange(new GridColumn[] { nameColumn, amountColumn });
        nameColumn.Visible = amountColumn.Visible = true;
        gridView.OptionsBehavior.Editable = false;
        gridView.OptionsView.ShowGroupPanel = false;
        gridView.OptionsView.ShowFooter = true;
        BorderStyle = BorderStyle.FixedSingle;
        Size = new Size(500, 250);
        MinimumSize = Size;
        Controls.Add(gridControl);
    }

    protected override void WndProc(ref Message m)
    {
        // Resize messages go to the hosting Popup first.
        Popup popup = Parent as Popup;
        if (popup == null || !popup.ProcessResizing(ref m))
        {
            base.WndProc(ref m);
        }
    }
}
