// Handlers of FrmMain.10.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire10Screens()
		{
		}
    }
}
