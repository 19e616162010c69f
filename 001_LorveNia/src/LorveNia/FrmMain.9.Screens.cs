// Handlers of FrmMain.9.cs that open screens which do not compile yet, apart from that piece so that it
// comes in without them; this piece comes in with those screens and wires its own handlers.
using System;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using DataGridNetPlus;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using System.IO; 

namespace LorveNia
{
    public partial class FrmMain
    {
		partial void Wire9Screens()
		{
			this.ixy.ItemClick += new ItemClickEventHandler(this.rBBComIQ_ItemClick);
		}

        private void rBBComIQ_ItemClick(object vsSender, DevExpress.XtraBars.ItemClickEventArgs vaEvent)
        {
            pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
            Cursor.Current = Cursors.WaitCursor;

            MDIForm MdiForm;
            MdiForm = new FrmPeriodBFPurchase();
            MdiForm.MdiParent = this;
            ixy.Enabled = false;
            MdiForm.Text = GetWord("IDS_494969");
            // The child is linked to a new tab in irx and keeps a reference to it. childCount is
            // raised for each tab added this way.
            MdiForm.TabCtrl = irx;
            TabPage tbPage = new TabPage();
            tbPage.Parent = irx;
            tbPage.Text = MdiForm.Text;
            tbPage.Show();
            MdiForm.TabPag = tbPage;
            childCount++;
            irx.SelectedTab = tbPage;
            MdiForm.Show();
        }
    }
}
