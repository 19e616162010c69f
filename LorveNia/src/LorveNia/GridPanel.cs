using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>A panel for a grid, which the purchase order screen declares but does not use yet.</summary>
    public class GridPanel : Panel
    {
    }
}
