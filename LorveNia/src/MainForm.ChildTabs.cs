/*
 * Menu-click handlers on the main MDI window, each opening one child screen as an MDI child paired
 * with a new page in MainTabs. Every handler returns at once when CheckNetwork fails. Otherwise it
 * switches BusyMode to Loading, shows the wait cursor, disables a menu item in most cases and, for
 * some screens, sets LastViewKind before the child is constructed. The child gets its title and
 * its references to MainTabs and to its page; the page is counted in OpenTabCount and selected
 * before the child is shown. Some screen types have several entries that differ in the
 * LastViewKind value, the item disabled and the title source.
 */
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
		/// The steps and their order here are repeated in every handler below, so a change to the
		/// opening sequence normally has to be copied into each of them.
		/// </summary>
		private void OpenChildPage01(object sender, ItemClickEventArgs e)
		{
			// When CheckNetwork reports false, the handler returns before touching anything: no
			// item is disabled, BusyMode keeps its old value, OpenTabCount is unchanged and no tab
			// or form exists.
			if (!CheckNetwork())
			{
				return;
			}
			// The item whose caption becomes the title is disabled before any other work. A
			// disabled bar item raises no ItemClick, so if it is the entry wired here, it cannot
			// start a second copy; nothing in this handler enables it again.
			this.barButtonItem321.Enabled = false;
			// BusyMode is switched to Loading before the child is constructed, so the new state is
			// already in effect while the constructor and Show run.
			BusyMode = MenuCommands.ViewMode2.Loading;
			// Cursor.Current lasts only until the message loop resumes, so the wait cursor covers
			// the construction and showing done inside this handler.
			Cursor.Current = Cursors.WaitCursor;
			// Each click builds a fresh instance. Typing it as BaseForm lets the remaining steps
			// stay identical for every screen type.
			BaseForm ayf = new ChildPage01();
			// MdiParent must be set before Show so the form opens inside this window as an MDI
			// child rather than as a separate top-level window.
			ayf.MdiParent = this;
			// The menu caption doubles as the form title and, through the next steps, as the tab
			// text, so renaming the item renames both.
			ayf.Text = this.barButtonItem321.Caption;
			// OwnerTabs and, further down, OwnerTabPage give the child references to the tab
			// control and to the page created for it.
			ayf.OwnerTabs = this.MainTabs;
			// A plain TabPage represents the child in MainTabs; it gets only a title here and no
			// controls are placed on it.
			TabPage tabPage = new TabPage();
			tabPage.Text = ayf.Text;
			// Assigning Parent adds the page to MainTabs. The text is set first so the tab is
			// never added without a title.
			tabPage.Parent = this.MainTabs;
			tabPage.Show();
			// The page is handed over only after it belongs to MainTabs, so OwnerTabPage and
			// OwnerTabs already agree when the child receives them.
			ayf.OwnerTabPage = tabPage;
			// OpenTabCount rises by one for each successful opening, for example from 2 to 3 on
			// the third. A failed network check returns earlier and leaves it alone.
			this.OpenTabCount++;
			// The new page is selected before the form is shown, so the tab strip already points
			// at this screen when it appears.
			this.MainTabs.SelectedTab = tabPage;
			// Show comes last, once the title, owners, page and selection are all in place.
			ayf.Show();
		}
		/// <summary>
		/// Follows the same sequence but also sets LastViewKind to 1. It disables barButtonItem87
		/// only after ChildPage02 has been constructed, not first.
		/// </summary>
		private void OpenChildPage02(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// LastViewKind is assigned before the constructor, so the value 1 is already stored
			// while ChildPage02 is built and shown.
			LastViewKind = 1;
			BaseForm ayf = new ChildPage02();
			ayf.MdiParent = this;
			// Because this comes after construction, an exception thrown by the ChildPage02
			// constructor leaves barButtonItem87 enabled. Handlers that disable their item first
			// do not share that outcome.
			this.barButtonItem87.Enabled = false;
			ayf.Text = this.barButtonItem87.Caption;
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
		/// <summary>
		/// Disables barButtonItem88 before anything else, then stores view kind 1 ahead of
		/// constructing ChildPage03.
		/// </summary>
		private void OpenChildPage03(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem88.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage03();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem88.Caption;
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
		/// <summary>
		/// BalanceReportForm is opened without assigning LastViewKind, so that field keeps whatever
		/// value the last handler to set it left behind.
		/// </summary>
		private void OpenBalanceReportForm(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem100.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new BalanceReportForm();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem100.Caption;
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
		/// <summary>
		/// ChildPage05 follows the sequence with no LastViewKind assignment, titled and guarded by
		/// barButtonItem101.
		/// </summary>
		private void OpenChildPage05(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem101.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage05();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem101.Caption;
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
		/// <summary>
		/// LedgerAllocator is opened through barButtonItem86 without a view kind, in the same order
		/// as OpenChildPage01.
		/// </summary>
		private void OpenLedgerAllocator(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem86.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new LedgerAllocator();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem86.Caption;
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
		private void OpenChildPage07(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem90.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage07();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem90.Caption;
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
		/// <summary>
		/// InventoryForm2 has two entries. This one stores view kind 1 and disables
		/// barButtonItem91, while OpenInventoryForm2Second stores 2 and disables barButtonItem92.
		/// </summary>
		private void OpenInventoryForm2(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem91.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new InventoryForm2();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem91.Caption;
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
		/// <summary>
		/// Second entry to InventoryForm2: view kind 2 and the caption of barButtonItem92. Each
		/// InventoryForm2 tab therefore carries the caption of the entry that opened it.
		/// </summary>
		private void OpenInventoryForm2Second(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem92.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// The only value that distinguishes this opening from OpenInventoryForm2, apart from
			// the item used, is this 2 stored before construction.
			LastViewKind = 2;
			BaseForm ayf = new InventoryForm2();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem92.Caption;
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
		/// <summary>
		/// ChildPage08 through ChildPage12 follow the sequence without touching LastViewKind, each
		/// disabling and taking its title from its own barButtonItem (93 to 97).
		/// </summary>
		private void OpenChildPage08(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem93.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage08();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem93.Caption;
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
		/// <summary>
		/// ChildPage09 is guarded and titled by barButtonItem94.
		/// </summary>
		private void OpenChildPage09(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem94.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage09();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem94.Caption;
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
		/// <summary>
		/// ChildPage10 is guarded and titled by barButtonItem95.
		/// </summary>
		private void OpenChildPage10(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem95.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage10();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem95.Caption;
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
		/// <summary>
		/// ChildPage11 is guarded and titled by barButtonItem96.
		/// </summary>
		private void OpenChildPage11(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem96.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage11();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem96.Caption;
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
		/// <summary>
		/// ChildPage12 is guarded and titled by barButtonItem97.
		/// </summary>
		private void OpenChildPage12(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem97.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage12();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem97.Caption;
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
		/// <summary>
		/// Opens ChildPage13 with BusyMode and the wait cursor set, and leaves LastViewKind as it
		/// is.
		/// </summary>
		private void OpenChildPage13(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage13();
			ayf.MdiParent = this;
			// The title is read from barButtonItem99's caption, and this handler changes no item's
			// Enabled state.
			ayf.Text = this.barButtonItem99.Caption;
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
		/// <summary>
		/// ChildPage14 uses barButtonItem98, disabled first, and stores no view kind.
		/// </summary>
		private void OpenChildPage14(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem98.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage14();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem98.Caption;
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
		/// <summary>
		/// ChildPage15 uses barButtonItem311 for both the disable step and the title.
		/// </summary>
		private void OpenChildPage15(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem311.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage15();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem311.Caption;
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
		/// <summary>
		/// InventoryForm stores view kind 1 before construction and uses barButtonItem314.
		/// </summary>
		private void OpenInventoryForm(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem314.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new InventoryForm();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem314.Caption;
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
		/// <summary>
		/// ChildPage17 stores view kind 1 and uses barButtonItem315, disabled before the busy state
		/// is set.
		/// </summary>
		private void OpenChildPage17(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem315.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage17();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem315.Caption;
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
		/// <summary>
		/// ChildPage18 stores view kind 1 and uses barButtonItem317 in the same order.
		/// </summary>
		private void OpenChildPage18(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem317.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage18();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem317.Caption;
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
		/// <summary>
		/// barButtonItem336 is disabled only after ChildPage19 is built, so a failing constructor
		/// leaves it enabled.
		/// </summary>
		private void OpenChildPage19(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage19();
			ayf.MdiParent = this;
			this.barButtonItem336.Enabled = false;
			ayf.Text = this.barButtonItem336.Caption;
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
		/// <summary>
		/// As with ChildPage19, barButtonItem337 is disabled after ChildPage20 has been
		/// constructed.
		/// </summary>
		private void OpenChildPage20(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage20();
			ayf.MdiParent = this;
			this.barButtonItem337.Enabled = false;
			ayf.Text = this.barButtonItem337.Caption;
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
		/// <summary>
		/// ChildPage21 stores view kind 1 and uses bbiCommObjectList, which is disabled before the
		/// form is created.
		/// </summary>
		private void OpenChildPage21(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.bbiCommObjectList.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage21();
			ayf.MdiParent = this;
			ayf.Text = this.bbiCommObjectList.Caption;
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
		/// <summary>
		/// ChildPage22 stores view kind 1 and disables bbi_AppRemovePassword after construction,
		/// then takes its caption as the title.
		/// </summary>
		private void OpenChildPage22(object sender, ItemClickEventArgs e)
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
			this.bbi_AppRemovePassword.Enabled = false;
			ayf.Text = this.bbi_AppRemovePassword.Caption;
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
		/// <summary>
		/// First of two InventoryForm3 entries: view kind 1, with bbiCommValueList disabled after
		/// construction and used for the title.
		/// </summary>
		private void OpenInventoryForm3(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new InventoryForm3();
			ayf.MdiParent = this;
			this.bbiCommValueList.Enabled = false;
			ayf.Text = this.bbiCommValueList.Caption;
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
		/// <summary>
		/// ChildPage24 follows the after-construction disable order.
		/// </summary>
		private void OpenChildPage24(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			// ChildPage24 is opened from two entries. This one passes view kind 1 and disables
			// only barButtonItem330.
			LastViewKind = 1;
			BaseForm ayf = new ChildPage24();
			ayf.MdiParent = this;
			this.barButtonItem330.Enabled = false;
			ayf.Text = this.barButtonItem330.Caption;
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
		/// <summary>
		/// Second InventoryForm3 entry: view kind 2 and bbiCommAuditList disabled. Unlike the other
		/// entries, its title does not come from that item's caption.
		/// </summary>
		private void OpenInventoryForm3Second(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 2;
			BaseForm ayf = new InventoryForm3();
			ayf.MdiParent = this;
			this.bbiCommAuditList.Enabled = false;
			// The title is fetched through StringTable.Lookup and LookupString with a fixed key,
			// so the tab text follows that string table rather than any menu caption.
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
		/// <summary>
		/// Second ChildPage24 entry, pairing view kind 2 with barButtonItem331 for both the disable
		/// step and the title.
		/// </summary>
		private void OpenChildPage24Second(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 2;
			BaseForm ayf = new ChildPage24();
			ayf.MdiParent = this;
			this.barButtonItem331.Enabled = false;
			ayf.Text = this.barButtonItem331.Caption;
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
		/// <summary>
		/// GridEditForm stores no view kind. bbi_AppHelpContents is disabled after construction and
		/// supplies the title.
		/// </summary>
		private void OpenGridEditForm(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new GridEditForm();
			ayf.MdiParent = this;
			this.bbi_AppHelpContents.Enabled = false;
			ayf.Text = this.bbi_AppHelpContents.Caption;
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
		/// <summary>
		/// ChildPage26 stores no view kind and disables barButtonItem332 after the form is built.
		/// </summary>
		private void OpenChildPage26(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage26();
			ayf.MdiParent = this;
			this.barButtonItem332.Enabled = false;
			ayf.Text = this.barButtonItem332.Caption;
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
		/// <summary>
		/// ChildPage27 stores view kind 1 and, after construction, disables two items in one pass.
		/// </summary>
		private void OpenChildPage27(object sender, ItemClickEventArgs e)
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
			// Both barButtonItem167 and barButtonItem84 are turned off here, so after one opening
			// neither item is enabled.
			this.barButtonItem167.Enabled = false;
			this.barButtonItem84.Enabled = false;
			// The title always comes from barButtonItem84, even when the alternate entry was the
			// one clicked.
			ayf.Text = this.barButtonItem84.Caption;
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
		/// <summary>
		/// ChildPage28 uses barButtonItem339, disabled before the busy state is set, and stores no
		/// view kind.
		/// </summary>
		private void OpenChildPage28(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem339.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new ChildPage28();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem339.Caption;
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
		/// <summary>
		/// ChildPage29 has three entries storing view kinds 1, 2 and 3, with barButtonItem68, 69
		/// and 70 respectively. This is the kind-1 entry.
		/// </summary>
		private void OpenChildPage29(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem68.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 1;
			BaseForm ayf = new ChildPage29();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem68.Caption;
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
		/// <summary>
		/// Kind-2 entry to ChildPage29, disabling barButtonItem69 and taking its caption as the tab
		/// title.
		/// </summary>
		private void OpenChildPage29Second(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem69.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 2;
			BaseForm ayf = new ChildPage29();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem69.Caption;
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
		/// <summary>
		/// Kind-3 entry to ChildPage29. Its value 3 is the highest view kind stored anywhere in
		/// these handlers.
		/// </summary>
		private void OpenChildPage29Third(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			this.barButtonItem70.Enabled = false;
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 3;
			BaseForm ayf = new ChildPage29();
			ayf.MdiParent = this;
			ayf.Text = this.barButtonItem70.Caption;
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
		/// <summary>
		/// ChildPage30 stores view kind 2, although no handler here opens it with kind 1.
		/// barButtonItem83 is disabled after construction.
		/// </summary>
		private void OpenChildPage30(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			LastViewKind = 2;
			BaseForm ayf = new ChildPage30();
			ayf.MdiParent = this;
			this.barButtonItem83.Enabled = false;
			ayf.Text = this.barButtonItem83.Caption;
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
		/// <summary>
		/// StatusGridForm stores no view kind. bbi_AppSetPassword is disabled after construction
		/// and supplies the title, following the same tab and show order as the rest.
		/// </summary>
		private void OpenStatusGridForm(object sender, ItemClickEventArgs e)
		{
			if (!CheckNetwork())
			{
				return;
			}
			BusyMode = MenuCommands.ViewMode2.Loading;
			Cursor.Current = Cursors.WaitCursor;
			BaseForm ayf = new StatusGridForm();
			ayf.MdiParent = this;
			this.bbi_AppSetPassword.Enabled = false;
			ayf.Text = this.bbi_AppSetPassword.Caption;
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
