using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    /// <summary>
    /// The grid view that a RepositoryItemCustomGridLookUpEdit or a CustomGridLookUpEdit drops down.
    /// SearchText holds what the user last typed into the editor (a code or barcode that may match
    /// no row), which the screens look up themselves.
    /// </summary>
    public class CustomGridView : GridView
    {
        public string SearchText { get; set; }
    }
}
