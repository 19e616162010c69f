using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The about box barButtonHelpAbout_ItemClick shows in the ire mode. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmAbout : Form
    {
    }
}
