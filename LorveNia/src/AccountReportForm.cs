/*
 * Sets up an account report form and loads its data from the database, using the form's own
 * connection and the shared primary connection. The load handler works in a fixed order. It binds
 * grids and fonts, then fills and clones lookup lists before combos bind to them. The report type
 * then chooses detail or summary mode, which decides the captions and SQL texts. Queries fill the
 * data tables, outstanding rows are computed, and BuildSummary, the account selection and
 * RefreshTotals run on the result. A second method hides and repositions filter controls for the
 * detail layout.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Windows.Forms;
using LorveNia;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;

public partial class AccountReportForm : BaseForm
{
	/// <summary>
	/// Runs the whole form setup as one event handler and advances the splash progress at fixed
	/// steps. reportType is expected to be 1 or 2. Any other value skips both switch branches and
	/// leaves detailMode, batchCode, the period filters and the labels as they already were.
	/// </summary>
	private void LoadReportData(object sender, EventArgs e)
	{
		connection = dbFactory.CreateConnection();
		// DataTable.Clone copies only the schema, so sortedDetailView starts empty with the
		// columns of the accounts source table. It gets its rows near the end of this method, one
		// per distinct outstanding code.
		tableClone = accountsSourceView.Table.Clone();
		sortedDetailView.Table = tableClone;
		gridControl.DataSource = null;
		command = dbFactory.CreateCommand();
		command.Connection = connection;
		leftGridHost.View.Appearance.EvenRow.BackColor = MainForm.BackColorAlt;
		leftGridHost.Grid.DataSource = gridSourceView;
		// The left grid shows gridSourceView and the right grid shows currencyView. Each column is
		// bound by field name, so these names must match columns in the bound tables.
		leftGridHost.CodeColumn.FieldName = StringTable.Lookup(27570);
		leftGridHost.NameColumn.FieldName = StringTable.Lookup(221262);
		leftGridHost.DescriptionColumn.FieldName = StringTable.Lookup(24073);
		leftGridHost.AmountColumn.FieldName = StringTable.Lookup(29684);
		MainForm.SetGridFonts(leftGridHost.View);
		rightGridHost.View.Appearance.EvenRow.BackColor = MainForm.BackColorAlt;
		rightGridHost.Grid.DataSource = currencyView;
		rightGridHost.CodeColumn.FieldName = StringTable.Lookup(31788);
		rightGridHost.DescriptionColumn.FieldName = StringTable.Lookup(24073);
		rightGridHost.ValueColumn.FieldName = StringTable.Lookup(29356);
		MainForm.SetGridFonts(rightGridHost.View);
		MainForm.SetGridFonts(periodGridView);
		MainForm.SetGridFonts(summaryGridView);
		MainForm.SetGridFonts(balanceGridView);
		MainForm.SetGridFonts(detailGridView);
		MainForm.SetGridFonts(summaryGridViewB);
		MainForm.SetGridFonts(secondaryGridView);
		MainForm.SetGridFonts(totalsGridView);
		MainForm.SetGridFonts(notesGridView);
		MainForm.SetGridFonts(currencyGridView);
		MainForm.SetGridFonts(historyGridView);
		MainForm.SetGridFonts(rateGridView);
		MainForm.SetGridFonts(auxGridViewA);
		MainForm.SetGridFonts(auxGridViewB);
		MainForm.SetGridFonts(mainGridView);
		firstTabPage.Font = MainForm.DefaultFont;
		xtraTabPage2.Font = MainForm.DefaultFont;
		thirdTabPage.Font = MainForm.DefaultFont;
		fourthTabPage.Font = MainForm.DefaultFont;
		// Fills statusList from a setting before noteLookup and rateLookupB bind to it further
		// down.
		formHelpers.FillFromSetting(StringTable.Lookup(753610), statusList);
		accountsView.AllowNew = false;
		// Both check queries run on MainForm.ConnectionPrimary. It is opened only if it is closed,
		// but it is closed after the settings load whether or not it was open before.
		openCommand.Connection = MainForm.ConnectionPrimary;
		checkCommand.Connection = MainForm.ConnectionPrimary;
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		checkCommand.CommandText = StringTable.Lookup(753615);
		// Export stays off unless the scalar result's text equals the expected value. Any
		// exception, including a null result whose ToString throws, leaves it false. This flag
		// later decides whether the export queries run or tab 5 is removed.
		bool exportEnabled = false;
		try
		{
			if (checkCommand.ExecuteScalar().ToString() == StringTable.Lookup(687596))
			{
				exportEnabled = true;
			}
		}
		catch
		{
		}
		checkCommand.CommandText = StringTable.Lookup(674055);
		try
		{
			// A failed settings query is ignored and SettingsTable keeps whatever it held, so
			// loading continues.
			reportData.SettingsTable.Load(checkCommand.ExecuteReader());
		}
		catch
		{
		}
		MainForm.ConnectionPrimary.Close();
		// The language chooses which column sortableView is ordered by.
		if (MainForm.Language == StringTable.Lookup(681669))
		{
			sortableView.Sort = StringTable.Lookup(28831);
		}
		else
		{
			sortableView.Sort = StringTable.Lookup(226467);
		}
		// typeList, typeListB and noteList are filled with the same key, so they hold the same
		// entries but stay separate list objects.
		FillLookupItems(StringTable.Lookup(674209), revenueList);
		FillLookupItems(StringTable.Lookup(674210), closingList);
		FillLookupItems(StringTable.Lookup(674215), debitList);
		FillLookupItems(StringTable.Lookup(707112), creditList);
		FillLookupItems(StringTable.Lookup(674216), typeList);
		FillLookupItems(StringTable.Lookup(674216), typeListB);
		FillLookupItems(StringTable.Lookup(674216), noteList);
		FillLookupItems(StringTable.Lookup(674221), currencyItems);
		FillLookupItems(StringTable.Lookup(752642), rateListB);
		FrmSplash.piProgress = 30;
		progressForm.Refresh();
		// An empty revenue, debit or credit list gets one entry with an empty code so its combos
		// still have an item. The other lists get no such fallback. This must happen before the
		// clones below so the copies carry the entry too.
		if (revenueList.Count == 0)
		{
			revenueList.Add(new MiscTable(string.Empty, MainForm.LookupString(StringTable.Lookup(681632))));
		}
		if (debitList.Count == 0)
		{
			debitList.Add(new MiscTable(string.Empty, MainForm.LookupString(StringTable.Lookup(681632))));
		}
		if (creditList.Count == 0)
		{
			creditList.Add(new MiscTable(string.Empty, MainForm.LookupString(StringTable.Lookup(681632))));
		}
		// ArrayList.Clone is shallow. The copies are new list objects for separate controls, but
		// the MiscTable items inside are shared with the source list.
		debitListCopy = (ArrayList)debitList.Clone();
		creditListCopy = (ArrayList)creditList.Clone();
		revenueListB = (ArrayList)revenueList.Clone();
		revenueListC = (ArrayList)revenueList.Clone();
		// The period list always has these six fixed entries. periodList feeds comboBox12, and its
		// clone feeds accountLookup and rateLookupA.
		periodList.Add(new MiscTable(StringTable.Lookup(687596), MainForm.LookupString(StringTable.Lookup(707117))));
		periodList.Add(new MiscTable(StringTable.Lookup(675816), MainForm.LookupString(StringTable.Lookup(707123))));
		periodList.Add(new MiscTable(StringTable.Lookup(707129), MainForm.LookupString(StringTable.Lookup(707593))));
		periodList.Add(new MiscTable(StringTable.Lookup(707131), MainForm.LookupString(StringTable.Lookup(707133))));
		periodList.Add(new MiscTable(StringTable.Lookup(707075), MainForm.LookupString(StringTable.Lookup(707077))));
		periodList.Add(new MiscTable(StringTable.Lookup(707083), MainForm.LookupString(StringTable.Lookup(707085))));
		periodListCopy = (ArrayList)periodList.Clone();
		accountLookup.DataSource = periodListCopy;
		currencyLookup.DataSource = currencyItems;
		noteLookup.DataSource = statusList;
		repositoryItemLookUpEdit4.DataSource = noteList;
		rateLookupA.DataSource = periodListCopy;
		rateLookupB.DataSource = statusList;
		comboBox12.DataSource = periodList;
		comboBox14.DataSource = debitListCopy;
		comboBox15.DataSource = creditList;
		comboBox16.DataSource = revenueListC;
		// Two separate clones of the global currency list, so this form binds to its own list
		// objects and not to MainForm.CurrencyItems itself.
		currencyList = (ArrayList)MainForm.CurrencyItems.Clone();
		currencyListCopy = (ArrayList)MainForm.CurrencyItems.Clone();
		comboBox2.DataSource = currencyList;
		comboBox7.DataSource = typeList;
		currencyLookupB.DataSource = currencyListCopy;
		currencyLookupC.DataSource = currencyListCopy;
		splitContainer.BringToFront();
		// Caption and default-account strings come from the tertiary lookup. defaultAccountCode
		// and defaultAccountName are used again in the report-type switch.
		captionStart = MainForm.LookupTertiaryString(StringTable.Lookup(752647));
		captionCurrency = MainForm.LookupTertiaryString(StringTable.Lookup(706103));
		captionHeaderFrom = MainForm.LookupTertiaryString(StringTable.Lookup(706098));
		captionHeaderTo = MainForm.LookupTertiaryString(StringTable.Lookup(752648));
		captionDebit = MainForm.LookupTertiaryString(StringTable.Lookup(224815));
		captionCredit = MainForm.LookupTertiaryString(StringTable.Lookup(224779));
		captionIncome = MainForm.LookupTertiaryString(StringTable.Lookup(674210));
		captionRevenue = MainForm.LookupTertiaryString(StringTable.Lookup(674209));
		captionExpense = MainForm.LookupTertiaryString(StringTable.Lookup(674215));
		captionBalance = MainForm.LookupTertiaryString(StringTable.Lookup(752653));
		defaultAccountCode = MainForm.LookupTertiaryString(StringTable.Lookup(706110));
		defaultAccountName = MainForm.LookupTertiaryString(StringTable.Lookup(752654));
		captionNote = MainForm.LookupTertiaryString(StringTable.Lookup(666575));
		captionOpening = MainForm.LookupTertiaryString(StringTable.Lookup(752659));
		captionEnd = MainForm.LookupTertiaryString(StringTable.Lookup(752660));
		captionTotal = MainForm.LookupTertiaryString(StringTable.Lookup(752665));
		captionSubtotal = MainForm.LookupTertiaryString(StringTable.Lookup(752666));
		captionClosing = MainForm.LookupTertiaryString(StringTable.Lookup(752671));
		captionRate = MainForm.LookupTertiaryString(StringTable.Lookup(706104));
		captionAmount = MainForm.LookupTertiaryString(StringTable.Lookup(706109));
		// accountList is shared by three lookups, while comboBox3 gets its own clone, sourceList.
		accountList = (ArrayList)MainForm.AccountItems.Clone();
		sourceList = (ArrayList)MainForm.AccountItems.Clone();
		accountLookupA.DataSource = accountList;
		accountLookupB.DataSource = accountList;
		accountLookupC.DataSource = accountList;
		notesLookupB.DataSource = rateListB;
		comboBox3.DataSource = sourceList;
		// The report type sets detailMode, the batch code, the header captions, the four period
		// filters, the label texts and the help keyword. The later SQL and layout choices depend
		// on these.
		switch (reportType)
		{
		case 1:
		{
			detailMode = true;
			batchCode = StringTable.Lookup(714213);
			headerCaption = StringTable.Lookup(752736);
			headerCaptionAlt = StringTable.Lookup(752725);
			periodFilterA = StringTable.Lookup(752774);
			periodFilterB = StringTable.Lookup(707098);
			periodFilterC = StringTable.Lookup(752779);
			periodFilterD = StringTable.Lookup(707097);
			label7.Text = MainForm.LookupString(StringTable.Lookup(707103));
			label8.Text = MainForm.LookupString(StringTable.Lookup(752780));
			label11.Text = MainForm.LookupString(StringTable.Lookup(707173));
			label16.Text = label11.Text;
			label18.Text = label11.Text + StringTable.Lookup(680504);
			label28.Text = MainForm.LookupString(StringTable.Lookup(707179));
			detailTab.Text = MainForm.LookupString(StringTable.Lookup(752786));
			helpProvider.SetHelpKeyword(this, StringTable.Lookup(752792));
			// An empty default name falls back to the code. With an empty name and code C, both
			// fallback entries below then hold C.
			if (string.IsNullOrEmpty(defaultAccountName))
			{
				defaultAccountName = defaultAccountCode;
			}
			FillLookupItems(StringTable.Lookup(752870), defaultAccounts);
			// If the setting gives no default accounts, two entries built from the code and name
			// are used instead. The clone gives secondaryCombo2 its own list.
			if (defaultAccounts.Count == 0)
			{
				defaultAccounts.Add(new MiscTable(defaultAccountCode, MainForm.LookupSecondaryString(defaultAccountCode)));
				defaultAccounts.Add(new MiscTable(defaultAccountName, MainForm.LookupSecondaryString(defaultAccountName)));
			}
			defaultAccountsCopy = (ArrayList)defaultAccounts.Clone();
			defaultAccountCombo.DataSource = defaultAccounts;
			secondaryCombo2.DataSource = defaultAccountsCopy;
			break;
		}
		// Summary mode has no default-account choice, so its label, combos and button are hidden.
		case 2:
			detailMode = false;
			batchCode = StringTable.Lookup(707143);
			headerCaption = StringTable.Lookup(752875);
			headerCaptionAlt = StringTable.Lookup(752860);
			periodFilterA = StringTable.Lookup(698219);
			periodFilterB = StringTable.Lookup(707149);
			periodFilterC = StringTable.Lookup(752913);
			periodFilterD = StringTable.Lookup(707144);
			label7.Text = MainForm.LookupString(StringTable.Lookup(707150));
			label8.Text = MainForm.LookupString(StringTable.Lookup(752914));
			label11.Text = MainForm.LookupString(StringTable.Lookup(707156));
			label16.Text = label11.Text;
			label18.Text = label11.Text + StringTable.Lookup(680504);
			label28.Text = MainForm.LookupString(StringTable.Lookup(681415));
			detailTab.Text = MainForm.LookupString(StringTable.Lookup(752920));
			helpProvider.SetHelpKeyword(this, StringTable.Lookup(752926));
			defaultAccountLabel.Visible = false;
			label51.Visible = false;
			defaultAccountCombo.Visible = false;
			secondaryCombo2.Visible = false;
			button3.Visible = false;
			break;
		}
		// Grid captions copy label texts here, after the switch, so they follow whichever mode's
		// texts were set.
		summaryGridViewB.ViewCaption = tabPage1.Text;
		secondaryGridView.ViewCaption = MainForm.LookupString(StringTable.Lookup(707106));
		captionColumn.Caption = label5.Text;
		valueColumn.Caption = label6.Text;
		headerColumn.Caption = label28.Text;
		defaultAccountLabel.Text = label16.Text;
		label51.Text = label18.Text;
		FrmSplash.piProgress = 40;
		progressForm.Refresh();
		// Three SQL texts depend on detailMode. The summary text places MainForm.SelectedCode into
		// the query twice by string concatenation.
		string openingSql = "";
		string codeSql = "";
		string summarySql = "";
		if (detailMode)
		{
			button4.Visible = true;
			// label24 changes only when both the culture name and the language match. Otherwise it
			// keeps its designer text.
			if (System.Globalization.CultureInfo.CurrentCulture.Name == StringTable.Lookup(226389) && MainForm.Language == StringTable.Lookup(681669))
			{
				label24.Text = StringTable.Lookup(753008);
			}
			openingSql = StringTable.Lookup(706823);
			codeSql = StringTable.Lookup(753020);
			summarySql = StringTable.Lookup(752423) + MainForm.SelectedCode + StringTable.Lookup(752559) + MainForm.SelectedCode + StringTable.Lookup(675823);
		}
		else
		{
			button4.Visible = false;
			openingSql = StringTable.Lookup(672035);
			codeSql = StringTable.Lookup(752570);
			summarySql = StringTable.Lookup(751985) + MainForm.SelectedCode + StringTable.Lookup(752559) + MainForm.SelectedCode + StringTable.Lookup(675823);
		}
		// These three calls run only after detailMode, the captions and the column captions are
		// set.
		SetLookupState(true);
		InitializeGridColumns();
		InitializeFilters();
		string accountSql = "";
		string batchSql = "";
		// Access level 4 chooses a different account query pair and batch prefix. Both batch
		// queries concatenate batchCode, periodFilterA and SelectedCode (twice) in the same order,
		// and differ only in their first part.
		if (MainForm.AccessLevel == 4)
		{
			if (MainForm.Language == StringTable.Lookup(681669))
			{
				accountSql = StringTable.Lookup(674222);
			}
			else
			{
				accountSql = StringTable.Lookup(673583);
			}
			batchSql = StringTable.Lookup(752081) + batchCode + StringTable.Lookup(750432) + periodFilterA + StringTable.Lookup(750454) + MainForm.SelectedCode + StringTable.Lookup(750412) + MainForm.SelectedCode + StringTable.Lookup(750503);
		}
		else
		{
			if (MainForm.Language == StringTable.Lookup(681669))
			{
				accountSql = StringTable.Lookup(673257);
			}
			else
			{
				accountSql = StringTable.Lookup(672612);
			}
			batchSql = StringTable.Lookup(750525) + batchCode + StringTable.Lookup(750432) + periodFilterA + StringTable.Lookup(750454) + MainForm.SelectedCode + StringTable.Lookup(750412) + MainForm.SelectedCode + StringTable.Lookup(750503);
		}
		defaultDatePicker.Value = MainForm.BaseDate;
		// One GetPeriodSE object is processed twice: the start date is taken after the first call,
		// the end date after the second. The StartDate later stored on outstanding rows is read
		// after this second call.
		GetPeriodSE range = new GetPeriodSE();
		range.Process(StringTable.Lookup(687596));
		dateTimePicker1.Value = range.StartDate;
		range.Process(StringTable.Lookup(672103));
		dateTimePicker2.Value = range.EndDate;
		// The other pickers copy only the date part, without time, of the first range, while the
		// remaining three take MainForm.BaseDate.
		dateTimePicker3.Value = dateTimePicker1.Value.Date;
		endDateSummary.Value = dateTimePicker2.Value.Date;
		dateTimePicker6.Value = dateTimePicker1.Value.Date;
		periodEndPicker.Value = dateTimePicker2.Value.Date;
		rangeStartPicker.Value = dateTimePicker1.Value.Date;
		rangeEndPicker.Value = dateTimePicker2.Value.Date;
		compareStartPicker.Value = dateTimePicker1.Value.Date;
		compareEndPicker.Value = dateTimePicker2.Value.Date;
		dateTimePicker5.Value = MainForm.BaseDate;
		valueDatePicker.Value = MainForm.BaseDate;
		asOfPicker.Value = MainForm.BaseDate;
		FrmSplash.piProgress = 60;
		progressForm.Refresh();
		// The form's own connection serves every data query below. Each table load is guarded, so
		// a failing query leaves that table as it was and loading moves on to the next.
		if (connection.State == ConnectionState.Closed)
		{
			connection.Open();
		}
		command.CommandText = openingSql;
		try
		{
			reportData.OpeningTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		// Items are built in order of this first sort. defaultRowIndex ends as the last index, in
		// that order, whose numeric field parses to 0. If no row matches, it keeps its earlier
		// value.
		openingView.Sort = StringTable.Lookup(28831);
		for (int i = 0; i < openingView.Count; i++)
		{
			openingItems.Add(new MiscTable(openingView[i][StringTable.Lookup(26531)].ToString(), openingView[i][StringTable.Lookup(28831)].ToString()));
			if (double.Parse(openingView[i][StringTable.Lookup(100187)].ToString()) == 0.0)
			{
				defaultRowIndex = i;
			}
		}
		// comboBox4 and openingCombo get separate lists. The view is then re-sorted by the other
		// column for later lookups.
		openingItemsCopy = (ArrayList)openingItems.Clone();
		comboBox4.DataSource = openingItems;
		openingCombo.DataSource = openingItemsCopy;
		openingView.Sort = StringTable.Lookup(26531);
		command.CommandText = accountSql;
		try
		{
			accountData.AccountTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		command.CommandText = batchSql;
		try
		{
			reportData.BatchTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		command.CommandText = codeSql;
		try
		{
			reportData.CodeTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		command.CommandText = summarySql;
		try
		{
			reportData.SummaryTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		// The detail query has four forms, chosen by detailMode and access level 1. All embed
		// SelectedCode five times and share the same closing parts.
		if (detailMode)
		{
			if (MainForm.AccessLevel == 1)
			{
				command.CommandText = StringTable.Lookup(748796) + MainForm.SelectedCode + StringTable.Lookup(749012) + MainForm.SelectedCode + StringTable.Lookup(748152) + MainForm.SelectedCode + StringTable.Lookup(748386) + MainForm.SelectedCode + StringTable.Lookup(748406) + MainForm.SelectedCode + StringTable.Lookup(748358);
			}
			else
			{
				command.CommandText = StringTable.Lookup(748496) + MainForm.SelectedCode + StringTable.Lookup(747833) + MainForm.SelectedCode + StringTable.Lookup(747950) + MainForm.SelectedCode + StringTable.Lookup(748386) + MainForm.SelectedCode + StringTable.Lookup(748406) + MainForm.SelectedCode + StringTable.Lookup(748358);
			}
		}
		else if (MainForm.AccessLevel == 1)
		{
			command.CommandText = StringTable.Lookup(747174) + MainForm.SelectedCode + StringTable.Lookup(747407) + MainForm.SelectedCode + StringTable.Lookup(746499) + MainForm.SelectedCode + StringTable.Lookup(748386) + MainForm.SelectedCode + StringTable.Lookup(746936) + MainForm.SelectedCode + StringTable.Lookup(748358);
		}
		else
		{
			command.CommandText = StringTable.Lookup(746896) + MainForm.SelectedCode + StringTable.Lookup(746182) + MainForm.SelectedCode + StringTable.Lookup(746318) + MainForm.SelectedCode + StringTable.Lookup(748386) + MainForm.SelectedCode + StringTable.Lookup(746936) + MainForm.SelectedCode + StringTable.Lookup(748358);
		}
		try
		{
			reportData.DetailTable.Load(command.ExecuteReader());
		}
		catch
		{
		}
		// The connection is closed between the two load phases. BuildSummary runs here on the
		// tables loaded so far.
		connection.Close();
		BuildSummary();
		FrmSplash.piProgress = 75;
		progressForm.Refresh();
		// Reopened for the outstanding query and the combo queries. These reads are not wrapped in
		// a try, so their exceptions leave the method.
		reportData.CodeTable.DefaultView.Sort = StringTable.Lookup(29260);
		if (connection.State == ConnectionState.Closed)
		{
			connection.Open();
		}
		if (detailMode)
		{
			command.CommandText = StringTable.Lookup(745772) + MainForm.SelectedCode + StringTable.Lookup(745962) + MainForm.SelectedCode + StringTable.Lookup(745980);
		}
		else
		{
			command.CommandText = StringTable.Lookup(745947) + MainForm.SelectedCode + StringTable.Lookup(666270) + MainForm.SelectedCode + StringTable.Lookup(745980);
		}
		// AllowNew is true only while rows are added through the BindingContext, and is set back
		// to false after the loop.
		outstandingView.AllowNew = true;
		DbDataReader dbDataReader = command.ExecuteReader();
		double totalAmount = 0.0;
		double baseAmount = 0.0;
		double settledAmount = 0.0;
		while (dbDataReader.Read())
		{
			// AddNew appends a row, and the currency manager's Position gives its index in
			// outstandingView for the assignments that follow.
			BindingContext[outstandingView].AddNew();
			int position = BindingContext[outstandingView].Position;
			// Each of the three amounts is parsed on its own. A missing, DBNull or non-numeric
			// value becomes 0.0 without affecting the other two.
			try
			{
				totalAmount = double.Parse(dbDataReader[StringTable.Lookup(27122)].ToString());
			}
			catch
			{
				totalAmount = 0.0;
			}
			try
			{
				baseAmount = double.Parse(dbDataReader[StringTable.Lookup(29684)].ToString());
			}
			catch
			{
				baseAmount = 0.0;
			}
			try
			{
				settledAmount = double.Parse(dbDataReader[StringTable.Lookup(27588)].ToString());
			}
			catch
			{
				settledAmount = 0.0;
			}
			// Every generated row gets the same fixed marker value in this column.
			outstandingView[position][StringTable.Lookup(27028)] = StringTable.Lookup(666405);
			// Outstanding amount is the unsettled part of the total, scaled by the base-to-total
			// ratio. Example: total 200, settled 50, base 100 gives (200-50)*(100/200) = 75 before
			// rounding. A zero total stores 0 instead of dividing.
			outstandingView[position][StringTable.Lookup(29676)] = (totalAmount == 0.0) ? 0.0 : Math.Round((totalAmount - settledAmount) * (baseAmount / totalAmount), MainForm.DecimalPlaces, MainForm.RoundingMode);
			// These columns receive the raw reader values and not the parsed numbers, so a DBNull
			// stays DBNull here even though it counted as 0 above.
			outstandingView[position][StringTable.Lookup(29684)] = dbDataReader[StringTable.Lookup(29684)];
			outstandingView[position][StringTable.Lookup(27122)] = dbDataReader[StringTable.Lookup(27122)];
			outstandingView[position][StringTable.Lookup(27588)] = dbDataReader[StringTable.Lookup(27588)];
			outstandingView[position][StringTable.Lookup(29260)] = dbDataReader[StringTable.Lookup(29260)];
			outstandingView[position][StringTable.Lookup(27020)] = range.StartDate;
			outstandingView[position][StringTable.Lookup(27090)] = false;
			// EndEdit commits the row before the next AddNew.
			outstandingView[position].EndEdit();
		}
		dbDataReader.Close();
		// The first column of each result row is added as an item, in reader order, to fromCombo
		// and then to comboBox20.
		command.CommandText = StringTable.Lookup(706891);
		dbDataReader = command.ExecuteReader();
		while (dbDataReader.Read())
		{
			fromCombo.Items.Add(dbDataReader[0]);
		}
		dbDataReader.Close();
		command.CommandText = StringTable.Lookup(706971);
		dbDataReader = command.ExecuteReader();
		while (dbDataReader.Read())
		{
			comboBox20.Items.Add(dbDataReader[0]);
		}
		dbDataReader.Close();
		// With export enabled, the query text depends on the mode, and any failure just leaves
		// exportModeBox partly or fully empty. Without it, the tab at index 5 is removed, so that
		// tab must exist at this index.
		if (exportEnabled)
		{
			if (detailMode)
			{
				command.CommandText = StringTable.Lookup(745112);
			}
			else
			{
				command.CommandText = StringTable.Lookup(745174);
			}
			try
			{
				dbDataReader = command.ExecuteReader();
				while (dbDataReader.Read())
				{
					exportModeBox.Items.Add(dbDataReader[0]);
				}
				dbDataReader.Close();
			}
			catch
			{
			}
		}
		else
		{
			tabControl.TabPages.RemoveAt(5);
		}
		connection.Close();
		outstandingView.AllowNew = false;
		// For each distinct code in the outstanding rows, the matching account is copied into
		// sortedDetailView. Codes that Find cannot match are skipped. DataView.Find searches by
		// the view's sort key, so accountsSourceView must be sorted by the code column.
		ArrayList distinctCodes = new ArrayList();
		MainForm.FillDistinctValues(outstandingView, StringTable.Lookup(29260), distinctCodes);
		int sourceIndex = -1;
		int targetIndex = -1;
		for (int j = 0; j < distinctCodes.Count; j++)
		{
			sourceIndex = accountsSourceView.Find(distinctCodes[j]);
			if (sourceIndex != -1)
			{
				BindingContext[sortedDetailView].AddNew();
				targetIndex = BindingContext[sortedDetailView].Position;
				sortedDetailView[targetIndex][StringTable.Lookup(29260)] = accountsSourceView[sourceIndex][StringTable.Lookup(29260)];
				sortedDetailView[targetIndex][StringTable.Lookup(226278)] = accountsSourceView[sourceIndex][StringTable.Lookup(226278)];
				sortedDetailView[targetIndex].EndEdit();
			}
		}
		// dataLoaded is set only after all tables and generated rows are filled, and before the
		// account selection below.
		dataLoaded = true;
		string accountCode = "";
		// The starting account is the trimmed code of the first row in selectedView. If the view
		// is empty, the account is cleared and details are refreshed with false.
		if (selectedView.Count > 0)
		{
			accountCode = selectedView[0].Row[StringTable.Lookup(31788)].ToString().Trim();
		}
		FrmSplash.piProgress = 90;
		progressForm.Refresh();
		System.Windows.Forms.Cursor.Current = Cursors.Default;
		if (selectedView.Count > 0)
		{
			SelectAccount(accountCode);
		}
		else
		{
			ClearAccount();
			RefreshDetails(false);
		}
		FrmSplash.piProgress = 95;
		progressForm.Refresh();
		SelectDefaultComboItem();
		formBackColor = BackColor;
		closeButtonBackColor = checkBoxClose.BackColor;
		viewMode = MenuCommands.ViewMode.AccountReport;
		ApplyViewMode(viewMode);
		UpdateButtons();
		FrmSplash.piProgress = 100;
		progressForm.Refresh();
		// ArrangeLayout is attached to SizeChanged only now, so resizes during loading do not call
		// it.
		base.SizeChanged += ArrangeLayout;
		formHelpers.RestoreFormState(this);
		// Saved grid layouts are keyed by the form's Text plus a suffix, so a form with a
		// different Text restores a different saved state.
		formHelpers.RestoreGridState(Text + StringTable.Lookup(745236), layoutStateMain);
		formHelpers.RestoreGridState(Text + StringTable.Lookup(706051), layoutStateSub);
		SetToolbarIcons(false);
		// Under suspended layout, each of tabs 4 down to 0 is selected once, and the control ends
		// on the first tab.
		tabControl.SuspendLayout();
		tabControl.SelectedIndex = 4;
		tabControl.SelectedIndex = 3;
		tabControl.SelectedIndex = 2;
		tabControl.SelectedIndex = 1;
		tabControl.SelectedIndex = 0;
		tabControl.ResumeLayout();
		// The direct ArrangeLayout call happens only when MainForm.IsEncrypted is true.
		if (MainForm.IsEncrypted)
		{
			ArrangeLayout(this, new EventArgs());
		}
		// The progress form is disposed and formBusy cleared before RefreshTotals, which is the
		// last step apart from hiding detailColumn in detail mode.
		progressForm.Dispose();
		formBusy = false;
		RefreshTotals();
		if (detailMode)
		{
			detailColumn.Visible = false;
		}
	}

	/// <summary>
	/// Hides the default-account, filter and selector controls and moves the remaining text boxes
	/// and labels into the freed places. Order matters here: label9 takes label29's old location
	/// before label29 moves to label11's, and if these two lines were swapped both labels would end
	/// up at label11's spot. Hidden controls keep their Location, so positions can be read from
	/// controls hidden here. textBox24 is given textBox21's width to line up with it.
	/// </summary>
	private void ArrangeDetailLayout()
	{
		comboBox6.Visible = false;
		button16.Visible = false;
		button24.Visible = false;
		label7.Visible = false;
		label8.Visible = false;
		label13.Location = label7.Location;
		textBox20.Location = comboBox6.Location;
		label9.Location = label29.Location;
		label29.Location = label11.Location;
		textBox21.Location = filterControlE.Location;
		textBox24.Location = filterControlD.Location;
		textBox24.Width = textBox21.Width;
		filterControlA.Visible = false;
		filterControlE.Visible = false;
		filterControlD.Visible = false;
		filterControlC.Visible = false;
		filterControlB.Visible = false;
		label11.Visible = false;
		label12.Visible = false;
		label36.Visible = false;
		defaultAccountLabel.Visible = false;
		label51.Visible = false;
		defaultAccountCombo.Visible = false;
		secondaryCombo2.Visible = false;
		detailGridView.OptionsDetail.ShowDetailTabs = false;
	}
}
