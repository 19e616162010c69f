// Handlers of FrmMain.8.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; they go back to it as their screens come in.
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using SpreadsheetGear;
using LorveNia;
using ICSharpCode.SharpZipLib.Zip;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire8Screens()
		{
			this.ixt.ItemClick += new ItemClickEventHandler(this.barButtonItemYearEnd_ItemClick);
		}

        /// <summary>
        /// The year-end update runs only when UserLogedIn() returns false. Otherwise the click does
        /// nothing and gives no message.
        /// </summary>
        private void barButtonItemYearEnd_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool pil = UserLogedIn();
            if (!pil)
            {
                pToolBar = LorveNiaEnum.TableMovementText.Delete;
                Cursor.Current = Cursors.WaitCursor;
                // This form is a plain Form, not an MDIForm, so it gets no tab, is not added to
                // childCount, and never receives TabCtrl or TabPag.
                Form frm = new FrmAccUpdateYearEndAC();
                frm.MdiParent = this;
                // The menu item is disabled only when the form actually opens. A click that is
                // refused leaves it enabled.
                this.ixt.Enabled = false;
                frm.Text = this.ixt.Caption;
                frm.Show();
            }
        }
    }
}
