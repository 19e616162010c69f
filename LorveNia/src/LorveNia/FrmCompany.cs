namespace LorveNia
{
    /// <summary>
    /// The company screen BarCompanyClick opens. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmCompany : MDIForm
    {
    }
}
