using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The about box barButtonHelpAbout_ItemClick shows in the ire mode. Only FrmMain opens it; it is a plain window.
    /// </summary>
    public class FrmAbout : Form
    {
    }
}
