namespace LorveNia
{
    /// <summary>
    /// A repair screen its FrmMain handler opens. Only FrmMain opens it; it is an empty window with no controls.
    /// </summary>
    public class FrmRepairRC : MDIForm
    {
    }
}
