namespace LorveNia
{
    /// <summary>
    /// The label screen BarLabelClick opens. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmLabel : MDIForm
    {
    }
}
