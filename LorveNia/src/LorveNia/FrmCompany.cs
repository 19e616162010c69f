namespace LorveNia
{
    /// <summary>
    /// The company screen BarCompanyClick opens. Only FrmMain opens it; it is a plain window.
    /// </summary>
    public class FrmCompany : MDIForm
    {
    }
}
