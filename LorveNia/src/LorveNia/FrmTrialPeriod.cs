using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// The trial-period notice jbz shows in the ire mode, after MRegistration's trial checks passed.
    /// Its content is in no file: a plain dialog.
    /// </summary>
    public class FrmTrialPeriod : Form
    {
    }
}
