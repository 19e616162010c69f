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
			this.isy.ItemClick += new ItemClickEventHandler(this.rBBtBackup_ItemClick);
			this.isz.ItemClick += new ItemClickEventHandler(this.rBBRestore_ItemClick);
			this.ixy.ItemClick += new ItemClickEventHandler(this.rBBComIQ_ItemClick);
			this.jbh.ItemClick += new ItemClickEventHandler(this.rBBComInAD_ItemClick);
			this.ixo.ItemClick += new ItemClickEventHandler(this.rBBComCalcul_ItemClick);
		}

        private void rBBtBackup_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Non-short-circuit OR, so jfl() is called even when piDatabase is not 1. The screen
            // opens only when jfl() is false and piDatabase is 1.
            if (jfl() | piDatabase != 1)
            {
            }
            else
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
                Cursor.Current = Cursors.WaitCursor;

                MDIForm MdiForm;
                MdiForm = new FrmFileBackup();
                MdiForm.MdiParent = this;
                isy.Enabled = false;
                MdiForm.Text = GetWord("IDS_200");
                MdiForm.Show();
            }
        }

        private void rBBRestore_ItemClick(Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (jfl() | piDatabase != 1)
            {
            }
            else
            {
                pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
                Cursor.Current = Cursors.WaitCursor;

                MDIForm MdiForm;
                MdiForm = new FrmFileRestore();
                MdiForm.MdiParent = this;
                isz.Enabled = false;
                MdiForm.Text = GetWord("IDS_199");
                MdiForm.Show();
            }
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

        private void rBBComInAD_ItemClick(object vsSender, DevExpress.XtraBars.ItemClickEventArgs vaEvent)
        {
            pToolBar = LorveNiaEnum.TableMovementText.RecordAdd;
            Cursor.Current = Cursors.WaitCursor;

            jbh.Enabled = false;
            MDIForm MdiForm;
            MdiForm = new FrmInventoryAdjBF();
            MdiForm.MdiParent = this;
            MdiForm.Text = jbh.Caption;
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

        /// <summary>
        /// The calculator is shown without a dialog, so the item is disabled and enabled again
        /// straight away.
        /// </summary>
        private void rBBComCalcul_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form FrmMyForm = new FrmCalculator();
            ixo.Enabled = false;
            FrmMyForm.Show();
            ixo.Enabled = true;
        }
    }
}
