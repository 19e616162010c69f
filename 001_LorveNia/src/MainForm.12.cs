using System.Windows.Forms;
using System.Xml.Serialization;
using AxShockwaveFlashObjects;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

public partial class MainForm : Form
	{
  #region Nội dung sự kiện
		/// <summary>
		/// Opens ChildPage01 as an MDI child inside its own tab of MainTabs. The other handlers
		/// below follow the same steps. They differ only in the form type, the menu entry they
		/// disable, the title source and whether they set LastViewKind.
		/// </summary>
		private void OpenChildTab01(object sender, ItemClickEventArgs e)
		{
			// The network check comes before any state change. When it fails, the button,
			// BusyMode, cursor, tab count and tabs are left untouched.
			if (!CheckNetwork())
			{
				return;
			}
			// The entry is disabled before the form is constructed. If the constructor throws, the
			// entry stays disabled and no tab is added.
			this.childPage01Button.Enabled = false;
			// BusyMode is set to Loading here, but nothing in this handler resets it. The opened
			// form or other code has to move it out of Loading.
			BusyMode = MenuCommands.ViewMode2.Loading;
			// Cursor.Current only holds until Windows Forms next processes messages. The wait
			// cursor therefore covers the synchronous work up to and including Show, and then
			// reverts by itself.
			Cursor.Current = Cursors.WaitCursor;
			// The form is held as BaseForm so that OwnerTabs and OwnerTabPage can be set the same
			// way for every module.
			BaseForm ayf = new ChildPage01();
			// Setting MdiParent before Show makes the form open inside this window instead of as a
			// separate top-level window.
			ayf.MdiParent = this;
			// The tab title is taken from the form text, so the window and its tab always carry
			// the same caption.
			ayf.Text = this.childPage01Button.Caption;
			// OwnerTabs and OwnerTabPage give the child the tab control and the page that host it.
			// Both are assigned before Show, so the form can reach its page as soon as it becomes
			// visible.
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			// Assigning Parent adds the page to MainTabs. A new page is created on every call, one
			// per opened form.
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			// The count only goes up here. Every path that closes a child tab must lower it to
			// keep it equal to the number of open module tabs.
			this.OpenTabCount++;
			// The new page is selected before the form is shown, so the form appears with its own
			// tab already active.
			this.MainTabs.SelectedTab = tabPage;
			// Show is the last step, so every property the form may read is already set when it
			// becomes visible.
			ayf.Show();
		}
		private void OpenChildTab02(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			// Here the entry is disabled only after the form is constructed. If ChildPage02 throws
			// in its constructor, the entry stays enabled.
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// LastViewKind is written before the form is created, so anything that reads it while
			// the form is being built sees 1. Handlers that do not assign it leave the previous
			// value in place.
			LastViewKind = 1;
			BaseForm ayf = new ChildPage02();
			ayf.MdiParent = this;
			this.childPage02Button.Enabled = false;
			ayf.Text = this.childPage02Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab03(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage03Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// Same as the other variants, LastViewKind is set to 1 ahead of construction so this
			// module starts in that view.
			LastViewKind = 1;
			BaseForm ayf = new ChildPage03();
			ayf.MdiParent = this;
			ayf.Text = this.childPage03Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab04(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			// The balance report entry is disabled so it cannot be clicked again while this
			// instance is open.
			this.balanceReportButton.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new BalanceReportForm();
			ayf.MdiParent = this;
			ayf.Text = this.balanceReportButton.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab05(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage05Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage05();
			ayf.MdiParent = this;
			ayf.Text = this.childPage05Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab06(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			// The ledger allocation entry is disabled so a second allocator tab cannot be opened
			// at the same time.
			this.ledgerAllocatorButton.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new LedgerAllocator();
			ayf.MdiParent = this;
			ayf.Text = this.ledgerAllocatorButton.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab07(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage07Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage07();
			ayf.MdiParent = this;
			ayf.Text = this.childPage07Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab08(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.inventory2Kind1Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// InventoryForm2 is shared by two menu entries. LastViewKind, 1 here and 2 in the next
			// handler, is the only value that tells the two openings apart.
			LastViewKind = 1;
			BaseForm ayf = new InventoryForm2();
			ayf.MdiParent = this;
			ayf.Text = this.inventory2Kind1Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab09(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.inventory2Kind2Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// This is the second entry for InventoryForm2. The value 2 must be set before the
			// constructor runs, and each entry disables only its own button.
			LastViewKind = 2;
			BaseForm ayf = new InventoryForm2();
			ayf.MdiParent = this;
			ayf.Text = this.inventory2Kind2Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab10(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage08Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage08();
			ayf.MdiParent = this;
			ayf.Text = this.childPage08Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab11(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage09Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage09();
			ayf.MdiParent = this;
			ayf.Text = this.childPage09Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab12(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage10Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage10();
			ayf.MdiParent = this;
			ayf.Text = this.childPage10Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab13(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage11Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage11();
			ayf.MdiParent = this;
			ayf.Text = this.childPage11Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab14(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage12Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage12();
			ayf.MdiParent = this;
			ayf.Text = this.childPage12Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab15(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			// This handler does not disable any menu entry before opening ChildPage13.
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage13();
			ayf.MdiParent = this;
			ayf.Text = this.childPage13Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab16(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage14Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage14();
			ayf.MdiParent = this;
			ayf.Text = this.childPage14Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab17(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage15Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage15();
			ayf.MdiParent = this;
			ayf.Text = this.childPage15Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab18(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.inventoryButton.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// The plain inventory module also sets LastViewKind to 1 before construction, the same
			// as the Kind1 entries.
			LastViewKind = 1;
			BaseForm ayf = new InventoryForm();
			ayf.MdiParent = this;
			ayf.Text = this.inventoryButton.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab19(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage17Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage17();
			ayf.MdiParent = this;
			ayf.Text = this.childPage17Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab20(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage18Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage18();
			ayf.MdiParent = this;
			ayf.Text = this.childPage18Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab21(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage19();
			ayf.MdiParent = this;
			// The entry is disabled after MdiParent is set, so a failure while constructing
			// ChildPage19 leaves it enabled.
			this.childPage19Button.Enabled = false;
			ayf.Text = this.childPage19Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab22(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage20();
			ayf.MdiParent = this;
			this.childPage20Button.Enabled = false;
			ayf.Text = this.childPage20Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab23(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage21Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage21();
			ayf.MdiParent = this;
			ayf.Text = this.childPage21Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab24(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage22();
			ayf.MdiParent = this;
			this.childPage22Button.Enabled = false;
			ayf.Text = this.childPage22Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab25(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// The first InventoryForm3 entry uses view kind 1. The handler for the second entry
			// passes 2 to the same form type.
			LastViewKind = 1;
			BaseForm ayf = new InventoryForm3();
			ayf.MdiParent = this;
			this.inventory3Kind1Button.Enabled = false;
			ayf.Text = this.inventory3Kind1Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab26(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// ChildPage24 is opened from two entries. This one passes view kind 1 and disables
			// only childPage24Kind1Button.
			LastViewKind = 1;
			BaseForm ayf = new ChildPage24();
			ayf.MdiParent = this;
			this.childPage24Kind1Button.Enabled = false;
			ayf.Text = this.childPage24Kind1Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab27(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// The second InventoryForm3 entry uses view kind 2. It must be assigned before the
			// form is constructed.
			LastViewKind = 2;
			BaseForm ayf = new InventoryForm3();
			ayf.MdiParent = this;
			this.inventory3Kind2Button.Enabled = false;
			// Unlike the other handlers, the title comes from the string table and not from the
			// button caption. The tab text copies it on the next assignment, so both stay the
			// same.
			ayf.Text = LookupString(StringTable.Lookup(1677601));
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab28(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// The second ChildPage24 entry uses view kind 2. The Kind1 button stays enabled, so
			// both views can be open at the same time.
			LastViewKind = 2;
			BaseForm ayf = new ChildPage24();
			ayf.MdiParent = this;
			this.childPage24Kind2Button.Enabled = false;
			ayf.Text = this.childPage24Kind2Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab29(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new GridEditForm();
			ayf.MdiParent = this;
			this.gridEditButton.Enabled = false;
			ayf.Text = this.gridEditButton.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab30(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage26();
			ayf.MdiParent = this;
			this.childPage26Button.Enabled = false;
			ayf.Text = this.childPage26Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab31(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage27();
			ayf.MdiParent = this;
			// ChildPage27 is reachable from two menu entries. Both are disabled so the module
			// cannot be opened twice through the other entry.
			this.childPage27AltButton.Enabled = false;
			this.childPage27Button.Enabled = false;
			// The title always comes from childPage27Button, even when the alternate entry was the
			// one clicked.
			ayf.Text = this.childPage27Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab32(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage28Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage28();
			ayf.MdiParent = this;
			ayf.Text = this.childPage28Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab33(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage29Kind1Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// ChildPage29 serves three entries, with view kinds 1, 2 and 3. Each handler sets its
			// own kind before construction and disables only its own button.
			LastViewKind = 1;
			BaseForm ayf = new ChildPage29();
			ayf.MdiParent = this;
			ayf.Text = this.childPage29Kind1Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab34(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage29Kind2Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// This is the second ChildPage29 entry, with view kind 2.
			LastViewKind = 2;
			BaseForm ayf = new ChildPage29();
			ayf.MdiParent = this;
			ayf.Text = this.childPage29Kind2Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab35(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.childPage29Kind3Button.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// This is the third ChildPage29 entry, with view kind 3. It is the only handler here
			// that uses the value 3.
			LastViewKind = 3;
			BaseForm ayf = new ChildPage29();
			ayf.MdiParent = this;
			ayf.Text = this.childPage29Kind3Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab36(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// ChildPage30 has a single entry, yet it is opened with view kind 2, not 1.
			LastViewKind = 2;
			BaseForm ayf = new ChildPage30();
			ayf.MdiParent = this;
			this.childPage30Button.Enabled = false;
			ayf.Text = this.childPage30Button.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
		private void OpenChildTab37(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new StatusGridForm();
			ayf.MdiParent = this;
			// As in the other handlers that disable late, the status grid entry stays enabled if
			// StatusGridForm fails to construct.
			this.statusGridButton.Enabled = false;
			ayf.Text = this.statusGridButton.Caption;
			ayf.OwnerTabs = this.MainTabs;
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			ayf.OwnerTabPage = tabPage;
			this.OpenTabCount++;
			this.MainTabs.SelectedTab = tabPage;
			ayf.Show();
		}
  #endregion
	}
