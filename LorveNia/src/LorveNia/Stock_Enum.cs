namespace LorveNia
{
    /// <summary>Kinds of stock documents; a kind's name is the key of its document numbers.</summary>
    public class Stock_Enum
    {
        public enum PurchaseOrderForm
        {
            PURCHASE_ORDER_R
        }
    }
}
