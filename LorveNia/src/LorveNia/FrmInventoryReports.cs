namespace LorveNia
{
    /// <summary>
    /// The inventory reports screen bbiInventoryReports_ItemClick opens (FrmInventoryReportsM is another class, opened by bbiInventoryReportsM_ItemClick). Only FrmMain opens it, and it has no content of its own: a plain window.
    /// </summary>
    public class FrmInventoryReports : MDIForm
    {
    }
}
