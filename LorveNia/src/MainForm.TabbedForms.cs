/*
 * Handles database compaction, shutdown and menu-driven navigation for the main MDI window.
 * CompactDatabaseFile uses JRO to rebuild the Jet database into a temporary file, then swaps that
 * file over the original. OnFormClosing asks for confirmation, may write a log row through
 * LogUserActivity, and then closes the four ODBC connections. The two view switches and
 * ChangeCaptionAndReload update ViewSetting or a menu caption and then rebuild the tooltips
 * through RefreshAllData. Most remaining handlers create a BaseForm, pair it with a new TabPage in
 * MainTabs, increment OpenTabCount and disable their menu item; where one form class serves two
 * items, LastViewKind is set first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using JRO;

public partial class MainForm : Form
{
	/// <summary>
	/// Compacts the database at DatabasePath in place and reports the result in a message box. The
	/// source and destination are passed to JRO as connection strings built from the same lookup
	/// pieces plus ConnectionTag; only the file path differs. When DatabasePath is empty or the
	/// file is missing, nothing is compacted and only the cursor is reset.
	/// </summary>
	private void CompactDatabaseFile()
	{
		Cursor.Current = Cursors.WaitCursor;
		if (File.Exists(DatabasePath))
		{
			Cursor.Current = Cursors.WaitCursor;
		}
		JetEngine jetEngine = new JetEngineClass();
		string compactPath = DatabasePath;
		// text is DatabasePath cut just before the last occurrence of the looked-up marker. This
		// runs outside the try block, so if the marker is absent (including for an empty path),
		// LastIndexOf returns -1 and Substring throws ArgumentOutOfRangeException to the caller.
		string text = compactPath.Substring(0, compactPath.LastIndexOf(StringTable.Lookup(873191)));
		// strPath is the file path that receives the compacted copy before it replaces the
		// original.
		string strPath = text + StringTable.Lookup(1674750);
		// compactPath changes here from a plain file path to the source connection string; after
		// this point only DatabasePath and strPath hold file paths.
		compactPath = ((StringTable.Lookup(1674696) + DatabasePath) + StringTable.Lookup(1673785)) + ConnectionTag + StringTable.Lookup(869877);
		string strPath2 = ((StringTable.Lookup(1674696) + strPath) + StringTable.Lookup(1673785)) + ConnectionTag + StringTable.Lookup(869877);
		// The single & evaluates both operands. File.Exists returns false for an empty string, so
		// this condition gives the same result either way.
		if (DatabasePath != string.Empty & File.Exists(DatabasePath))
		{
			try
			{
				// Remove a temporary file left over from an earlier run
				if (File.Exists(strPath))
					File.Delete(strPath);
				// JRO writes the compacted copy to a second file, because Jet cannot compact a
				// database onto itself. The original is replaced only after this call returns, so a
				// failed compaction leaves the original file in place.
				jetEngine.CompactDatabase(compactPath, strPath2);
				// Replace the original with the compacted copy in one step
				FileInfo fileInfo = new FileInfo(strPath);
				// Replace moves the temporary file over DatabasePath. The null backup name means
				// no copy of the old file is kept, and strPath no longer exists afterwards.
				fileInfo.Replace(DatabasePath, null);
				Cursor.Current = Cursors.Default;
				// The cursor is reset before the modal box appears; on the failure path the reset
				// after the try block does this instead.
				MessageBox.Show(LookupString(StringTable.Lookup(1673751)), MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			catch
			{
				// Any exception from deleting the old temporary file, compacting or replacing ends
				// here. Only a fixed message is shown, with no exception details.
				MessageBox.Show(StringTable.Lookup(1673757), MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}
		// Runs on every path, including when no file was compacted, so the wait cursor set at the
		// start does not outlast the method.
		Cursor.Current = Cursors.Default;
	}
	/// <summary>
	/// Button2 makes No the default answer, so pressing Enter keeps the form open. Declining sets
	/// e.Cancel and returns before any logging or connection cleanup.
	/// </summary>
	private void OnFormClosing(object sender, CancelEventArgs e)
	{
		if (MessageBox.Show(LookupString(StringTable.Lookup(1674559)), MessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
		{
			e.Cancel = true;
			return;
		}
		// Users whose AccessLevel is 1 skip the log entry. The call comes before the close checks
		// below because LogUserActivity opens ConnectionPrimary when needed and closes it itself.
		if (AccessLevel != 1)
		{
			this.LogUserActivity();
		}
		// Each connection is closed only when its state is Open; a connection in any other state
		// is left alone.
		if (ConnectionPrimary.State == ConnectionState.Open)
		{
			ConnectionPrimary.Close();
		}
		if (ConnectionSecondary.State == ConnectionState.Open)
		{
			ConnectionSecondary.Close();
		}
		if (ConnectionThird.State == ConnectionState.Open)
		{
			ConnectionThird.Close();
		}
		if (ConnectionFourth.State == ConnectionState.Open)
		{
			ConnectionFourth.Close();
		}
	}
	/// <summary>
	/// Inserts one activity record through ConnectionPrimary, passing CompanyCode, a one-character
	/// flag and the server time. The ODBC provider binds parameters by position, not by name, so
	/// the order of the three Add calls must match the placeholders in the looked-up command text.
	/// </summary>
	private void LogUserActivity()
	{
		OdbcCommand odbcCommand = new OdbcCommand();
		odbcCommand.Connection = ConnectionPrimary;
		odbcCommand.CommandText = StringTable.Lookup(1673851);
		odbcCommand.Parameters.Add(StringTable.Lookup(30458), OdbcType.NVarChar, 10).Value = CompanyCode;
		// Uses the same lookup id that SwitchToViewTwo stores in ViewSetting; the parameter is
		// declared with size 1.
		odbcCommand.Parameters.Add(StringTable.Lookup(219379), OdbcType.NVarChar, 1).Value = StringTable.Lookup(1097896);
		// GetServerTime is called while the command is built, before ConnectionPrimary is opened
		// below.
		odbcCommand.Parameters.Add(StringTable.Lookup(30411), OdbcType.DateTime).Value = GetServerTime();
		// Opens the connection only from the Closed state; a connection that is already open is
		// reused as is.
		if (ConnectionPrimary.State == ConnectionState.Closed)
		{
			ConnectionPrimary.Open();
		}
		// A failed insert is ignored, so the closing sequence in OnFormClosing continues.
		try
		{
			odbcCommand.ExecuteNonQuery();
		}
		catch
		{
		}
		// Closes ConnectionPrimary whatever its state was on entry, so a caller that had it open
		// finds it closed afterwards.
		ConnectionPrimary.Close();
	}
	/// <summary>
	/// Switches to the first view. It stores that view's lookup value in ViewSetting, checks
	/// bbiCash and unchecks bbiQues so one item of the pair shows as selected, persists the choice,
	/// sets the title, and rebuilds tooltips and rates. ViewSetting must be assigned before
	/// SaveSetting, because SaveSetting writes that field.
	/// </summary>
	private void SwitchToViewOne(object sender, ItemClickEventArgs e)
	{
		this.ViewSetting = StringTable.Lookup(681669);
		this.bbiCash.Checked = true;
		this.bbiQues.Checked = false;
		this.ApplyLocalizedCaptions();
		this.SaveSetting();
		this.ViewTitle = StringTable.Lookup(1679480);
		this.RefreshAllData();
		RefreshRates();
	}
	/// <summary>
	/// Mirror of SwitchToViewOne for the second view: the same steps with the other ViewSetting and
	/// title lookups and the checked states swapped. SaveSetting persists whichever view was chosen
	/// last, so both handlers must follow the same order.
	/// </summary>
	private void SwitchToViewTwo(object sender, ItemClickEventArgs e)
	{
		this.ViewSetting = StringTable.Lookup(1097896);
		this.bbiCash.Checked = false;
		this.bbiQues.Checked = true;
		this.ApplyLocalizedCaptions();
		this.SaveSetting();
		this.ViewTitle = StringTable.Lookup(1679430);
		this.RefreshAllData();
		RefreshRates();
	}
	/// <summary>
	/// Rebuilds every tooltip group in a fixed order. It is called after the view switches and
	/// after ChangeCaptionAndReload, each time following ApplyLocalizedCaptions, so tooltips are
	/// rebuilt after captions change. A new tooltip builder must be added to this list to be
	/// refreshed with the others.
	/// </summary>
	private void RefreshAllData()
	{
		this.InitializeToolTips();
		this.AssignFirstToolTips();
		this.AssignSecondToolTips();
		this.BuildItemToolTips();
		this.BuildSpacerToolTip();
		this.InitializeToolTips2();
		this.InitializeToolTips3();
		this.ConfigureFirstToolTips();
		this.ConfigureSecondToolTips();
		this.ConfigureThirdToolTips();
		this.BuildGroupToolTips();
	}
	/// <summary>
	/// Shows SelectionDialog and, when it returns OK, reads a setting value back. An empty or null
	/// value leaves the caption and the menu table untouched. Otherwise the value becomes bbiQues's
	/// caption and filters a query over ConnectionSecondary that reloads CommonData.dataGroupMenu.
	/// </summary>
	private void ChangeCaptionAndReload(object sender, ItemClickEventArgs e)
	{
		using (SelectionDialog selectionDialog = new SelectionDialog())
		{
			if (selectionDialog.ShowDialog(this) == DialogResult.OK)
			{
				string text = Settings.GetValue(StringTable.Lookup(869482));
				if (!string.IsNullOrEmpty(text))
				{
					this.bbiQues.Caption = text;
					if (ConnectionSecondary.State == ConnectionState.Closed)
					{
						ConnectionSecondary.Open();
					}
					// The value is embedded in the SQL text between two lookup fragments. Doubling
					// single quotes keeps it inside the string literal; for example, a'b becomes
					// a''b.
					this.Command.CommandText = StringTable.Lookup(1680362) + text.Replace("'", "''") + StringTable.Lookup(675629);
					try
					{
						// A failure while clearing is ignored, so the reload is still attempted.
						this.CommonData.dataGroupMenu.Clear();
					}
					catch
					{
					}
					try
					{
						// A failed query or load is ignored and the table's earlier rows are not
						// restored. Captions and tooltips are refreshed afterwards regardless.
						this.CommonData.dataGroupMenu.Load(this.Command.ExecuteReader());
					}
					catch
					{
					}
					// Closed unconditionally, even if the connection was open before this handler
					// ran.
					ConnectionSecondary.Close();
					this.ApplyLocalizedCaptions();
					this.RefreshAllData();
				}
			}
		}
	}
	/// <summary>
	/// Persists ViewSetting under a fixed lookup key; both view switches call it right after
	/// assigning that field.
	/// </summary>
	private void SaveSetting()
	{
		Settings.SetValue(StringTable.Lookup(1105758), this.ViewSetting);
	}
	/// <summary>
	/// Opens ChildFormA as a plain MDI child with no tab page, but only when WarnIfChildOpen
	/// reports no active child. The item bbiAppVenderInfo is disabled and BusyMode set to Loading
	/// before the form is created.
	/// </summary>
	private void OpenChildFormA(object sender, ItemClickEventArgs e)
	{
		if (this.WarnIfChildOpen())
		{
			return;
		}
		this.bbiAppVenderInfo.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		new ChildFormA
		{
			MdiParent = this,
			Text = this.bbiAppVenderInfo.Caption
		}.Show();
	}
	/// <summary>
	/// Opens CommandConfigForm as a plain MDI child, with no network check and no tab page. The
	/// item it disables is bbiSwitchAccount.
	/// </summary>
	private void OpenCommandConfigForm(object sender, ItemClickEventArgs e)
	{
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		CommandConfigForm commandConfigForm = new CommandConfigForm();
		commandConfigForm.MdiParent = this;
		this.bbiSwitchAccount.Enabled = false;
		commandConfigForm.Show();
	}
	/// <summary>
	/// Opens TabbedFormA in a new MainTabs page. Unlike most tabbed openers, it has no CheckNetwork
	/// guard and leaves LastViewKind unchanged. The sequence shared by the tabbed openers: set
	/// MdiParent, disable the menu item, copy its caption into Text, link OwnerTabs, create the
	/// page and link it as OwnerTabPage, increment OpenTabCount, select the page, and call Show
	/// last.
	/// </summary>
	private void OpenTabbedFormA(object sender, ItemClickEventArgs e)
	{
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormA();
		baseForm.MdiParent = this;
		this.barButtonItem312.Enabled = false;
		// Text is set before the page is created so the page can copy it as its label.
		baseForm.Text = this.barButtonItem312.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Parent = this.MainTabs;
		tabPage.Text = baseForm.Text;
		tabPage.Show();
		// The form is linked to its page before Show, so the page already exists and is selected
		// when the form first appears.
		baseForm.OwnerTabPage = tabPage;
		// Every tabbed opener increments OpenTabCount once per page it creates.
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Plain MDI child like ChildFormA, but with no active-child check and no menu item disabled.
	/// </summary>
	private void OpenChildFormC(object sender, ItemClickEventArgs e)
	{
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		new ChildFormC
		{
			MdiParent = this,
			Text = this.barButtonItem324.Caption
		}.Show();
	}
	/// <summary>
	/// Plain MDI child that disables barButtonItem139 and creates no tab page.
	/// </summary>
	private void OpenChildFormD(object sender, ItemClickEventArgs e)
	{
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		ChildFormD childFormD = new ChildFormD();
		childFormD.MdiParent = this;
		this.barButtonItem139.Enabled = false;
		childFormD.Show();
	}
	/// <summary>
	/// Returns true and warns the user when the active MDI child has non-empty Text. With no active
	/// child, reading ActiveMdiChild.Text throws, the exception is swallowed, a stays empty and the
	/// result is false. A child whose Text is empty also counts as no child.
	/// </summary>
	private bool WarnIfChildOpen()
	{
		string a = string.Empty;
		bool result = true;
		try
		{
			a = base.ActiveMdiChild.Text;
		}
		catch
		{
		}
		if (a != string.Empty)
		{
			MessageBox.Show(LookupString(StringTable.Lookup(1613262)), MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		else
		{
			result = false;
		}
		return result;
	}
	/// <summary>
	/// Same tab sequence as OpenTabbedFormA, but guarded by CheckNetwork. A failed check returns
	/// before the menu item is disabled or anything is created, so the item stays usable.
	/// </summary>
	private void OpenTabbedFormB(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem181.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormB();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem181.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// First of the two menu entries that open AccountReportForm. It differs from
	/// OpenAccountReportSecond only in LastViewKind and in which menu item supplies the caption and
	/// is disabled.
	/// </summary>
	private void OpenAccountReport(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem164.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		// LastViewKind selects the mode for the shared report form: 1 here, 2 in OpenAccountReportSecond,
		// which opens the same AccountReportForm. It must be set before the form is created.
		LastViewKind = 1;
		BaseForm baseForm = new AccountReportForm();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem164.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	private void OpenTabbedFormD(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem165.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		// Mode 1 for TabbedFormD; OpenTabbedFormDSecond opens the same class with mode 2.
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormD();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem165.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 counterpart of OpenAccountReport. The Second openers for D, J, K, L, T, V and X pair
	/// with their first openers in the same 1 and 2 pattern.
	/// </summary>
	private void OpenAccountReportSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem173.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new AccountReportForm();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem173.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Pairs with OpenTabbedFormD, but sets LastViewKind to 2 and uses barButtonItem174.
	/// </summary>
	private void OpenTabbedFormDSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem174.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormD();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem174.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Does not assign LastViewKind, so the value left by the previous opener is unchanged when
	/// TabbedFormG is built. The same holds for H, I, P, S, Z, Aa and Ab.
	/// </summary>
	private void OpenTabbedFormG(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem184.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormG();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem184.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Single opener for TabbedFormH, with the standard guard and tab sequence.
	/// </summary>
	private void OpenTabbedFormH(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem185.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormH();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem185.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Single opener for TabbedFormI, with the standard guard and tab sequence.
	/// </summary>
	private void OpenTabbedFormI(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem178.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormI();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem178.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 1 entry for TabbedFormJ; OpenTabbedFormJSecond opens it in mode 2.
	/// </summary>
	private void OpenTabbedFormJ(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem187.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormJ();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem187.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 1 entry for TabbedFormK; OpenTabbedFormKSecond opens it in mode 2.
	/// </summary>
	private void OpenTabbedFormK(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem188.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormK();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem188.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 1 entry for TabbedFormL; OpenTabbedFormLSecond opens it in mode 2.
	/// </summary>
	private void OpenTabbedFormL(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem190.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormL();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem190.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 entry for TabbedFormJ, disabling barButtonItem192 instead of barButtonItem187.
	/// </summary>
	private void OpenTabbedFormJSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem192.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormJ();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem192.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 entry for TabbedFormK, disabling barButtonItem193 instead of barButtonItem188.
	/// </summary>
	private void OpenTabbedFormKSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem193.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormK();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem193.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 entry for TabbedFormL, disabling barButtonItem195 instead of barButtonItem190.
	/// </summary>
	private void OpenTabbedFormLSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem195.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormL();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem195.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Single opener for TabbedFormP; LastViewKind is left as it was.
	/// </summary>
	private void OpenTabbedFormP(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem186.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormP();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem186.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// TabbedFormQ reverses the usual pairing: this opener sets LastViewKind to 2, and
	/// OpenTabbedFormQSecond sets it to 1.
	/// </summary>
	private void OpenTabbedFormQ(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem177.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormQ();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem177.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Unlike its pair, this opener has no CheckNetwork guard, so it always creates the form and
	/// page.
	/// </summary>
	private void OpenTabbedFormQSecond(object sender, ItemClickEventArgs e)
	{
		this.barButtonItem168.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormQ();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem168.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Single opener for TabbedFormS; LastViewKind is left as it was.
	/// </summary>
	private void OpenTabbedFormS(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem326.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormS();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem326.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 1 entry for TabbedFormT; OpenTabbedFormTSecond opens it in mode 2.
	/// </summary>
	private void OpenTabbedFormT(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem281.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormT();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem281.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 entry for TabbedFormT, disabling barButtonItem284.
	/// </summary>
	private void OpenTabbedFormTSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem284.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormT();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem284.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 1 entry for TabbedFormV; OpenTabbedFormVSecond opens it in mode 2.
	/// </summary>
	private void OpenTabbedFormV(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem282.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormV();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem282.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 entry for TabbedFormV, disabling barButtonItem285.
	/// </summary>
	private void OpenTabbedFormVSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem285.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormV();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem285.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 1 entry for TabbedFormX; OpenTabbedFormXSecond opens it in mode 2.
	/// </summary>
	private void OpenTabbedFormX(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem283.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 1;
		BaseForm baseForm = new TabbedFormX();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem283.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Mode 2 entry for TabbedFormX, disabling barButtonItem286.
	/// </summary>
	private void OpenTabbedFormXSecond(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem286.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		LastViewKind = 2;
		BaseForm baseForm = new TabbedFormX();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem286.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// DefaultItem is both the item disabled and the source of the tab caption; LastViewKind is
	/// left as it was.
	/// </summary>
	private void OpenTabbedFormZ(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.DefaultItem.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormZ();
		baseForm.MdiParent = this;
		baseForm.Text = this.DefaultItem.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Single opener for TabbedFormAa, with the standard guard and tab sequence.
	/// </summary>
	private void OpenTabbedFormAa(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem288.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormAa();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem288.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
	/// <summary>
	/// Single opener for TabbedFormAb; barButtonItem89 supplies the caption and is disabled.
	/// </summary>
	private void OpenTabbedFormAb(object sender, ItemClickEventArgs e)
	{
		if (!CheckNetwork())
		{
			return;
		}
		this.barButtonItem89.Enabled = false;
		BusyMode = MenuCommands.ViewMode2.Loading;
		Cursor.Current = Cursors.WaitCursor;
		BaseForm baseForm = new TabbedFormAb();
		baseForm.MdiParent = this;
		baseForm.Text = this.barButtonItem89.Caption;
		baseForm.OwnerTabs = this.MainTabs;
		TabPage tabPage = new TabPage();
		tabPage.Text = baseForm.Text;
		tabPage.Parent = this.MainTabs;
		tabPage.Show();
		baseForm.OwnerTabPage = tabPage;
		this.OpenTabCount++;
		this.MainTabs.SelectedTab = tabPage;
		baseForm.Show();
	}
}
