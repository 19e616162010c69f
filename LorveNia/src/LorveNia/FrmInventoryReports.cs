namespace LorveNia
{
    /// <summary>
    /// The inventory reports screen bbiInventoryReports_ItemClick opens (FrmInventoryReportsM is another class, opened by bbiInventoryReportsM_ItemClick). Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmInventoryReports : MDIForm
    {
    }
}
