using DevExpress.XtraGrid.Views.Grid;

public partial class MainForm
{
    /// <summary>
    /// Fills the company header of a stock report before it is printed, as ChildPage05 does.
    /// </summary>
    public static void PrepareReport(StockReport report)
    {
        PopulateStatementAddress(report);
    }

    /// <summary>
    /// Puts the focus back on the row and column a grid had before its data was saved and reloaded.
    /// </summary>
    public static void RestoreGridFocus(GridView view, string fieldName, int focusedRowHandle)
    {
        view.FocusedRowHandle = focusedRowHandle;
        view.FocusedColumn = view.Columns[fieldName];
    }
}
