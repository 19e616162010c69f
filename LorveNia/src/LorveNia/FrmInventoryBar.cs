namespace LorveNia
{
    /// <summary>
    /// An inventory screen its FrmMain handler opens (FrmInventoryBarcode is another class, opened by bbiInventoryBarcode_ItemClick). Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmInventoryBar : MDIForm
    {
    }
}
