namespace LorveNia
{
    /// <summary>
    /// The POS price screen bbiInventoryPricePOS1_ItemClick opens as variant 1. Only FrmMain opens it, and it has no content of its own: a plain window.
    /// </summary>
    public class FrmInventoryPricePOS1 : MDIForm
    {
    }
}
