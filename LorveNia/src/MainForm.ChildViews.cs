/*
 * Opens the application's child screens from bar-item clicks, each as an MDI child of MainForm
 * paired with a new page in MainTabs, and keeps screen selection in step with the selected tab.
 * Every open handler runs the same sequence: CheckNetwork gates it, its bar item is disabled,
 * BusyMode and the wait cursor are set, a BaseForm is built and titled, OwnerTabs and OwnerTabPage
 * tie it to MainTabs and its own tab, openViewCount rises, the tab is selected and the screen is
 * shown. Some handlers first write the shared LastViewKind field, and a few pick the form type
 * from IsRefreshing. SyncSelectedTabChild maps a selected tab back to its screen once
 * MarkMouseDown has set mouseDownSeen. ConfirmCloseActiveChild reports whether an MDI child with a
 * non-empty title is active.
 */
#pragma warning disable 1591

public partial class MainForm : System.Windows.Forms.Form {
	#region Methods

	/// <summary>
	/// When CheckNetwork returns false the handler returns before any other step, so the bar item
	/// stays enabled and BusyMode, the cursor, LastViewKind and openViewCount keep their values; a
	/// failed check changes no state in any open handler.
	/// </summary>
	private void OpenChildView01(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		// BusyMode is given the same ViewMode2 value in every open handler, and nothing in this
		// file restores Cursor.Current. The bar item disabled next is not enabled again in this
		// file, so its command stays unavailable after this handler returns.
		BusyMode = (MenuCommands.ViewMode2)12;System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		((DevExpress.XtraBars.BarItem)barButtonItem64).Enabled = false;BaseForm view = new ChildView01();
		// MdiParent is set before Show, so the screen opens inside MainForm as an MDI child. Its
		// title is a copy of the bar item's caption at this moment, and the tab text copies the
		// title; a caption of "Stock" gives both the view and its tab the text "Stock", and a
		// later caption change does not update either.
		view.MdiParent = (System.Windows.Forms.Form)this;view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem64).Caption;
		// The screen receives a reference to MainTabs in OwnerTabs and its own TabPage in OwnerTabPage.
		// SyncSelectedTabChild matches on OwnerTabPage to find which screen belongs to the selected tab,
		// so a screen opened without it would never be matched.
		view.OwnerTabs = MainTabs;System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		// Assigning MainTabs as the page's Parent adds the page to MainTabs, so OwnerTabPage ends
		// up pointing at a page already inside the control that OwnerTabs refers to.
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		// The counter openViewCount goes up once for each screen opened. The new tab is selected before
		// view.Show, so the selection change fires while the screen is not yet visible.
		openViewCount++;MainTabs.SelectedTab = page;
		// Show runs last, after the MDI parent, the title and both tab links are set, so the
		// screen's Load and anything it runs on first showing already see OwnerTabs and
		// OwnerTabPage.
		view.Show();
	}
	private void OpenChildView02(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		// Here the view is constructed before barButtonItem63 is disabled. If the ChildView02
		// constructor throws, the item stays enabled, but BusyMode and the wait cursor have
		// already been set.
		BusyMode = (MenuCommands.ViewMode2)12;System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;BaseForm view = new ChildView02();
		view.MdiParent = (System.Windows.Forms.Form)this;((DevExpress.XtraBars.BarItem)barButtonItem63).Enabled = false;
		// Unlike most handlers, the title here comes from LookupString applied to a StringTable
		// entry rather than from a bar-item caption; barButtonItem63 is only disabled. The tab
		// text then copies this looked-up title.
		view.Text = LookupString(StringTable.Lookup(1677685));view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		// openViewCount rises in every open handler and is not lowered anywhere in this file.
		// Opening ChildView01 and then ChildView02 once each raises it by 2.
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	/// <summary>
	/// bbi_AppOpenManual both supplies the title and is the item that gets disabled. Once
	/// ChildView03 is open, this command stays unavailable until something enables the item again.
	/// </summary>
	private void OpenChildView03(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)bbi_AppOpenManual).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView03();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)bbi_AppOpenManual).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView04(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem65).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView04();view.MdiParent = (System.Windows.Forms.Form)this;
		// view.Text receives the caption string as it stands now. Only the screen and tab created
		// here carry it, and other screens are not affected.
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem65).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView05(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem66).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView05();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem66).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView06(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem67).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView06();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem67).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	/// <summary>
	/// LastViewKind is set to 3 before InventoryForm3 is constructed. Its constructor, Load and
	/// anything it runs on showing therefore all see 3.
	/// </summary>
	private void OpenInventoryForm3Third(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem71).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		LastViewKind = 3;BaseForm view = new InventoryForm3();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem71).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildPage22Second(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem72).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// LastViewKind becomes 2 before ChildPage22 is built. The value stays in the MainForm
		// field after this handler returns. The next handler that writes it replaces it, while one
		// that does not, such as OpenChildView09, leaves 2 in place.
		LastViewKind = 2;BaseForm view = new ChildPage22();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem72).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView09(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem77).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView09();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem77).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView10(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem81).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView10();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem81).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView11(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem82).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView11();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem82).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	/// <summary>
	/// Returns true, after showing an exclamation message with OK as the only button, only when an
	/// MDI child is active and its title is non-empty. In every other case it returns false without
	/// showing a dialog.
	/// </summary>
	private bool ConfirmCloseActiveChild() { var activeText = string.Empty;bool result = true;
		// With no active MDI child, reading ActiveMdiChild.Text throws. The empty catch absorbs
		// that, and activeText stays empty.
		try{activeText = ActiveMdiChild.Text;} catch{}if(!string.IsNullOrEmpty(activeText)){
		// An active child titled "Stock" leads here: the message box shows the StringTable text
		// under MessageBoxTitle, and result keeps its starting value true. A title of "" or no
		// active child skips the dialog and takes the else branch, which sets false.
		System.Windows.Forms.MessageBox.Show(LookupString(StringTable.Lookup(1613262)),MessageBoxTitle,System.Windows.Forms.MessageBoxButtons.OK,
		System.Windows.Forms.MessageBoxIcon.Exclamation,System.Windows.Forms.MessageBoxDefaultButton.Button1);
		} else {result = false;}
		return result;
	}
	/// <summary>
	/// This handler selects the screen whose OwnerTabPage is the tab now selected in MainTabs, but only
	/// while mouseDownSeen is true. In the shown code, only MarkMouseDown sets mouseDownSeen. The tab selection done
	/// programmatically by the open handlers therefore does not select a screen here until a
	/// mouse-down has happened.
	/// </summary>
	private void SyncSelectedTabChild(object e, System.EventArgs m) { try{foreach(BaseForm child in MdiChildren){
		// Every entry in MdiChildren is treated as a BaseForm, and OwnerTabPage is dereferenced. An MDI
		// child of another type, or one whose OwnerTabPage is null, throws, and the empty catch then stops
		// the loop without selecting anything.
		if(mouseDownSeen && child.OwnerTabPage.Equals((object)MainTabs.SelectedTab)){child.Select();}}
		} catch{}
	}
	/// <summary>
	/// mouseDownSeen is set to true and is not cleared in this file. After the first mouse-down, every later
	/// tab change goes on to select the matching screen.
	/// </summary>
	private void MarkMouseDown(object e, System.Windows.Forms.MouseEventArgs m) { mouseDownSeen = true;}
	private void OpenInventoryForm4(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem112).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// InventoryForm4 is opened by several commands, each with its own LastViewKind: 1 here, 2
		// in OpenInventoryForm4Second, 3 in OpenInventoryForm4Third, and 5 in OpenChildView26OrView12
		// when IsRefreshing is false. Each command disables only its own bar item, so one copy of
		// the form per command can be open at the same time.
		LastViewKind = 1;BaseForm view = new InventoryForm4();view.MdiParent = (System.Windows.Forms.Form)this;
		// The title comes from barButtonItem112, so InventoryForm4 copies opened by different
		// commands carry different titles and tab texts even though they are the same form type.
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem112).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		// SyncSelectedTabChild compares OwnerTabPage with the selected TabPage object, not with
		// its text. Two tabs with equal captions would still map to their own screens.
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenInventoryForm4Second(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem111).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		LastViewKind = 2;BaseForm view = new InventoryForm4();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem111).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView13(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem333).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView13();view.MdiParent = (System.Windows.Forms.Form)this;
		// Here LastViewKind is written after ChildView13 is constructed, so the constructor sees
		// whatever value the field held before. Show still follows the assignment and sees 1.
		LastViewKind = 1;view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem333).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenInventoryForm4Third(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem113).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		LastViewKind = 3;BaseForm view = new InventoryForm4();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem113).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	/// <summary>
	/// Opens a second ChildView13 through barButtonItem334, with LastViewKind 2 written after
	/// construction as in OpenChildView13. It stays independent of the copy opened through
	/// barButtonItem333, because each command disables only its own item.
	/// </summary>
	private void OpenChildView13Second(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem334).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView13();view.MdiParent = (System.Windows.Forms.Form)this;
		LastViewKind = 2;view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem334).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView14(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem114).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// No LastViewKind is written before ChildView14 is built, so the form sees the value left
		// by the last handler that wrote it; after OpenInventoryForm4Third that value is 3.
		BaseForm view = new ChildView14();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem114).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView15(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem335).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView15();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem335).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView16(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem120).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// ChildView16 is also built by OpenChildView27OrView16 when IsRefreshing is false. That
		// handler writes LastViewKind 2 instead of the 1 set here and disables barButtonItem126
		// instead of barButtonItem120.
		LastViewKind = 1;BaseForm view = new ChildView16();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem120).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView17(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem117).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView17();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem117).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void NoOpItemClick(object e, DevExpress.XtraBars.ItemClickEventArgs m) { }
	private void OpenChildPage27Second(object e, DevExpress.XtraBars.ItemClickEventArgs m) {
		// Two bar items are disabled here, barButtonItem135 and barButtonItem176. The title comes from barButtonItem135 alone.
		if(!CheckNetwork()){return;}((DevExpress.XtraBars.BarItem)barButtonItem135).Enabled = false;
		((DevExpress.XtraBars.BarItem)barButtonItem176).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// LastViewKind 2 is written before ChildPage27 exists. Both bar items disabled above stay
		// disabled after this returns.
		LastViewKind = 2;BaseForm view = new ChildPage27();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem135).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView19(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem340).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// This is the only handler in this file that writes 4 to LastViewKind.
		LastViewKind = 4;BaseForm view = new ChildView19();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem340).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	/// <summary>
	/// ChildView20 is opened by three commands: this one with LastViewKind 1, OpenChildView20Second
	/// with 2 and OpenChildView20Third with 3. Each disables only its own item (barButtonItem130,
	/// barButtonItem131, barButtonItem132), so one copy per command can be open at the same time.
	/// </summary>
	private void OpenChildView20(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem130).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		LastViewKind = 1;BaseForm view = new ChildView20();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem130).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView20Second(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem131).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// The value 2 written here is what distinguishes this ChildView20 copy from the ones
		// opened through barButtonItem130 and barButtonItem132; the form type and the steps that
		// follow are the same.
		LastViewKind = 2;BaseForm view = new ChildView20();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem131).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView20Third(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem132).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		LastViewKind = 3;BaseForm view = new ChildView20();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem132).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView21(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem118).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// ChildView21, like ChildView22 in the next handler, writes no LastViewKind and follows
		// the plain sequence; only the form type and the bar item differ.
		BaseForm view = new ChildView21();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem118).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView22(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem119).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView22();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem119).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildPage30Second(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem136).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// LastViewKind is set to 1 before ChildPage30 is constructed, matching the order used by
		// most handlers that write it.
		LastViewKind = 1;BaseForm view = new ChildPage30();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem136).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView24(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem138).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView24();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem138).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;
		// Show sits on its own line here but runs at the same point in the sequence as in the
		// other handlers, after the tab has been selected.
		view.Show();
	}
	private void OpenChildView25(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem121).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView25();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem121).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView26OrView12(object e, DevExpress.XtraBars.ItemClickEventArgs m) {
		if(!CheckNetwork()){return;}((DevExpress.XtraBars.BarItem)barButtonItem125).Enabled = false;
		BusyMode = (MenuCommands.ViewMode2)12;System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// IsRefreshing chooses the form. When true, ChildView26 is built and LastViewKind is left
		// as it was; when false, LastViewKind is set to 5 and an InventoryForm4 is built. Because
		// view is typed BaseForm, the shared steps below apply to both, and the title comes from
		// barButtonItem125 either way.
		BaseForm view;if(IsRefreshing){view = new ChildView26();} else {LastViewKind = 5;view = new InventoryForm4();}
		view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem125).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView27OrView16(object e, DevExpress.XtraBars.ItemClickEventArgs m) {
		if(!CheckNetwork()){return;}((DevExpress.XtraBars.BarItem)barButtonItem126).Enabled = false;
		BusyMode = (MenuCommands.ViewMode2)12;System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// With IsRefreshing true, a RecordGridForm opens with LastViewKind 1; otherwise
		// ChildView16 opens with LastViewKind 2. OpenChildView27OrView28 also builds a
		// RecordGridForm when IsRefreshing is true, but writes 2, so the two RecordGridForm copies
		// differ only in LastViewKind and title.
		BaseForm view;if(IsRefreshing){LastViewKind = 1;view = new RecordGridForm();} else {LastViewKind = 2;view = new ChildView16();}
		view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem126).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView27OrView28(object e, DevExpress.XtraBars.ItemClickEventArgs m) {
		if(!CheckNetwork()){return;}((DevExpress.XtraBars.BarItem)barButtonItem128).Enabled = false;
		BusyMode = (MenuCommands.ViewMode2)12;System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// When IsRefreshing is false, the AccountingIN.TreeListHost branch writes no LastViewKind,
		// so that screen sees the value left by the previous handler that wrote it; after
		// OpenChildView19 that value is 4.
		BaseForm view;if(IsRefreshing){LastViewKind = 2;view = new RecordGridForm();} else {view = new AccountingIN.TreeListHost();}
		view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem128).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView29(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem122).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		// ChildView29 and ChildView30 in the next handler follow the plain sequence with no
		// LastViewKind write; they differ only in form type and in the bar item that is disabled
		// and supplies the title (barButtonItem122, barButtonItem123).
		BaseForm view = new ChildView29();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem122).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	private void OpenChildView30(object e, DevExpress.XtraBars.ItemClickEventArgs m) { if(!CheckNetwork()){return;}
		((DevExpress.XtraBars.BarItem)barButtonItem123).Enabled = false;BusyMode = (MenuCommands.ViewMode2)12;
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
		BaseForm view = new ChildView30();view.MdiParent = (System.Windows.Forms.Form)this;
		view.Text = ((DevExpress.XtraBars.BarItem)barButtonItem123).Caption;view.OwnerTabs = MainTabs;
		System.Windows.Forms.TabPage page = new System.Windows.Forms.TabPage();
		page.Text = view.Text;page.Parent = (System.Windows.Forms.Control)MainTabs;page.Show();view.OwnerTabPage = page;
		openViewCount++;MainTabs.SelectedTab = page;view.Show();
	}
	#endregion Methods
}
#pragma warning restore 1591
