// Handlers of the defaults menu that open its screens (the one that opens FrmCustomer is in
// FrmMain.DefaultsMenu.Customer.cs); this piece wires its own handlers.
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using LorveNia;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Microsoft.Win32;

namespace LorveNia
{
    public partial class FrmMain
    {
		/// <summary>
		/// Subscribes the eight opening handlers below to their bar items. Calling this twice would
		/// subscribe each handler twice, and one click would then open two tabs.
		/// </summary>
		partial void WireDefaultsMenuScreens()
		{
			this.barEmployee.ItemClick += new ItemClickEventHandler(this.BarEmployeeClick);
			this.barCustomerDef.ItemClick += new ItemClickEventHandler(this.BarCustomerDefClick);
			this.barTaxType.ItemClick += new ItemClickEventHandler(this.BarTaxTypeClick);
			this.barGSTRate.ItemClick += new ItemClickEventHandler(this.BarGSTRateClick);
			this.barCSTRate.ItemClick += new ItemClickEventHandler(this.BarCSTRateClick);
			this.barAuthorityRate.ItemClick += new ItemClickEventHandler(this.BarAuthorityRateClick);
			this.barZipCode.ItemClick += new ItemClickEventHandler(this.BarZipCodeClick);
			this.barMisc.ItemClick += new ItemClickEventHandler(this.BarMiscClick);
		}

		// The Show steps of FrmMain.RibbonModules.cs open a module through these names: the handlers of the same items.
		partial void OpenCustomerDef(object sender, ItemClickEventArgs e) { BarCustomerDefClick(sender, e); }
		/// <summary>
		/// These forward to the handlers unchanged, so a module opened this way sets piFormNo and
		/// disables the same bar item as a click would. For example, OpenGSTRate leaves piFormNo at
		/// 2 and barGSTRate disabled.
		/// </summary>
		partial void OpenTaxType(object sender, ItemClickEventArgs e) { BarTaxTypeClick(sender, e); }
		partial void OpenGSTRate(object sender, ItemClickEventArgs e) { BarGSTRateClick(sender, e); }
		partial void OpenCSTRate(object sender, ItemClickEventArgs e) { BarCSTRateClick(sender, e); }

        /// <summary>
        /// Opens FrmEmployee as an MDI child in a new tab, in the steps every opener here repeats:
        /// set pToolBar, construct the form, set Text, TabCtrl and MdiParent, create and attach the
        /// TabPage, count the child, select the tab, disable the item, then Show. The caption comes
        /// from GetWord("Employee"), not from the bar item's Caption as in the other handlers.
        /// </summary>
        private void BarEmployeeClick(object sender, ItemClickEventArgs e)
        {
            // pToolBar is static and is set here before the form is constructed, so anything the
            // constructor reads from it sees First. BarCustomerClick sets Clear only after
            // construction.
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmEmployee(); 
            
            fr.Text = GetWord("Employee");
            fr.TabCtrl = tabControl1;
            // Setting MdiParent needs FrmMain to be an MDI container, and WinForms throws
            // ArgumentException otherwise.
            fr.MdiParent = this;
            TabPage p = new TabPage();
            // Assigning Parent is the step that adds the page to tabControl1. Without it the page
            // would never appear among the control's tabs.
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            // childCount is the shared static count in FrmMain.Fields.cs, and each opener in this
            // file adds one to it.
            childCount += 1;
            this.tabControl1.SelectedTab = p;
            // Nothing in this code turns the item back on, so a second click cannot open a second
            // employee tab.
            this.barEmployee.Enabled = false;
            fr.Show();
        }

        /// <summary>
        /// Opens the customer definition screen in a new tab. Its caption comes from barCustomerDef, and barCustomerDef
        /// is disabled before Show.
        /// </summary>
        private void BarCustomerDefClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmCustomerDef(); 
            
            fr.Text = this.barCustomerDef.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;
            this.barCustomerDef.Enabled = false;
            fr.Show();
        }

        private void BarTaxTypeClick(object sender, ItemClickEventArgs e)
        {
            // FrmTaxRates serves four menu items, and piFormNo, set before the constructor runs,
            // tells which one: 1 here, 2 for GST, 3 for CST and 4 for authority rates. It is a
            // single static field, so it holds the value of whichever of these handlers ran last.
            piFormNo = 1;
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmTaxRates();
            // In the tax-rate handlers the item is disabled before its Caption is copied and
            // before the tab exists. Disabling the item does not change its Caption.
            this.barTaxType.Enabled = false;
            fr.Text = this.barTaxType.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;

            fr.Show();
        }

        private void BarGSTRateClick(object sender, ItemClickEventArgs e)
        {
            piFormNo = 2;
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmTaxRates();
            this.barGSTRate.Enabled = false;
            fr.Text = this.barGSTRate.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;

            fr.Show();
        }

        private void BarCSTRateClick(object sender, ItemClickEventArgs e)
        {
            piFormNo = 3;
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmTaxRates();
            this.barCSTRate.Enabled = false;
            fr.Text = this.barCSTRate.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;

            fr.Show();
        }

        private void BarAuthorityRateClick(object sender, ItemClickEventArgs e)
        {
            piFormNo = 4;
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmTaxRates();
            this.barAuthorityRate.Enabled = false;
            fr.Text = this.barAuthorityRate.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;

            fr.Show();
        }

        private void BarZipCodeClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmZipCode(); 
            
            fr.Text = this.barZipCode.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show(); 	 
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;
            this.barZipCode.Enabled = false;
            fr.Show();
        }

        private void BarMiscClick(object sender, ItemClickEventArgs e)
        {
            pToolBar = LorveNiaEnum.TableMovementText.First;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            MDIForm fr = new FrmMiscellaneous();
            // Here piFormNo is set to 2 after FrmMiscellaneous is constructed, whereas the
            // tax-rate handlers set it before construction. The value 2 is also the one
            // BarGSTRateClick uses.
            piFormNo = 2;
            fr.Text = this.barMisc.Caption;
            fr.TabCtrl = tabControl1;
            fr.MdiParent = this;
            TabPage p = new TabPage();
            p.Parent = tabControl1;
            p.Text = fr.Text;
            p.Show();
            fr.TabPag = p;

            childCount += 1;
            this.tabControl1.SelectedTab = p;
            this.barMisc.Enabled = false;
            fr.Show();
        }
    }
}
