namespace LorveNia
{
    /// <summary>
    /// A repair screen its FrmMain handler opens. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmRepairCH : MDIForm
    {
    }
}
