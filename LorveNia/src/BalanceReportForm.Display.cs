/*
 * Loads inventory report data into data tables and binds it to a grid, a pivot grid and a chart on
 * a form with several report types. ReloadReport picks one of two loaders by MainForm.AccessLevel,
 * and each loader fills typed tables from a shared command and points MainGrid (and, for report
 * types 1 and 2, PivotGrid) at the matching view. IsRefreshing, set by report types 1 and 2, is
 * later read by ShowDrillDownData to pick which source column fills the drill-down rows. The
 * remaining handlers print or preview the visible control, rescale layout, rearrange pivot fields
 * and switch chart settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;

public partial class BalanceReportForm : BaseForm
{
	/// <summary>
	/// Builds a printable A4 document with a custom header for whichever control is showing, then
	/// either sends it to a printer or opens a preview. When the first tab is selected the main
	/// grid is printed; otherwise the pivot grid is printed if it has focus, and the chart is
	/// printed in every other case.
	/// </summary>
	private void PrintOrPreview(bool Direct)
	{
		PrintableComponentLink  printableComponentLink1 = new PrintableComponentLink(new PrintingSystem());

		printableComponentLink1.PaperKind = System.Drawing.Printing.PaperKind.A4;
		printableComponentLink1.Margins.Top = 30;
		// AddReportHeader runs while the document is built, so the header text is the report type
		// selected at the moment CreateDocument is called.
		printableComponentLink1.CreateReportHeaderArea += new CreateAreaEventHandler(AddReportHeader);

		if (ReportTabs.SelectedTabPageIndex == 0)
		{
			printableComponentLink1.Component = MainGrid;
		}
		else if (PivotGrid.Focused)
		{
			printableComponentLink1.Component = PivotGrid;
		}
		else
		{
			// Zoom mode scales the chart to the printable area before it is attached to the link.
			ChartControl.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
			printableComponentLink1.Component = ChartControl;
		}

		// The document must be created after the component is assigned; Print and ShowPreview both
		// use this built document.
		printableComponentLink1.CreateDocument();

		if(Direct == true)
		{
			// A new PrintDocument's PrinterSettings start with the system default printer, so a
			// direct print goes there without showing a dialog.
			System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
			printableComponentLink1.Print(doc.PrinterSettings.PrinterName);
			return;
		}
		printableComponentLink1.ShowPreview();
	}

	/// <summary>
	/// Draws the selected report type name, centred, bold at size 20, in a band 50 units tall
	/// spanning the full printable page width.
	/// </summary>
	private void AddReportHeader(object sender, CreateAreaEventArgs e)
	{
		string headerText = ReportTypeCombo.Text;
		e.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
		e.Graph.Font = new Font(MainForm.DefaultFont.Name, 20, FontStyle.Bold);
		RectangleF headerRect = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
		e.Graph.DrawString(headerText, Color.Black, headerRect, BorderSide.None);
	}
	
    /// <summary>
    /// Rescales the form and then sets the left edge and width of each control in the top panel
    /// from its Tag. Each such Tag must be a semicolon-separated string whose first and third
    /// fields are integers given against OriginalWidth; a missing Tag or a non-numeric field throws
    /// here, and the second field is not read.
    /// </summary>
    private void ArrangeLayout(object sender, System.EventArgs e)
    {
        ReportState.ResizeControls(this, OriginalWidth, OriginalHeight);
        char[] splitter={';'};

        foreach (System.Windows.Forms.Control rtb in splitContainerControl3.Panel1.Controls)
        {
            System.Array de = ((string)rtb.Tag).Split(splitter);
            // Multiplying before dividing keeps integer precision. Example: Tag "100;x;200",
            // OriginalWidth 800, current width 1200 gives Left 1200*100/800 = 150 and Width
            // 1200*200/800 = 300; remainders are truncated.
            rtb.Left = (int)((this.DisplayRectangle.Width * (int.Parse((string)de.GetValue(0)))) / OriginalWidth);
            rtb.Width = (int)((this.DisplayRectangle.Width * (int.Parse((string)de.GetValue(2)))) / OriginalWidth);
        }
		
		// The splitter is placed at the bottom edge of label9, so it follows that label after
		// resizing.
		ReportState.SetSplitterByHeight(label9.Top + label9.Height, splitContainerControl1);
		
		// Selecting an empty range at position 0 leaves the combo text without a highlighted
		// selection after layout.
		ReportTypeCombo.Select(0,0);
    }
    /// <summary>
    /// Sets MainForm.IsEncrypted from two window command codes before normal handling. When the
    /// message is 0x112 and the low four bits of WParam are masked off, code 0xF030 sets the flag
    /// to true and 0xF120 sets it to false; every other message leaves it unchanged.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        if (m.Msg == 0x112 && (((int)m.WParam & 0xFFF0) == 0xF120 || ((int)m.WParam & 0xFFF0) == 0xF030))
        {
            MainForm.IsEncrypted = false;
            if (((int)m.WParam & 0xFFF0) == 0xF030)
                MainForm.IsEncrypted = true;
        }
        // The base call runs for every message, including the two handled above, so the window
        // still performs the command.
        base.WndProc(ref m);
    }

    /// <summary>
    /// Reacts to a report type change only while IsExporting is true. The pivot grid is detached
    /// first so it is not left bound to the previous report's view during the reload.
    /// </summary>
    private void OnReportTypeChanged(object sender, System.EventArgs e)
    {
        if(IsExporting == true)
		{
			this.PivotGrid.DataSource = null;
			
			// Report type 2 is the only one whose queries read checkBox1, so the box is shown for
			// it and re-checked each time that type is chosen; other types hide it without
			// changing its value.
			if(ReportTypeCombo.SelectedIndex == 2)
			{
				checkBox1.Checked = true;
				checkBox1.Visible = true;
			}
			else
			{
				checkBox1.Visible = false;
			}
			ReloadReport();
		}
    }
    /// <summary>
    /// Writes MainForm.Phone, a looked-up text and the view's row count, formatted with
    /// MainForm.ekjg, into the main form's status label.
    /// </summary>
    void ShowRecordCount(DataView iDv)
    {
        MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + iDv.Count.ToString(MainForm.ekjg);
    }
	/// <summary>
	/// Runs the queries for one report type and binds the result; this loader is used whenever
	/// MainForm.AccessLevel is not 1. The date range, connection handling and per-query error
	/// handling are the same in every branch; an index outside 0 to 6 runs no query and leaves
	/// MainGrid unbound.
	/// </summary>
	void LoadReportData(int reportIndex)
	{
        Cursor.Current = Cursors.WaitCursor;
		DateTime d1;
		DateTime d2;
        string sSQL;

        // Round-tripping through the short date string drops the time of day, so d1 is midnight of
        // the first selected day.
        d1 = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
		d2 = System.DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
		// Adding a day to the end date makes the range reach the end of the last selected day; for
		// example, an end date of the 10th at 15:30 becomes midnight of the 11th.
		d2 = d2.AddDays(1); // covers time as well.

        // Both date parameters are set by name before any branch, so every query in the switch can
        // use the same range.
        PrimaryCommand.Parameters[StringTable.Lookup(28640)].Value = d1;
        PrimaryCommand.Parameters[StringTable.Lookup(28563)].Value = d2;

		// The grid is unbound before the tables are cleared and reloaded, and is bound again to
		// the view chosen by the branch.
		MainGrid.DataSource = null;
		MainGrid.MainView = null;
		// The connection is opened only if closed and is closed again after the switch, so one
		// connection serves all queries of a branch.
		if(DataConnection.State == ConnectionState.Closed)
		{
			DataConnection.Open();
		}		
        switch (reportIndex)
        {
            case 0:
                // Errors from Clear are swallowed so loading continues even if a table cannot be
                // emptied.
                try { InventoryDataSet.favp.Clear(); } catch { }
                try { InventoryDataSet.favo.Clear(); } catch { }

                sSQL = StringTable.Lookup(1037683);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    // Each query has its own try block: a failure shows its message and the next
                    // query still runs, leaving that table with whatever rows were loaded before
                    // the error.
                    InventoryDataSet.favo.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1036399);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favp.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = DetailView;
                MainGrid.MainView = MainGridView;
                ShowRecordCount(DetailView);
                break;
            case 1:
                // IsRefreshing = true tells ShowDrillDownData to copy the column matched for this
                // report type into the drill-down rows.
                IsRefreshing = true;
                GridModel.nameColumn.Caption = ReadColumn008.Caption;
                PivotGrid.DataSource = null;

                // All three pivot fields are bound to the same column and differ only in caption.
                this.PivotFieldC.FieldName = StringTable.Lookup(26936);
                this.PivotFieldC.Caption = StringTable.Lookup(1036574);

                this.PivotFieldD.FieldName = StringTable.Lookup(26936);
                this.PivotFieldD.Caption = StringTable.Lookup(1036648);

                this.PivotFieldE.FieldName = StringTable.Lookup(26936);
                this.PivotFieldE.Caption = StringTable.Lookup(1036658);

                try { InventoryReportDataSet.fitj.Clear(); } catch { }

                // MainForm.SelectedCode is inserted three times into the query text; the table is
                // cleared once, so the second query's rows are added to (or merged by key with)
                // the first query's rows.
                sSQL = StringTable.Lookup(1036668) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                    StringTable.Lookup(1034503) + MainForm.SelectedCode + StringTable.Lookup(1034699);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitj.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1033774) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                    StringTable.Lookup(1032692) + MainForm.SelectedCode + StringTable.Lookup(1031765);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitj.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                // PivotView feeds both the main grid and the pivot grid, and the pivot grid is
                // refreshed to pick up the new rows.
                MainGrid.DataSource = PivotView;
                MainGrid.MainView = SummaryGridViewB;
                
                PivotGrid.DataSource = PivotView;
                this.PivotGrid.Refresh();
                ShowRecordCount(PivotView);
                break;
            case 2:
                // IsRefreshing = false makes ShowDrillDownData read the other source column for
                // this report type.
                IsRefreshing = false;
                GridModel.nameColumn.Caption = ReadColumn030.Caption;
                PivotGrid.DataSource = null;
                this.PivotFieldC.FieldName = StringTable.Lookup(27639);
                this.PivotFieldC.Caption = StringTable.Lookup(1031862);

                this.PivotFieldD.FieldName = StringTable.Lookup(27639);
                this.PivotFieldD.Caption = StringTable.Lookup(1031808);

                this.PivotFieldE.FieldName = StringTable.Lookup(27639);
                this.PivotFieldE.Caption = StringTable.Lookup(1031818);

                try { InventoryReportDataSet.fitk.Clear(); } catch { }

                // checkBox1 chooses between two query middles; both share the same start and end
                // and insert MainForm.SelectedCode twice and MainForm.Region once.
                if (checkBox1.Checked)
                {
                    sSQL = StringTable.Lookup(1031828) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                        StringTable.Lookup(1030358) + MainForm.Region + StringTable.Lookup(1030524);
                }
                else
                {
                    sSQL = StringTable.Lookup(1031828) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                        StringTable.Lookup(1030492) + MainForm.Region + StringTable.Lookup(1030524);
                }
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitk.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = ReadViewB;
                MainGrid.MainView = TotalGridViewB;

                PivotGrid.DataSource = ReadViewB;
                this.PivotGrid.Refresh();
                ShowRecordCount(ReadViewB);
                break;
            case 3:
                try { InventoryDataSet.favz.Clear(); } catch { }
                try { InventoryDataSet.favy.Clear(); } catch { }

                sSQL = StringTable.Lookup(1030604) + MainForm.SelectedCode + StringTable.Lookup(1029951);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favy.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1029956);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = TotalView;
                MainGrid.MainView = SummaryGridView;

                ShowRecordCount(TotalView);
                break;
            case 4:
                try { InventoryDataSet.favz.Clear(); } catch { }
                try { InventoryDataSet.favy.Clear(); } catch { }

                sSQL = StringTable.Lookup(1029145) + MainForm.SelectedCode + StringTable.Lookup(1029379);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favy.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1029451);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = TotalView;
                MainGrid.MainView = SummaryGridView;

                ShowRecordCount(TotalView);
                break;
            case 5:
                try { InventoryDataSet.favx.Clear(); } catch { }
                try { InventoryDataSet.favw.Clear(); } catch { }

                // The query pair depends on whether MainForm.ekey equals a looked-up string; both
                // branches fill favw first and favx second and bind the same view.
                if(MainForm.ekey == StringTable.Lookup(1028996))
                {
                    sSQL = StringTable.Lookup(1029007) + MainForm.SelectedCode + StringTable.Lookup(1029951);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favw.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                    sSQL = StringTable.Lookup(1028201);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favx.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                else
                {
                    sSQL = StringTable.Lookup(1028393) + MainForm.SelectedCode + StringTable.Lookup(1029951);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favw.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                    sSQL = StringTable.Lookup(1028481);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favx.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }

                MainGrid.DataSource = ItemView;
                MainGrid.MainView = GroupGridView;

                ShowRecordCount(ItemView);
                break;
            case 6:
                // fitz is cleared once and then filled by four queries in turn, so ReportsViewB
                // shows the combined rows.
                try { InventoryReportDataSet.fitz.Clear(); } catch { }
                sSQL = StringTable.Lookup(1027711);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1027399);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1026075);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1026018);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = ReportsViewB;
                MainGrid.MainView = ReportsGridView;
                ShowRecordCount(ReportsViewB);
                break;
        }
        // Closing and resetting the cursor happen after the switch, so they apply to every branch,
        // including an unmatched index.
        DataConnection.Close();
        Cursor.Current = Cursors.Default;
    }
    /// <summary>
    /// Loader used when MainForm.AccessLevel is 1. It follows the same steps as LoadReportData,
    /// with the same tables, views and date range, but looks up different query texts in most
    /// branches.
    /// </summary>
    void LoadReportDataAlternate(int reportIndex)
    {
        Cursor.Current = Cursors.WaitCursor;
        DateTime d1;
        DateTime d2;
        string sSQL;

        d1 = System.DateTime.Parse(dateTimePicker1.Value.ToShortDateString());
        d2 = System.DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
        d2 = d2.AddDays(1); // covers time as well.

        PrimaryCommand.Parameters[StringTable.Lookup(28640)].Value = d1;
        PrimaryCommand.Parameters[StringTable.Lookup(28563)].Value = d2;

        MainGrid.DataSource = null;
        MainGrid.MainView = null;
        if (DataConnection.State == ConnectionState.Closed)
        {
            DataConnection.Open();
        }
        switch (reportIndex)
        {
            case 0:
                try { InventoryDataSet.favp.Clear(); } catch { }
                try { InventoryDataSet.favo.Clear(); } catch { }

                sSQL = StringTable.Lookup(1024699);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favo.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1036399);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favp.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = DetailView;
                MainGrid.MainView = MainGridView;
                ShowRecordCount(DetailView);
                break;
            case 1:
                IsRefreshing = true;
                GridModel.nameColumn.Caption = ReadColumn008.Caption;
                PivotGrid.DataSource = null;
                
                this.PivotFieldC.FieldName = StringTable.Lookup(26936);
                this.PivotFieldC.Caption = StringTable.Lookup(1036574);

                this.PivotFieldD.FieldName = StringTable.Lookup(26936);
                this.PivotFieldD.Caption = StringTable.Lookup(1036648);

                this.PivotFieldE.FieldName = StringTable.Lookup(26936);
                this.PivotFieldE.Caption = StringTable.Lookup(1036658);

                try { InventoryReportDataSet.fitj.Clear(); } catch { }
                sSQL = StringTable.Lookup(1024343) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                    StringTable.Lookup(1022109) + MainForm.SelectedCode + StringTable.Lookup(1034699);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitj.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1022289) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                    StringTable.Lookup(1020053) + MainForm.SelectedCode + StringTable.Lookup(1031765);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitj.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = PivotView;
                MainGrid.MainView = SummaryGridViewB;
                PivotGrid.DataSource = PivotView;
                this.PivotGrid.Refresh();
                ShowRecordCount(PivotView);
                break;
            case 2:
                IsRefreshing = false;
                GridModel.nameColumn.Caption = ReadColumn030.Caption;
                PivotGrid.DataSource = null;
                this.PivotFieldC.FieldName = StringTable.Lookup(27639);
                this.PivotFieldC.Caption = StringTable.Lookup(1031862);

                this.PivotFieldD.FieldName = StringTable.Lookup(27639);
                this.PivotFieldD.Caption = StringTable.Lookup(1031808);

                this.PivotFieldE.FieldName = StringTable.Lookup(27639);
                this.PivotFieldE.Caption = StringTable.Lookup(1031818);

                try { InventoryReportDataSet.fitk.Clear(); } catch { }
                if (checkBox1.Checked)
                {
                    // In this loader report type 2 does not insert MainForm.Region; checkBox1 only
                    // selects the closing text of the query.
                    sSQL = StringTable.Lookup(1020258) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                        StringTable.Lookup(1018644);
                }
                else
                {
                    sSQL = StringTable.Lookup(1020258) + MainForm.SelectedCode + StringTable.Lookup(664077) + MainForm.SelectedCode +
                        StringTable.Lookup(799424);
                }
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitk.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = ReadViewB;
                MainGrid.MainView = TotalGridViewB;
                PivotGrid.DataSource = ReadViewB;
                this.PivotGrid.Refresh();
                ShowRecordCount(ReadViewB);
                break;
            case 3:
                try { InventoryDataSet.favz.Clear(); } catch { }
                try { InventoryDataSet.favy.Clear(); } catch { }

                sSQL = StringTable.Lookup(1018763) + MainForm.SelectedCode + StringTable.Lookup(1018088);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favy.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                sSQL = StringTable.Lookup(1018145);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = TotalView;
                MainGrid.MainView = SummaryGridView;
                ShowRecordCount(TotalView);
                break;
            case 4:
                try { InventoryDataSet.favz.Clear(); } catch { }
                try { InventoryDataSet.favy.Clear(); } catch { }

                sSQL = StringTable.Lookup(1029145) + MainForm.SelectedCode + StringTable.Lookup(1018338);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favy.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                sSQL = StringTable.Lookup(1018330);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryDataSet.favz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = TotalView;
                MainGrid.MainView = SummaryGridView;
                ShowRecordCount(TotalView);
                break;
            case 5:
                try { InventoryDataSet.favx.Clear(); } catch { }
                try { InventoryDataSet.favw.Clear(); } catch { }

                if (MainForm.ekey == StringTable.Lookup(1028996))
                {
                    sSQL = StringTable.Lookup(1029007) + MainForm.SelectedCode + StringTable.Lookup(1018088);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favw.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                    sSQL = StringTable.Lookup(1016839);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favx.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }
                else
                {
                    sSQL = StringTable.Lookup(1028393) + MainForm.SelectedCode + StringTable.Lookup(1018088);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favw.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }

                    sSQL = StringTable.Lookup(1017079);
                    PrimaryCommand.CommandText = sSQL;
                    try
                    {
                        InventoryDataSet.favx.Load(PrimaryCommand.ExecuteReader());
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                }

                MainGrid.DataSource = ItemView;
                MainGrid.MainView = GroupGridView;
                ShowRecordCount(ItemView);
                break;
            case 6:
                try { InventoryReportDataSet.fitz.Clear(); } catch { }
                // fitz is cleared once and then filled by five consecutive queries in this loader.
                sSQL = StringTable.Lookup(1017253);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1015881);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1081101);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1081101);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                sSQL = StringTable.Lookup(1079984);
                PrimaryCommand.CommandText = sSQL;
                try
                {
                    InventoryReportDataSet.fitz.Load(PrimaryCommand.ExecuteReader());
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }

                MainGrid.DataSource = ReportsViewB;
                MainGrid.MainView = ReportsGridView;
                ShowRecordCount(ReportsViewB);
                break;
        }
        DataConnection.Close();
        Cursor.Current = Cursors.Default;
    }
    /// <summary>
    /// Reloads the current report type with the loader selected by ReloadReport.
    /// </summary>
    private void OnRefreshClick(object sender, EventArgs e)
    {
        ReloadReport();
    }
    /// <summary>
    /// Switches the chart series view to the selected ViewType; the combo's selected item must be a
    /// ViewType or the cast throws.
    /// </summary>
    private void OnChartTypeChanged(object sender, System.EventArgs e)
    {
        ChartControl.SeriesTemplate.ChangeView((ViewType)ChartTypeCombo.SelectedItem);

        // Only a 3D diagram gets runtime rotation, zooming and scrolling; 2D views keep their
        // settings.
        if (ChartControl.Diagram is Diagram3D)
        {
            Diagram3D d3D = (Diagram3D)ChartControl.Diagram;
            d3D.RuntimeRotation = true;
            d3D.RuntimeZooming = true;
            d3D.RuntimeScrolling = true;
        }
    }
	/// <summary>
	/// One check box drives three chart options: when checked, data comes by columns with column
	/// grand totals and without row grand totals; when unchecked, the reverse.
	/// </summary>
	private void OnChartDataOptionChanged(object sender, System.EventArgs e)
	{
		PivotGrid.OptionsChartDataSource.ProvideDataByColumns = ProvideByColumnsCheck.Checked;
		PivotGrid.OptionsChartDataSource.ProvideColumnGrandTotals = ProvideByColumnsCheck.Checked;
		PivotGrid.OptionsChartDataSource.ProvideRowGrandTotals = !ProvideByColumnsCheck.Checked;
	}
	/// <summary>
	/// Shows or hides PivotFieldC, then re-assigns area positions for all three fields: a visible
	/// field keeps its fixed slot (C 0, D 1, E 2) and a hidden one gets -1. Example: with C hidden
	/// and D and E visible, the indexes become -1, 1 and 2.
	/// </summary>
	private void OnFirstFieldCheckChanged(object sender, System.EventArgs e)
	{
		PivotFieldC.Visible = ShowFieldCCheck.Checked;
		if(PivotFieldC.Visible)
		{
			PivotFieldC.AreaIndex = 0;
		}
		else
		{
			PivotFieldC.AreaIndex = -1;
		}
		if(PivotFieldD.Visible)
		{
			PivotFieldD.AreaIndex = 1;
		}
		else
		{
			PivotFieldD.AreaIndex = -1;
		}
		if(PivotFieldE.Visible)
		{
			PivotFieldE.AreaIndex = 2;
		}
		else
		{
			PivotFieldE.AreaIndex = -1;
		}
	}
	/// <summary>
	/// Same as the handler for the first field but toggles PivotFieldD; the slot numbers are
	/// repeated in all three handlers and must be changed together.
	/// </summary>
	private void OnSecondFieldCheckChanged(object sender, System.EventArgs e)
	{
		PivotFieldD.Visible = ShowFieldDCheck.Checked;
		if(PivotFieldC.Visible)
		{
			PivotFieldC.AreaIndex = 0;
		}
		else
		{
			PivotFieldC.AreaIndex = -1;
		}
		if(PivotFieldD.Visible)
		{
			PivotFieldD.AreaIndex = 1;
		}
		else
		{
			PivotFieldD.AreaIndex = -1;
		}
		if(PivotFieldE.Visible)
		{
			PivotFieldE.AreaIndex = 2;
		}
		else
		{
			PivotFieldE.AreaIndex = -1;
		}
	}
	/// <summary>
	/// Same slot rules again, toggling PivotFieldE.
	/// </summary>
	private void OnThirdFieldCheckChanged(object sender, System.EventArgs e)
	{
		PivotFieldE.Visible = ShowFieldECheck.Checked;
		if(PivotFieldC.Visible)
		{
			PivotFieldC.AreaIndex = 0;
		}
		else
		{
			PivotFieldC.AreaIndex = -1;
		}
		if(PivotFieldD.Visible)
		{
			PivotFieldD.AreaIndex = 1;
		}
		else
		{
			PivotFieldD.AreaIndex = -1;
		}
		if(PivotFieldE.Visible)
		{
			PivotFieldE.AreaIndex = 2;
		}
		else
		{
			PivotFieldE.AreaIndex = -1;
		}
	}
	/// <summary>
	/// The drill-down rows are filled first so the helper shows current data when it opens at the
	/// cell's bounds.
	/// </summary>
	private void OnPivotCellDoubleClick(object sender, DevExpress.XtraPivotGrid.PivotCellEventArgs e)
	{
        ShowDrillDownData();
        drillDownHelper.Show(PivotGrid, e.Bounds);
	}
    /// <summary>
    /// Copies the underlying records of the focused pivot cell into ReportsView and binds the
    /// helper's grid to it. Rows are added one at a time through the form's BindingContext, and for
    /// each row only recognised columns are copied; a cell with no underlying records leaves the
    /// view empty apart from rows kept when the clear below is skipped.
    /// </summary>
    void ShowDrillDownData()
    {
        // The drill-down source is taken from the focused cell, not from the event arguments.
        PivotDrillDownDataSource drillDown = PivotGrid.Cells.GetFocusedCellInfo().CreateDrillDownDataSource();
        // The grid is unbound while rows are added and bound again only after the loop.
        GridModel.gridControl.DataSource = null;

        // AllowNew must be true for AddNew through the binding manager; it is switched off again
        // after the loop.
        ReportsView.AllowNew = true;

        // The table is cleared only when fpsl's fpvw is above zero.
        if (ReportsDataSet.fpsl.fpvw > 0)
        {
            ReportsDataSet.fpsl.Clear();
        }
        int index = 0;
        for (int i = 0; i < drillDown.RowCount; i++)
        {
            // AddNew moves the binding position to the new row, and that position is the index
            // written to in this iteration.
            this.BindingContext[ReportsView].AddNew();
            index = this.BindingContext[ReportsView].Position;
            foreach (PropertyDescriptor prp in ((ITypedList)drillDown).GetItemProperties(null))
            {
                // The value placed in the target column comes from one of two source columns,
                // chosen by IsRefreshing as last set by report type 1 (true) or 2 (false).
                if (IsRefreshing == true && prp.Name == StringTable.Lookup(26899))
                {
                    ReportsView[index][StringTable.Lookup(27644)] = prp.GetValue(drillDown[i]);
                }
                // This check starts a separate chain, so the three same-named columns below are
                // still tested when the first condition matched.
                if (IsRefreshing == false && prp.Name == StringTable.Lookup(29408))
                {
                    ReportsView[index][StringTable.Lookup(27644)] = prp.GetValue(drillDown[i]);
                }
                else if (prp.Name == StringTable.Lookup(24908))
                {
                    ReportsView[index][StringTable.Lookup(24908)] = prp.GetValue(drillDown[i]);
                }
                else if (prp.Name == StringTable.Lookup(25750))
                {
                    ReportsView[index][StringTable.Lookup(25750)] = prp.GetValue(drillDown[i]);
                }
                else if (prp.Name == StringTable.Lookup(29684))
                {
                    ReportsView[index][StringTable.Lookup(29684)] = prp.GetValue(drillDown[i]);
                }
            }
            // EndEdit commits the new row before the next AddNew.
            ReportsView[index].EndEdit();
        }

        ReportsView.AllowNew = false;
        GridModel.gridControl.DataSource = ReportsView;
    }
    /// <summary>
    /// Chooses the loader by MainForm.AccessLevel: level 1 uses LoadReportDataAlternate, every
    /// other level uses LoadReportData, each with the combo's selected index.
    /// </summary>
    void ReloadReport()
    {
        if (MainForm.AccessLevel == 1)
        {
            LoadReportDataAlternate(ReportTypeCombo.SelectedIndex);
            return;
        }
        LoadReportData(ReportTypeCombo.SelectedIndex);
    }
    /// <summary>
    /// The first tab gets the grid report style and every other tab the pivot report style.
    /// </summary>
    private void OnTabChanged(object sender, EventArgs e)
    {
        if (ReportTabs.SelectedTabPageIndex == 0)
        {
            ApplyStyle(MenuCommands.ViewMode.GridReport);
            return;
        }
        ApplyStyle(MenuCommands.ViewMode.PivotReport);
    }
    /// <summary>
    /// checkBox3 picks which of two routines runs, with the wait cursor shown for the duration of
    /// the call.
    /// </summary>
    private void OnPrintClick(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        if (this.checkBox3.Checked)
        {
            RefreshReportData();
        }
        else
        {
            RecalculateCosts();
        }
        Cursor.Current = Cursors.Default;
    }
}
