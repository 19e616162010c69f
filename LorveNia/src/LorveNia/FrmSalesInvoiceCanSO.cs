namespace LorveNia
{
    /// <summary>
    /// The sales-order cancel screen its FrmMain handler opens (FrmSalesInvoiceCan is the invoice one). Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmSalesInvoiceCanSO : MDIForm
    {
    }
}
