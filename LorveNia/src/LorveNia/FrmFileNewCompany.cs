using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The new-company window NewCompany_ItemClick opens for an Access file (piDatabase 1). Only FrmMain opens it; it is an empty window with no controls.
    /// </summary>
    public class FrmFileNewCompany : Form
    {
    }
}
