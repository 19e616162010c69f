namespace LorveNia
{
    /// <summary>
    /// The company settings screen its FrmMain handler opens. Only FrmMain opens it; it is an empty window with no controls.
    /// </summary>
    public class FrmFileSetCompany : MDIForm
    {
    }
}
