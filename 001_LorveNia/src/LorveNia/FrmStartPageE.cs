using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The start page jbz shows after login when SystemInformation.Stock is set (other cultures). Its
    /// content is in no file: a plain dialog.
    /// </summary>
    public class FrmStartPageE : Form
    {
    }
}
