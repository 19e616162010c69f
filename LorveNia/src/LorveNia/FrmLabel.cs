namespace LorveNia
{
    /// <summary>
    /// The label screen BarLabelClick opens. Only FrmMain opens it; it is a plain window.
    /// </summary>
    public class FrmLabel : MDIForm
    {
    }
}
