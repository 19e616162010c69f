namespace LorveNia
{
    /// <summary>
    /// The inventory reports screen jgu opens (FrmInventoryReportsM is another class, opened by jgt). Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmInventoryReports : MDIForm
    {
    }
}
