using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The start page jbz shows after login when SystemInformation.Stock is set (th-TH-x-Etpms
    /// culture). It is a plain dialog.
    /// </summary>
    public class FrmStartPage : Form
    {
    }
}
