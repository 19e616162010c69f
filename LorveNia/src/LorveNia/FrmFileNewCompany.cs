using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The new-company window NewCompany_ItemClick opens for an Access file (piDatabase 1). Only FrmMain opens it, and its content is in no file: a plain window.
    /// </summary>
    public class FrmFileNewCompany : Form
    {
    }
}
