// Handlers of FrmMain.14.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; this piece comes in with those screens and wires its own handlers.
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;
using DevExpress.Skins;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.Win32;

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire14Screens()
		{
			this.jbi.ItemClick += new ItemClickEventHandler(this.barAccTaxThai_ItemClick);
		}

        private void barAccTaxThai_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.Report;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm frm = new FrmAccTaxThai();
            frm.MdiParent = this;
            jbi.Enabled = false;
            frm.Text = jbi.Caption;
            frm.TabCtrl = irx;

            TabPage tabPage = new TabPage();
            tabPage.Parent = irx;
            tabPage.Text = frm.Text;
            tabPage.Show();
            frm.TabPag = tabPage;

            childCount++;
            irx.SelectedTab = tabPage;
            frm.Show();
        }
    }
}
