/*
 * Opens the purchase, sales, help, video and about windows from the DevExpress bar menu of the
 * main MDI form, and keeps the tab strip in step with the child windows. Most menu handlers follow
 * one path: stop if ConnectionExists fails, disable their own button, reset pToolBar, show a wait
 * cursor, build the child form, link it to a new page in tabControl1 through TabCtrl and TabPag,
 * raise childCount, select the page and show the form. Some handlers set the shared piFormNo field
 * so that one form class serves several menu entries. tabControl1_MouseDown and tabControl1_Click
 * share bTabClicked and use the TabPag links to bring a child forward when its tab is chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;
namespace LorveNia
{
	public partial class FrmMain :Form
	{
		/// <summary>
		/// Opens FrmPurchaseCC in its own tab. Most handlers below repeat these steps line for
		/// line, so a change to how child windows are hosted must be made in each of them.
		/// </summary>
		private void barButtonPurchaseCC_ItemClick(object sender,DevExpress.XtraBars.ItemClickEventArgs  e)
		{
			// When ConnectionExists returns false, nothing is opened and the button stays enabled.
			if (!ConnectionExists())
			{
				return;
			}
			// The button is disabled before the form is built, so it cannot open a second copy;
			// nothing in this file enables it again.
			this.barButtonPurchaseCC.Enabled = false;
			
			// The shared pToolBar value is reset to Clear before each new child window is created.
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			// The wait cursor covers the time the child form's constructor takes.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseCC();
			frm.MdiParent = this;
			// The window title is copied from the menu caption, so renaming the bar item renames
			// both the window and its tab.
			frm.Text = this.barButtonPurchaseCC.Caption;
			// TabCtrl and TabPag link the child to the tab strip and to its own page;
			// tabControl1_Click finds the window for a tab by comparing TabPag with SelectedTab.
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			// childCount goes up by one for each window opened this way.
			childCount++;
			
			// The new page is selected before the form is shown, so the tab strip already points
			// at the window that comes to the front.
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		/// <summary>
		/// Same steps as the FrmPurchaseCC handler, opening FrmPurchaseReportsM.
		/// </summary>
		private void barButtonPurchaseReportsM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs  e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseReportsM.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseReportsM();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseReportsM.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		/// <summary>
		/// Same steps, opening FrmPurchaseReports.
		/// </summary>
		private void barButtonPurchaseReports_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs  e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseReports.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseReports();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseReports.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		
		/// <summary>
		/// Opens FrmPurchaseCSHis in the same way.
		/// </summary>
		private void barButtonPurchaseCSHis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseCSHis.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseCSHis();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseCSHis.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
		/// <summary>
		/// Opens FrmPurchaseRTCSC in the same way.
		/// </summary>
		private void barButtonPurchaseRTCSC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseRTCSC.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseRTCSC();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseRTCSC.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
		/// <summary>
		/// Opens pszHelpFile with the shell's default handler. Any exception from that call, such
		/// as one for a missing file, falls back to opening a fixed web page.
		/// </summary>
		private void barButtonHelpContent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
                try 
                {
                    Process.Start(pszHelpFile);
                }
                catch
                {
                    // An exception from this second call is not caught and leaves the click
                    // handler.
                    Process.Start("http://www.vendor.example/laKnowledge.php");
                }
		}
		/// <summary>
		/// The ire flag picks FrmAbout or LocalizedAboutForm. Either one is shown modally, so the
		/// main window waits until it closes.
		/// </summary>
		private void barButtonHelpAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Form frm;
			if (ire)
			{
				frm = new FrmAbout();
			}
			else
			{
				frm = new LocalizedAboutForm();
			}
			frm.ShowDialog();
		}
		private void barButtonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Closing is left to Exit.
			Exit();
		}
		

		/// <summary>
		/// Opens FrmSalesInvoiceExtendDate with piFormNo 2. Here the button is disabled only after
		/// the form is constructed and parented, so an exception in the constructor leaves it
		/// enabled.
		/// </summary>
		private void barButtonSOExtendOD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}

			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// piFormNo is assigned before the constructor runs, so any read of it while the form
			// is built sees 2.
			piFormNo = 2;
			MDIForm frm = new FrmSalesInvoiceExtendDate();
			frm.MdiParent = this;
			this.barButtonSOExtendOD.Enabled = false;
			frm.Text = this.barButtonSOExtendOD.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;

			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}

		/// <summary>
		/// Opens FrmVideo without the connection check or the wait cursor, and without disabling
		/// its button, so each click adds another video window and tab.
		/// </summary>
		private void barButtonViedo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			pToolBar = LorveNiaEnum.TableMovementText.Clear;

			MDIForm frm = new FrmVideo();
			frm.MdiParent = this;
			frm.Text = this.barButtonViedo.Caption;
			frm.TabCtrl = tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent = tabControl1;
			oTabPag.Text = frm.Text;
			oTabPag.Show();
			frm.TabPag = oTabPag;
			childCount++;

			tabControl1.SelectedTab = oTabPag;
			frm.Show();

		}
		/// <summary>
		/// Returns true when the active MDI child has a non-empty title, after warning the user
		/// with the GetWord text of a fixed message under the psTitle caption. Otherwise it returns
		/// false.
		/// </summary>
		private bool OpenNewChildForm()
		{
			string pszChildTitle=string.Empty;
			try
			{
				
				// With no active child, ActiveMdiChild is null and reading Text throws. The catch
				// turns that into false, meaning no window is open.
				pszChildTitle=ActiveMdiChild.Text;
			}
			catch
			{
				return false;
			}
			// A child with an empty title counts as no window, so no warning is shown.
			if (pszChildTitle!=string.Empty)
			{
				MessageBox.Show(GetWord("请关闭当前窗口以后再打开新的窗口！"), psTitle, MessageBoxButtons.OK,MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);				
				return true;
			}
			else
            {
                return false;
            }
		}
		
		/// <summary>
		/// Brings forward the child window whose TabPag is the selected tab.
		/// </summary>
		private void tabControl1_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				// Each child is cast to MDIForm. A child of another type, or one whose TabPag is
				// null, throws, and the empty catch ends the loop quietly, so later children are
				// not checked.
				foreach (MDIForm frm in base.MdiChildren )
				{
					// bTabClicked is set only in MouseDown and is never cleared here. Until the first
					// mouse press on the tabs, a click selects no window. After that, every click
					// does.
					if (bTabClicked)
					{
						if (frm.TabPag.Equals(tabControl1.SelectedTab))
						{
							// Select activates the matching child. If several children shared one
							// page, each would be selected in turn and the last one would stay
							// active.
							frm.Select();
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Records that the tab strip has been pressed; tabControl1_Click checks this flag before
		/// it selects any window.
		/// </summary>
		private void tabControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.bTabClicked=true;
		}
		/// <summary>
		/// Opens FrmPurchaseOrderHis. The button is disabled after the form is parented rather than
		/// before it is built.
		/// </summary>
		private void barButtonPurchaseOrderHis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs  e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseOrderHis();
			frm.MdiParent = this;
			this.barButtonPurchaseOrderHis.Enabled = false;
			frm.Text = this.barButtonPurchaseOrderHis.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}	
		/// <summary>
		/// Opens FrmPurchaseAdj, disabling the button after the wait cursor is set but before the
		/// form is constructed.
		/// </summary>
		private void barButtonPurchaseAdj_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
                if (!ConnectionExists())
                {
                        return;
                }
                
                pToolBar = LorveNiaEnum.TableMovementText.Clear;
                
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.barButtonPurchaseAdj.Enabled = false;
                MDIForm frm = new FrmPurchaseAdj();
                frm.MdiParent = this;
                frm.Text = this.barButtonPurchaseAdj.Caption  ;
                frm.TabCtrl=tabControl1;
                TabPage oTabPag = new TabPage();
                oTabPag.Parent=tabControl1;
                oTabPag.Text=frm.Text;
                oTabPag.Show();
                frm.TabPag=oTabPag;
                childCount++;
                tabControl1.SelectedTab=oTabPag;
                frm.Show();
                
        }
		/// <summary>
		/// The three FrmPurchaseCan handlers differ only in their button and in piFormNo, which is
		/// 1, 2 or 3. The value is set before the constructor, so the form sees the matching number
		/// if it reads piFormNo while it is built.
		/// </summary>
		private void barButtonPurchaseCAN_ItemClick( object sender,DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseCAN.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			piFormNo = 1;//Note the forms have the same name!
			MDIForm frm = new FrmPurchaseCan();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseCAN.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			// Setting Parent adds the page to tabControl1. Its caption copies the form title, so the tab
			// and the window show the same text.
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;

			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
		/// <summary>
		/// Second FrmPurchaseCan entry, with piFormNo 2 and this button's caption as the title.
		/// </summary>
		private void barButtonPurchaseCAN2_ItemClick( object sender,DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseCAN2.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			piFormNo = 2;
			MDIForm frm = new FrmPurchaseCan();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseCAN2.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;

			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
		/// <summary>
		/// Third FrmPurchaseCan entry, with piFormNo 3.
		/// </summary>
		private void barButtonPurchaseCAN3_ItemClick( object sender,DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseCAN3.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			
			piFormNo = 3;
			MDIForm frm = new FrmPurchaseCan();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseCAN3.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;

			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
		/// <summary>
		/// Opens FrmPurchaseDCNote. Its title comes from GetWord of a fixed string rather than from
		/// the button caption, so renaming the menu item does not change the window or tab text.
		/// </summary>
		private void barButtonPurchaseDC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseDCNote();
			frm.MdiParent = this;
			this.barButtonPurchaseDC.Enabled = false;
			frm.Text = GetWord("采购退货单");
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		/// <summary>
		/// Opens FrmPurchaseOrderOS with the standard steps and leaves piFormNo as it is.
		/// </summary>
		private void barButtonPurchaseOS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseOS.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseOrderOS();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseOS.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
		/// <summary>
		/// Opens FrmSalesInvoiceC. Here piFormNo is set to 1 after the form is constructed but
		/// before Show, unlike the handlers that set it first.
		/// </summary>
		private void barButtonSalesInvoiceC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonSalesInvoiceC.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmSalesInvoiceC();
			frm.MdiParent = this;
			piFormNo = 1;
			frm.Text = this.barButtonSalesInvoiceC.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		/// <summary>
		/// FrmSalesInvoice serves three menu entries: this one sets piFormNo to 1,
		/// barButtonSalesClosed sets 2 and barButtonSalesInvoice3 sets 3.
		/// </summary>
		private void barButtonSalesInvoice_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonSalesInvoice.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 1;
			MDIForm frm = new FrmSalesInvoice();
			frm.MdiParent = this;
			frm.Text = this.barButtonSalesInvoice.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		/// <summary>
		/// Opens the same FrmSalesInvoice with piFormNo 2, titled with this button's caption.
		/// </summary>
		private void barButtonSalesClosed_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonSalesClosed.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 2;
			MDIForm frm = new FrmSalesInvoice();
			frm.MdiParent = this;
			frm.Text = this.barButtonSalesClosed.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}
		/// <summary>
		/// Opens FrmSalesInvoice with piFormNo 3.
		/// </summary>
		private void barButtonSalesInvoice3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonSalesInvoice3.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 3;
			MDIForm frm = new FrmSalesInvoice();
			frm.MdiParent = this;
			frm.Text = this.barButtonSalesInvoice3.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
			
		}

		/// <summary>
		/// Opens FrmPurchaseOrderRG1 with piFormNo 3, set before construction.
		/// </summary>
		private void barButtonPurchaseRG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseRG.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 3;
			MDIForm frm = new FrmPurchaseOrderRG1();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseRG.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}

		/// <summary>
		/// Opens FrmPurchaseRT with piFormNo 2, set before construction.
		/// </summary>
		private void barButtonPurchaseRT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseRT.Enabled = false;
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			piFormNo = 2;
			MDIForm frm = new FrmPurchaseRT();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseRT.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}

		/// <summary>
		/// Opens FrmPurchaseRTCS without setting piFormNo. The shared field keeps whatever value
		/// the last handler left, for example 3 after barButtonPurchaseRG.
		/// </summary>
		private void barButtonPurchaseRTCS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (!ConnectionExists())
			{
				return;
			}
			this.barButtonPurchaseRTCS.Enabled = false;
			
			pToolBar = LorveNiaEnum.TableMovementText.Clear;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			MDIForm frm = new FrmPurchaseRTCS();
			frm.MdiParent = this;
			frm.Text = this.barButtonPurchaseRTCS.Caption;
			frm.TabCtrl=tabControl1;
			TabPage oTabPag = new TabPage();
			oTabPag.Parent=tabControl1;
			oTabPag.Text=frm.Text;
			oTabPag.Show();
			frm.TabPag=oTabPag;
			childCount++;
			tabControl1.SelectedTab=oTabPag;
			frm.Show();
		}
	}
}
