using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The menu message box ShowMessageMenu shows while pbIsMessageBoxMenu is set. Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmMessageBoxMenu : Form
    {
    }
}
