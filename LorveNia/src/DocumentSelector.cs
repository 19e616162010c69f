using DevExpress.XtraGrid.Views.Grid;

/// <summary>The grid view that a LookupEditControl drops down to pick a document.</summary>
public class DocumentSelector : GridView
{
}
