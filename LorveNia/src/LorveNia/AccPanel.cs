using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>The panel that the screens lay their entry fields on.</summary>
    public class AccPanel : Panel
    {
    }
}
