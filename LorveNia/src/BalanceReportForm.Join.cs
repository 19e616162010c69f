using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// BalanceReportForm's members that its designer wires and its pieces use and that no other piece
/// holds: the opening-balance view of RefreshReportData, and the form's load, enter, toolbar,
/// closing and grid-menu handlers, written as ChildPage05 and the other report screens of this
/// version have them.
/// </summary>
public partial class BalanceReportForm : BaseForm
{
	/// <summary>
	/// The opening balances that RefreshReportData reads for the start date and finds by item code
	/// (with the group as second key when one group is chosen).
	/// </summary>
	private System.Data.DataView openingView = new System.Data.DataView(new System.Data.DataTable());

	/// <summary>The start of the current period, taken as the opening date when no opening balance is found.</summary>
	private DateTime defaultStartDate = DateTime.Today;

	/// <summary>Armed by the first of the two BackColor changes that the main window's toolbar makes.</summary>
	private bool toolbarArmed;

	private void InitializeReport(object sender, EventArgs e)
	{
		MainForm.SetGridFonts(MainGridView);
		MainForm.SetGridFonts(SummaryGridView);
		MainForm.SetGridFonts(SummaryGridViewB);
		MainForm.SetGridFonts(TotalGridViewB);
		MainForm.SetGridFonts(GroupGridView);
		MainForm.SetGridFonts(BalanceGridView);
		DataConnection = DataAccessor.GetConnection();
		PrimaryCommand = DataAccessor.GetCommand();
		PrimaryCommand.Connection = DataConnection;
		DataAccessor.SetParameter(PrimaryCommand, StringTable.Lookup(28640), DbType.DateTime, 0);
		DataAccessor.SetParameter(PrimaryCommand, StringTable.Lookup(28563), DbType.DateTime, 0);

		// The start date comes from the first Process call and the end date from the second.
		LorveNia.GetPeriodSE range = new LorveNia.GetPeriodSE();
		range.Process(StringTable.Lookup(687596));
		dateTimePicker1.Value = range.StartDate;
		dateTimePicker3.Value = range.StartDate;
		defaultStartDate = range.StartDate;
		range.Process(StringTable.Lookup(672103));
		dateTimePicker2.Value = range.EndDate;
		ToDatePicker.Value = range.EndDate;

		// The layouts as designed, which the grids' group menu restores.
		MainGridView.SaveLayoutToStream(ExportStream1);
		SummaryGridView.SaveLayoutToStream(ExportStream2);
		SummaryGridViewB.SaveLayoutToStream(ExportStream3);
		TotalGridViewB.SaveLayoutToStream(ExportStream4);
		GroupGridView.SaveLayoutToStream(ExportStream5);
		BalanceGridView.SaveLayoutToStream(ExportStream6);

		AccentColor = this.BackColor;
		ApplyStyle(MenuCommands.ViewMode.GridReport);
		this.SizeChanged += new EventHandler(ArrangeLayout);
		ReportState.ApplyAppearance(this);
		// From here on a change of report type reloads the report.
		IsExporting = true;
		if (MainForm.IsEncrypted)
		{
			ArrangeLayout(this, new EventArgs());
		}
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// The captions of this screen are hidden strings whose ids no file shows, so only the layout
	/// step that ends the caption step of the other report screens is done here.
	/// </summary>
	private void ApplyLocalizedCaptions()
	{
		ReportState.ApplyLanguageLayout(this, OriginalWidth, OriginalHeight);
	}

	private void ApplyStyle(MenuCommands.ViewMode mode)
	{
		GridState = mode;
		ReportState.SetToolbarState(this, mode, "");
	}

	private void RefreshStatusText(object sender, EventArgs e)
	{
		ApplyStyle(GridState);
		DataView shown = MainGrid.DataSource as DataView;
		if (shown != null)
		{
			ShowRecordCount(shown);
		}
		else
		{
			MainForm.ExtraStatusLabel.Text = "";
		}
	}

	/// <summary>
	/// The main window's toolbar changes the BackColor away and back: the first change arms the
	/// handler, the second restores the colour and runs the command in MainForm.BusyMode.
	/// </summary>
	private void HandlePrintCommand(object sender, EventArgs e)
	{
		if (toolbarArmed)
		{
			toolbarArmed = false;
			this.BackColor = AccentColor;
			switch (MainForm.BusyMode)
			{
				case MenuCommands.ViewMode2.Refresh:
				case MenuCommands.ViewMode2.Query:
					ReloadReport();
					break;
				case MenuCommands.ViewMode2.Print:
					PrintOrPreview(true);
					break;
				case MenuCommands.ViewMode2.Preview:
				case MenuCommands.ViewMode2.PrintPreview:
					PrintOrPreview(false);
					break;
			}
			return;
		}
		toolbarArmed = true;
	}

	private void OnFormClosing(object sender, CancelEventArgs e)
	{
		ReportState.SaveFormSize(this, OriginalWidth, OriginalHeight);
		MainForm.clickHandlingEnabled = true;
		MainForm.MenuViewMode = MenuCommands.ViewMode.None;
		// Two assignments with no net change, so the parent sees its BackColorChanged twice.
		System.Drawing.Color parentColor = this.ParentForm.BackColor;
		this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
		this.ParentForm.BackColor = parentColor;
		base.Dispose();
	}

	/// <summary>Adds the item that restores the view's layout as designed to the group panel's menu.</summary>
	private void OnGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		if (e.MenuType != GridMenuType.Group) return;
		DevExpress.Utils.Menu.DXMenuItem item = new DevExpress.Utils.Menu.DXMenuItem("", new EventHandler(OnRestoreLayoutClick));
		item.Tag = sender;
		e.Menu.Items.Add(item);
	}

	private void OnRestoreLayoutClick(object sender, EventArgs e)
	{
		GridView view = (GridView)((DevExpress.Utils.Menu.DXMenuItem)sender).Tag;
		System.IO.MemoryStream layout = null;
		if (view == MainGridView) layout = ExportStream1;
		else if (view == SummaryGridView) layout = ExportStream2;
		else if (view == SummaryGridViewB) layout = ExportStream3;
		else if (view == TotalGridViewB) layout = ExportStream4;
		else if (view == GroupGridView) layout = ExportStream5;
		else if (view == BalanceGridView) layout = ExportStream6;
		if (layout == null) return;
		layout.Seek(0, System.IO.SeekOrigin.Begin);
		view.RestoreLayoutFromStream(layout);
		layout.Seek(0, System.IO.SeekOrigin.Begin);
	}
}
