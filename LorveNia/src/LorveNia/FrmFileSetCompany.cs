namespace LorveNia
{
    /// <summary>
    /// The company settings screen its FrmMain handler opens. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmFileSetCompany : MDIForm
    {
    }
}
