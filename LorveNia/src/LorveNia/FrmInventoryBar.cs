namespace LorveNia
{
    /// <summary>
    /// An inventory screen its FrmMain handler opens (FrmInventoryBarcode is another class, opened by bbiInventoryBarcode_ItemClick). Only FrmMain opens it, and it has no content of its own: a plain window.
    /// </summary>
    public class FrmInventoryBar : MDIForm
    {
    }
}
