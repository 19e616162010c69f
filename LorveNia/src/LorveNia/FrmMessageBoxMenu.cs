using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The menu message box ShowMessageMenu shows while pbIsMessageBoxMenu is set. Only FrmMain opens it; it is a plain window.
    /// </summary>
    public class FrmMessageBoxMenu : Form
    {
    }
}
