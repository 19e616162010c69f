namespace LorveNia
{
    /// <summary>
    /// The sales-order cancel screen FrmMain opens (FrmSalesInvoiceCan is the invoice one): a plain window.
    /// </summary>
    public class FrmSalesInvoiceCanSO : MDIForm
    {
    }
}
