using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The Internet version of the database chooser NewCompany_ItemClick opens when pbInternet is set (FrmFileSelectDB is the local one). Only FrmMain opens it; it is an empty window with no controls.
    /// </summary>
    public class FrmFileSelectDBIn : Form
    {
    }
}
