namespace LorveNia
{
    /// <summary>
    /// The POS price screen bbiInventoryPricePOS1_ItemClick opens as variant 1. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmInventoryPricePOS1 : MDIForm
    {
    }
}
