namespace LorveNia
{
    /// <summary>
    /// The bank payment/receipt cancel screen the FileMenu handlers open with piFormNo 1 and 2 (FrmBankPayRecRTCan is the RT one). Only FrmMain opens it; it is an empty window with no controls.
    /// </summary>
    public class FrmBankPayRecCan : MDIForm
    {
    }
}
