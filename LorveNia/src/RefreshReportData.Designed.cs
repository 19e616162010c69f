/*
 * Builds a balance report per code in two passes, loading rows from ODBC queries on
 * MainForm.ConnectionPrimary and moving MainForm.ProgressBar from 10 to 100. Here "code" means the
 * column that is compared with lastCode. The first pass gathers opening values and the movements
 * dated before the chosen start date. It folds them into running balances and quantities per code
 * and copies the resulting table into openingTable. The second pass clears the rows and reloads
 * the movements from the start date up to midnight after the end date. It adds one carried-forward
 * row for each row of that copy and then works out the running figures again. Every step edits
 * rows through workingView and looks rows up in originalView by code, so the row filter and sort
 * set just before a loop decide which rows it touches.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data.PivotGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraWaitForm;

public partial class BalanceReportForm : BaseForm
{
	/// <summary>
	/// Assumes comboBox1.SelectedValue is not null, since it is turned into a string at once.
	/// originalView must be sorted on the code column alone, because Find is called on it with a
	/// single key. The three views and InventoryReportDataSet must already be set up by the form.
	/// </summary>
	private void RefreshReportData()
	{
		// The filter is cleared first so the clears and loops that follow see every row, not the
		// rows left visible by an earlier run.
		workingView.RowFilter = "";
		MainForm.ProgressBar.Visible = true;
		MainForm.ProgressBar.Value = 10;
		// entryLabel is written into each opening and carried-forward row. It is also joined into
		// the row filters used by the swap and factor steps.
		string entryLabel = MainForm.LookupString(StringTable.Lookup(882028));
		string rangeClause = "";
		string rangeClause2 = "";
		string rangeClause3 = "";
		// When selectedGroup equals the sentinel StringTable.Lookup(792121), no group clauses are
		// built and the single-key lookup path is used. Any other value switches on the extra
		// group queries and the two-key lookup.
		string selectedGroup = comboBox1.SelectedValue.ToString();
		string groupClause = "";
		string groupClause2 = "";
		string groupClause3 = "";
		string groupClause4 = "";
		// Each of the four group clauses wraps the same selected value in a different prefix and
		// the same closing text. Each clause is meant for a different query.
		if (selectedGroup != StringTable.Lookup(792121))
		{
			groupClause = StringTable.Lookup(939037) + selectedGroup + StringTable.Lookup(737044);
			groupClause2 = StringTable.Lookup(939130) + selectedGroup + StringTable.Lookup(737044);
			groupClause3 = StringTable.Lookup(939094) + comboBox1.SelectedValue.ToString() + StringTable.Lookup(737044);
			groupClause4 = StringTable.Lookup(939187) + comboBox1.SelectedValue.ToString() + StringTable.Lookup(737044);
		}
		// Doubling each single quote stops a quote typed in the range boxes from ending the SQL
		// string literal it is placed in; for example a'b becomes a''b.
		string fromText = rangeFromBox.Text.Replace("'", "''");
		string toText = rangeToBox.Text.Replace("'", "''");
		// The four range clauses take the same from and to text. Only their surrounding text
		// differs, to fit the query each one is used in.
		rangeClause = StringTable.Lookup(1004877) + fromText + StringTable.Lookup(1004963) + toText + StringTable.Lookup(737044);
		rangeClause2 = StringTable.Lookup(1004991) + fromText + StringTable.Lookup(1004957) + toText + StringTable.Lookup(737044);
		rangeClause3 = StringTable.Lookup(1004993) + fromText + StringTable.Lookup(1005018) + toText + StringTable.Lookup(737044);
		string rangeClause4 = StringTable.Lookup(1004093) + fromText + StringTable.Lookup(1004059) + toText + StringTable.Lookup(737044);
		DateTime pickedDate = dateTimePicker3.Value;
		// Formatting the date as a short date and parsing it back drops the time of day, so 14:30
		// on a day becomes midnight of that day. Both steps use the current culture.
		DateTime startDate = DateTime.Parse(pickedDate.ToShortDateString());
		pickedDate = ToDatePicker.Value;
		// One day is added before the time is dropped, so endDate is midnight after the day chosen
		// in ToDatePicker.
		pickedDate = pickedDate.AddDays(1.0);
		DateTime endDate = DateTime.Parse(pickedDate.ToShortDateString());
		// Today is only a starting value. openingDate is replaced at the fallback step when no
		// opening rows exist for startDate, and it is used only on that path.
		DateTime openingDate = DateTime.Today;
		workingView.RowFilter = "";
		// All eight commands share MainForm.ConnectionPrimary. The connection is opened before
		// each batch of queries and closed after it, so the commands run only between those calls.
		OdbcCommand accountsCommand = new OdbcCommand();
		OdbcCommand openingCommand = new OdbcCommand();
		OdbcCommand rangeCommand = new OdbcCommand();
		OdbcCommand entriesCommand = new OdbcCommand();
		OdbcCommand postingsCommand = new OdbcCommand();
		OdbcCommand groupEntriesCommand = new OdbcCommand();
		OdbcCommand groupPostingsCommand = new OdbcCommand();
		OdbcCommand groupDateCommand = new OdbcCommand();
		accountsCommand.Connection = MainForm.ConnectionPrimary;
		openingCommand.Connection = MainForm.ConnectionPrimary;
		rangeCommand.Connection = MainForm.ConnectionPrimary;
		entriesCommand.Connection = MainForm.ConnectionPrimary;
		postingsCommand.Connection = MainForm.ConnectionPrimary;
		groupEntriesCommand.Connection = MainForm.ConnectionPrimary;
		groupPostingsCommand.Connection = MainForm.ConnectionPrimary;
		groupDateCommand.Connection = MainForm.ConnectionPrimary;
		// The database type only picks which of two leading texts the accounts query starts with.
		// The range clause, the selected code and the ending are the same for both.
		if (MainForm.DatabaseType == StringTable.Lookup(681669))
		{
			accountsCommand.CommandText = StringTable.Lookup(1003621) + rangeClause + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
		}
		else
		{
			accountsCommand.CommandText = StringTable.Lookup(1003848) + rangeClause + StringTable.Lookup(1003795) + MainForm.SelectedCode + StringTable.Lookup(939504);
		}
		// With no group, the opening query is fixed text. groupDateCommand gets text only in the
		// group case, and it is only executed on that path.
		if (selectedGroup == StringTable.Lookup(792121))
		{
			openingCommand.CommandText = StringTable.Lookup(990601);
		}
		else
		{
			openingCommand.CommandText = StringTable.Lookup(1003334) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(989951) + fromText + StringTable.Lookup(1002739) + toText + StringTable.Lookup(1002695);
			groupDateCommand.CommandText = StringTable.Lookup(1002696) + fromText + StringTable.Lookup(961305) + selectedGroup + StringTable.Lookup(675629);
		}
		// OdbcCommand binds parameters by position, so the order of these Add calls must match the
		// order of the placeholders in each query text. openingCommand has only the first of the
		// two date parameters.
		openingCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
		rangeCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
		rangeCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
		rangeCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		rangeCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
		entriesCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
		entriesCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
		postingsCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
		postingsCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
		groupEntriesCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
		groupEntriesCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
		groupPostingsCommand.Parameters.Add(StringTable.Lookup(28640), OdbcType.DateTime, 0);
		groupPostingsCommand.Parameters.Add(StringTable.Lookup(28563), OdbcType.DateTime, 0);
		// Both tables are emptied before loading. An exception from either Clear is ignored and
		// the method carries on.
		try
		{
			workingView.Table.Clear();
			openingView.Table.Clear();
		}
		catch
		{
		}
		// The connection is opened only when it is closed, so an already open connection is
		// reused.
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		try
		{
			// The accounts rows go into BalanceTable. If the query fails, the table stays empty
			// and the later loops simply find no rows.
			InventoryReportDataSet.BalanceTable.Load(accountsCommand.ExecuteReader());
		}
		catch
		{
		}
		MainForm.ProgressBar.Value = 40;
		// For the rows matching this filter, the rate label column is filled from
		// MainForm.GetRateLabel of the row's code. The filter is removed right after.
		workingView.RowFilter = StringTable.Lookup(893173);
		for (int i = 0; i < workingView.Count; i++)
		{
			workingView[i][StringTable.Lookup(101158)] = MainForm.GetRateLabel(workingView[i][StringTable.Lookup(24433)].ToString());
			workingView[i].EndEdit();
		}
		workingView.RowFilter = "";
		MainForm.ProgressBar.Value = 50;
		double debit = 0.0;
		double credit = 0.0;
		double movement = 0.0;
		double closingAmount = 0.0;
		// The opening query is first tried at startDate. If it finds nothing, the fallback below
		// runs it again at an earlier date.
		openingCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		// The sort keys must match the keys passed to Find later on. With no group it is one key,
		// the code. With a group, Find receives [code, group], so the sort must have those two
		// columns in that order.
		if (selectedGroup == StringTable.Lookup(792121))
		{
			openingView.Sort = StringTable.Lookup(24433);
		}
		else
		{
			openingView.Sort = StringTable.Lookup(1079673);
		}
		try
		{
			openingView.Table.Load(openingCommand.ExecuteReader());
		}
		catch
		{
		}
		// No opening rows at startDate means an earlier date is chosen. With no group it is
		// defaultStartDate. With a group it is the date returned by groupDateCommand, and a null
		// result or a value that cannot be parsed throws and falls back to defaultStartDate.
		if (openingView.Count == 0)
		{
			if (selectedGroup == StringTable.Lookup(792121))
			{
				openingDate = defaultStartDate;
			}
			else
			{
				try
				{
					openingDate = DateTime.Parse(groupDateCommand.ExecuteScalar().ToString());
				}
				catch
				{
					openingDate = defaultStartDate;
				}
			}
			// The opening query is run again at the fallback date, loading into the same view.
			openingCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
			try
			{
				openingView.Table.Load(openingCommand.ExecuteReader());
			}
			catch
			{
			}
			// Every loaded row is dated openingDate and given entryLabel. Later filters built from
			// entryLabel treat these rows apart from the movement rows.
			for (int i = 0; i < workingView.Count; i++)
			{
				workingView[i][StringTable.Lookup(29595)] = openingDate;
				workingView[i][StringTable.Lookup(26672)] = entryLabel;
				workingView[i].EndEdit();
			}
			// On this path, the movement queries cover the span from openingDate to startDate, so
			// they bring in the movements that lie between the fallback date and the start of the
			// report.
			entriesCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
			entriesCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			postingsCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
			postingsCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			groupEntriesCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
			groupEntriesCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			groupPostingsCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
			groupPostingsCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			rangeCommand.Parameters[StringTable.Lookup(28640)].Value = openingDate;
			rangeCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
		}
		else
		{
			// When opening rows were found, each row is dated startDate instead.
			for (int i = 0; i < workingView.Count; i++)
			{
				workingView[i][StringTable.Lookup(29595)] = startDate;
				workingView[i][StringTable.Lookup(26672)] = entryLabel;
				workingView[i].EndEdit();
			}
			// Both bounds are startDate, so the movement queries cover a span of zero length and
			// add only what the queries match on that exact bound.
			entriesCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
			entriesCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			postingsCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
			postingsCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			groupEntriesCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
			groupEntriesCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			groupPostingsCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
			groupPostingsCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
			rangeCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
			rangeCommand.Parameters[StringTable.Lookup(28563)].Value = startDate;
		}
		// findKeys is reused for every row. Slot 1 always holds the group and slot 0 takes each
		// row's code.
		int position = 0;
		object[] findKeys = new object[2];
		findKeys[1] = selectedGroup;
		for (int i = 0; i < workingView.Count; i++)
		{
			debit = 0.0;
			credit = 0.0;
			try
			{
				if (selectedGroup == StringTable.Lookup(792121))
				{
					position = openingView.Find(workingView[i][StringTable.Lookup(24433)]);
				}
				else
				{
					findKeys[0] = workingView[i][StringTable.Lookup(24433)];
					position = openingView.Find(findKeys);
				}
				// Find returns -1 when no opening row matches. In that case the row keeps its
				// loaded values. Otherwise three columns are copied across from the opening row.
				if (position != -1)
				{
					workingView[i][StringTable.Lookup(353272)] = openingView[position][StringTable.Lookup(353272)];
					workingView[i][StringTable.Lookup(552713)] = openingView[position][StringTable.Lookup(552713)];
					workingView[i][StringTable.Lookup(552828)] = openingView[position][StringTable.Lookup(552828)];
					workingView[i].EndEdit();
				}
			}
			catch
			{
			}
		}
		// The opening rows are no longer needed after the copy, so they are cleared. A failure
		// here is ignored.
		try
		{
			openingView.Table.Clear();
		}
		catch
		{
		}
		MainForm.ProgressBar.Value = 60;
		// An AccessLevel of 1 only changes the closing text of the entries query. Everything
		// before it is the same.
		if (MainForm.AccessLevel == 1)
		{
			entriesCommand.CommandText = StringTable.Lookup(1079624) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + groupClause + rangeClause2 + StringTable.Lookup(1078763);
		}
		else
		{
			entriesCommand.CommandText = StringTable.Lookup(1079624) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + groupClause + rangeClause2 + StringTable.Lookup(1078171);
		}
		try
		{
			InventoryReportDataSet.BalanceTable.Load(entriesCommand.ExecuteReader());
		}
		catch
		{
		}
		// The group entries query runs only when a group is selected, and it uses the third group
		// clause with the fourth range clause.
		if (selectedGroup != StringTable.Lookup(792121))
		{
			groupEntriesCommand.CommandText = StringTable.Lookup(1077646) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + groupClause3 + rangeClause4 + StringTable.Lookup(1076242);
			try
			{
				InventoryReportDataSet.BalanceTable.Load(groupEntriesCommand.ExecuteReader());
			}
			catch
			{
			}
		}
		MainForm.ProgressBar.Value = 70;
		postingsCommand.CommandText = StringTable.Lookup(1076294) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(937210) + groupClause + rangeClause2 + StringTable.Lookup(934617);
		try
		{
			InventoryReportDataSet.BalanceTable.Load(postingsCommand.ExecuteReader());
		}
		catch
		{
		}
		rangeCommand.CommandText = StringTable.Lookup(1075432) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(933550) + groupClause2 + rangeClause3 + StringTable.Lookup(933637);
		try
		{
			InventoryReportDataSet.BalanceTable.Load(rangeCommand.ExecuteReader());
		}
		catch
		{
		}
		if (selectedGroup != StringTable.Lookup(792121))
		{
			groupPostingsCommand.CommandText = StringTable.Lookup(1075050) + rangeClause + StringTable.Lookup(1002615) + MainForm.SelectedCode + StringTable.Lookup(936348) + groupClause4 + rangeClause4 + StringTable.Lookup(1076242);
			try
			{
				InventoryReportDataSet.BalanceTable.Load(groupPostingsCommand.ExecuteReader());
			}
			catch
			{
			}
		}
		MainForm.ProgressBar.Value = 80;
		// The connection is closed once the first batch of loads is done. All later steps of this
		// pass only edit rows in memory.
		MainForm.ConnectionPrimary.Close();
		// Only rows matching this entryLabel filter are checked against originalView in the swap
		// below.
		workingView.RowFilter = StringTable.Lookup(939844) + entryLabel + StringTable.Lookup(675629);
		// Runs for a row whose code is in originalView but whose rate label differs from
		// originalView's. If column 353272 is positive, it swaps with 552713; for example 5 and 20
		// become 20 and 5. Otherwise, if 353170 is positive, it swaps with 552725. Either swap
		// also copies originalView's label into the row. Here the variable debit holds the value
		// being swapped.
		for (int i = 0; i < workingView.Count; i++)
		{
			position = originalView.Find(workingView[i][StringTable.Lookup(24433)]);
			if (position != -1)
			{
				if (workingView[i][StringTable.Lookup(101158)].ToString() != originalView[position][StringTable.Lookup(101158)].ToString())
				{
					debit = 0.0;
					try
					{
						debit = double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
					}
					catch
					{
					}
					if (debit > 0.0)
					{
						workingView[i][StringTable.Lookup(353272)] = workingView[i][StringTable.Lookup(552713)];
						workingView[i][StringTable.Lookup(552713)] = debit;
						workingView[i][StringTable.Lookup(101158)] = originalView[position][StringTable.Lookup(101158)];
					}
					else
					{
						try
						{
							debit = double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
						}
						catch
						{
						}
						if (debit > 0.0)
						{
							workingView[i][StringTable.Lookup(353170)] = workingView[i][StringTable.Lookup(552725)];
							workingView[i][StringTable.Lookup(552725)] = debit;
							workingView[i][StringTable.Lookup(101158)] = originalView[position][StringTable.Lookup(101158)];
						}
					}
					workingView[i].EndEdit();
				}
			}
		}
		// The rate factor is applied to the rows matching this second entryLabel filter.
		workingView.RowFilter = StringTable.Lookup(939958) + entryLabel + StringTable.Lookup(675629);
		for (int i = 0; i < workingView.Count; i++)
		{
			// Only a factor above 1 changes anything. The positive amount is multiplied, and debit
			// wins when both are positive; for example 10 times a factor of 12 gives 120. The
			// double overload of Math.Round needs MainForm.MaxItems to be between 0 and 15.
			double rateFactor = MainForm.GetRateFactor(workingView[i][StringTable.Lookup(24433)].ToString(), workingView[i][StringTable.Lookup(101158)].ToString());
			if (rateFactor > 1.0)
			{
				debit = 0.0;
				credit = 0.0;
				try
				{
					debit = double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
				}
				catch
				{
				}
				try
				{
					credit = double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
				}
				catch
				{
				}
				if (debit > 0.0)
				{
					workingView[i][StringTable.Lookup(353272)] = Math.Round(debit * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
					workingView[i].EndEdit();
				}
				else if (credit > 0.0)
				{
					workingView[i][StringTable.Lookup(353170)] = Math.Round(credit * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
					workingView[i].EndEdit();
				}
			}
		}
		workingView.RowFilter = "";
		// The running-total loop below groups consecutive rows by code, so this sort must keep all
		// rows of one code next to each other.
		workingView.Sort = StringTable.Lookup(1006613);
		double runningBalance = 0.0;
		double runningQuantity = 0.0;
		double quantity = 0.0;
		double targetValue = 0.0;
		double partA = 0.0;
		double partB = 0.0;
		double partSum = 0.0;
		double difference = 0.0;
		double shareA = 0.0;
		double shareB = 0.0;
		// lastCode starts empty, so the first row always takes the new-code branch.
		string lastCode = "";
		for (int i = 0; i < workingView.Count; i++)
		{
			debit = 0.0;
			credit = 0.0;
			quantity = 0.0;
			try
			{
				debit = double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
			}
			catch
			{
			}
			try
			{
				credit = double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
			}
			catch
			{
			}
			try
			{
				quantity = double.Parse(workingView[i][StringTable.Lookup(552828)].ToString());
			}
			catch
			{
			}
			// A DBNull value turns into an empty string, which fails double.Parse. When column
			// 552866 is empty, the whole adjustment is skipped for that row.
			try
			{
				targetValue = double.Parse(workingView[i][StringTable.Lookup(552866)].ToString());
				// A target below 1, or one equal to the row's quantity, clears the target and both
				// parts instead of adjusting them.
				if (targetValue < 1.0 || targetValue == quantity)
				{
					workingView[i][StringTable.Lookup(552866)] = 0;
					workingView[i][StringTable.Lookup(101142)] = 0;
					workingView[i][StringTable.Lookup(552881)] = 0;
				}
				else
				{
					partA = 0.0;
					partB = 0.0;
					try
					{
						partA = double.Parse(workingView[i][StringTable.Lookup(101142)].ToString());
					}
					catch
					{
					}
					try
					{
						partB = double.Parse(workingView[i][StringTable.Lookup(552881)].ToString());
					}
					catch
					{
					}
					// The gap between the sum of the parts and the target is spread over the parts
					// in proportion to their size. For example, parts of 30 and 70 with a target
					// of 90 give a sum of 100 and a gap of 10. The shares are 3 and 7, so the
					// parts become 27 and 63, which add up to 90.
					partSum = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA + partB), MainForm.DecimalPlaces, MainForm.RoundingMode));
					if (targetValue != partSum)
					{
						difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(partSum - targetValue), MainForm.DecimalPlaces, MainForm.RoundingMode));
						shareA = 0.0;
						shareB = 0.0;
						if (difference > 0.0)
						{
							// When partA is zero, the whole gap is taken from partB. This also
							// avoids a share worked out from a zero part.
							if (partA == 0.0)
							{
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB - difference), MainForm.MaxItems, MainForm.RoundingMode));
							}
							else
							{
								shareA = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA * difference / partSum), MainForm.MaxItems, MainForm.RoundingMode));
								shareB = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA - shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB - shareB), MainForm.MaxItems, MainForm.RoundingMode));
							}
						}
						else if (difference < 0.0)
						{
							// A negative gap means the parts add up to less than the target. It is
							// made positive and added to the parts, split the same way.
							difference *= -1.0;
							if (partA == 0.0)
							{
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB + difference), MainForm.MaxItems, MainForm.RoundingMode));
							}
							else
							{
								shareA = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA * difference / partSum), MainForm.MaxItems, MainForm.RoundingMode));
								shareB = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA + shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB + shareB), MainForm.MaxItems, MainForm.RoundingMode));
							}
						}
					}
				}
			}
			catch
			{
			}
			// A row with the same code as the row before adds to the running totals. For example,
			// debit 100 with quantity 5, followed by credit 40 with quantity 2, gives balances of
			// 100 then 60 and quantities of 5 then 3. Quantity is added only when debit is
			// positive; otherwise it is subtracted.
			if (lastCode == workingView[i][StringTable.Lookup(24433)].ToString())
			{
				runningBalance = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningBalance + debit - credit), MainForm.MaxItems, MainForm.RoundingMode));
				if (debit > 0.0)
				{
					runningQuantity += quantity;
				}
				else
				{
					runningQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningQuantity - quantity), MainForm.DecimalPlaces, MainForm.RoundingMode));
				}
			}
			else
			{
				// A new code restarts both totals from this row. A row with no positive debit
				// starts with a negative quantity.
				lastCode = workingView[i][StringTable.Lookup(24433)].ToString();
				runningBalance = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit - credit), MainForm.MaxItems, MainForm.RoundingMode));
				if (debit > 0.0)
				{
					runningQuantity = quantity;
				}
				else
				{
					runningQuantity = quantity * -1.0;
				}
				// The row before belongs to the code that just ended. Its quantity is copied into
				// 552790 and it is flagged in 552861. A leftover of exactly 0.01 or -0.01 is set
				// to zero.
				if (i > 0)
				{
					debit = 0.0;
					try
					{
						debit = double.Parse(workingView[i - 1][StringTable.Lookup(552783)].ToString());
					}
					catch
					{
					}
					workingView[i - 1][StringTable.Lookup(552790)] = workingView[i - 1][StringTable.Lookup(552783)];
					if (debit == 0.01 || debit == -0.01)
					{
						workingView[i - 1][StringTable.Lookup(552783)] = 0;
						workingView[i - 1][StringTable.Lookup(552790)] = 0;
					}
					workingView[i - 1][StringTable.Lookup(552861)] = true;
					workingView[i - 1].EndEdit();
				}
			}
			// The very last row has no next row to close its group, so it is closed here.
			if (i == workingView.Count - 1)
			{
				workingView[i][StringTable.Lookup(552790)] = runningQuantity;
				workingView[i][StringTable.Lookup(552861)] = true;
			}
			// Only the very last row gets this clearing when its balance is zero. A zero balance
			// at the end of any other group is written as is.
			if (i == workingView.Count - 1 && runningBalance == 0.0)
			{
				runningBalance = 0.0;
				workingView[i][StringTable.Lookup(29676)] = 0;
				workingView[i][StringTable.Lookup(99025)] = 0;
				workingView[i][StringTable.Lookup(552783)] = 0;
				workingView[i][StringTable.Lookup(552790)] = 0;
				runningQuantity = 0.0;
			}
			else
			{
				workingView[i][StringTable.Lookup(29676)] = runningBalance;
				workingView[i][StringTable.Lookup(552783)] = runningQuantity;
			}
			workingView[i].EndEdit();
		}
		// For each row matching the filter that is found in originalView, column 99025 gets the
		// row's balance (29676) multiplied by originalView's 354315 when the rate labels match, or
		// divided by it when they differ. For example, 200 and 4 give 800 or 50.
		workingView.RowFilter = StringTable.Lookup(939844) + entryLabel + StringTable.Lookup(675629);
		for (int i = 0; i < workingView.Count; i++)
		{
			position = originalView.Find(workingView[i][StringTable.Lookup(24433)]);
			if (position != -1)
			{
				try
				{
					// The cast only works when the stored value is a boxed double. Any other type
					// or DBNull throws and is treated as zero.
					shareB = (double)originalView[position][StringTable.Lookup(354315)];
				}
				catch
				{
					shareB = 0.0;
				}
				try
				{
					shareA = (double)workingView[i][StringTable.Lookup(29676)];
				}
				catch
				{
					shareA = 0.0;
				}
				// A zero on either side skips the row, so the division never runs with a zero
				// divisor.
				if (shareA != 0.0 && shareB != 0.0)
				{
					if (workingView[i][StringTable.Lookup(101158)].ToString() == originalView[position][StringTable.Lookup(101158)].ToString())
					{
						workingView[i][StringTable.Lookup(99025)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(shareA * shareB), MainForm.MaxItems, MainForm.RoundingMode));
					}
					else
					{
						workingView[i][StringTable.Lookup(99025)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(shareA / shareB), MainForm.MaxItems, MainForm.RoundingMode));
					}
					workingView[i].EndEdit();
				}
			}
		}
		// Rows matching each filter are removed through the binding context's currency manager.
		// The loop goes backward because each removal shrinks the filtered view and moves the
		// later rows down.
		workingView.RowFilter = StringTable.Lookup(994508);
		for (int i = workingView.Count - 1; i >= 0; i--)
		{
			BindingContext[workingView].RemoveAt(i);
		}
		workingView.RowFilter = StringTable.Lookup(990557);
		for (int i = workingView.Count - 1; i >= 0; i--)
		{
			BindingContext[workingView].RemoveAt(i);
		}
		workingView.RowFilter = "";
		// The balance is copied into 552764 and the quantity into 552775, and 30411 is cleared.
		// These copies go into the table snapshot and feed the carried-forward rows of the second
		// pass.
		for (int i = 0; i < workingView.Count; i++)
		{
			workingView[i][StringTable.Lookup(552764)] = workingView[i][StringTable.Lookup(29676)];
			workingView[i][StringTable.Lookup(552775)] = workingView[i][StringTable.Lookup(552783)];
			workingView[i][StringTable.Lookup(30411)] = DBNull.Value;
			workingView[i].EndEdit();
		}
		DataTable openingTable = new DataTable(StringTable.Lookup(553208));
		// DataTable.Copy takes both the structure and the current rows, so openingTable keeps the
		// first-pass results after workingView.Table is cleared below.
		openingTable = InventoryReportDataSet.Tables[StringTable.Lookup(553208)].Copy();
		// The second pass covers movements from startDate up to endDate, the midnight after the
		// chosen end day.
		entriesCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		entriesCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
		postingsCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		postingsCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
		groupEntriesCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		groupEntriesCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
		groupPostingsCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		groupPostingsCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
		rangeCommand.Parameters[StringTable.Lookup(28640)].Value = startDate;
		rangeCommand.Parameters[StringTable.Lookup(28563)].Value = endDate;
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		try
		{
			// Clearing the table leaves only the rows of the report period. The carried-forward
			// rows are added later from openingTable.
			workingView.Table.Clear();
		}
		catch
		{
		}
		try
		{
			InventoryReportDataSet.BalanceTable.Load(entriesCommand.ExecuteReader());
		}
		catch
		{
		}
		if (selectedGroup != StringTable.Lookup(792121))
		{
			try
			{
				// Unlike the other loads, a failure of the group queries in this pass is shown to
				// the user, and the method then carries on.
				InventoryReportDataSet.BalanceTable.Load(groupEntriesCommand.ExecuteReader());
			}
			catch (SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		try
		{
			InventoryReportDataSet.BalanceTable.Load(postingsCommand.ExecuteReader());
		}
		catch
		{
		}
		try
		{
			InventoryReportDataSet.BalanceTable.Load(rangeCommand.ExecuteReader());
		}
		catch
		{
		}
		if (selectedGroup != StringTable.Lookup(792121))
		{
			try
			{
				InventoryReportDataSet.BalanceTable.Load(groupPostingsCommand.ExecuteReader());
			}
			catch (SystemException ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		// All second-pass loads are done, so the connection is closed before the in-memory steps.
		MainForm.ConnectionPrimary.Close();
		// The accumulators are set back to zero for the second running-total pass. lastCode is not
		// reset and keeps the last code from the first pass.
		runningBalance = 0.0;
		runningQuantity = 0.0;
		quantity = 0.0;
		targetValue = 0.0;
		partA = 0.0;
		partB = 0.0;
		partSum = 0.0;
		difference = 0.0;
		shareA = 0.0;
		shareB = 0.0;
		// The same label swap as in the first pass is applied to the rows just loaded.
		workingView.RowFilter = StringTable.Lookup(939844) + entryLabel + StringTable.Lookup(675629);
		for (int i = 0; i < workingView.Count; i++)
		{
			position = originalView.Find(workingView[i][StringTable.Lookup(24433)]);
			if (position != -1)
			{
				if (workingView[i][StringTable.Lookup(101158)].ToString() != originalView[position][StringTable.Lookup(101158)].ToString())
				{
					debit = 0.0;
					try
					{
						debit = double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
					}
					catch
					{
					}
					if (debit > 0.0)
					{
						workingView[i][StringTable.Lookup(353272)] = workingView[i][StringTable.Lookup(552713)];
						workingView[i][StringTable.Lookup(552713)] = debit;
						workingView[i][StringTable.Lookup(101158)] = originalView[position][StringTable.Lookup(101158)];
					}
					else
					{
						try
						{
							debit = double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
						}
						catch
						{
						}
						if (debit > 0.0)
						{
							workingView[i][StringTable.Lookup(353170)] = workingView[i][StringTable.Lookup(552725)];
							workingView[i][StringTable.Lookup(552725)] = debit;
							workingView[i][StringTable.Lookup(101158)] = originalView[position][StringTable.Lookup(101158)];
						}
					}
					workingView[i].EndEdit();
				}
			}
		}
		// In this pass the rate factor is applied to the rows matching filter 893173, not the
		// entryLabel filter used in the first pass.
		workingView.RowFilter = StringTable.Lookup(893173);
		for (int i = 0; i < workingView.Count; i++)
		{
			double rateFactor = MainForm.GetRateFactor(workingView[i][StringTable.Lookup(24433)].ToString(), workingView[i][StringTable.Lookup(101158)].ToString());
			if (rateFactor > 1.0)
			{
				debit = 0.0;
				credit = 0.0;
				try
				{
					debit = double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
				}
				catch
				{
				}
				try
				{
					credit = double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
				}
				catch
				{
				}
				if (debit > 0.0)
				{
					workingView[i][StringTable.Lookup(353272)] = Math.Round(debit * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
					workingView[i].EndEdit();
				}
				else if (credit > 0.0)
				{
					workingView[i][StringTable.Lookup(353170)] = Math.Round(credit * rateFactor, MainForm.MaxItems, MainForm.RoundingMode);
					workingView[i].EndEdit();
				}
			}
		}
		workingView.RowFilter = "";
		// New rows are added while the view is sorted on code alone. AddNew through the binding
		// context leaves Position on the new row, and that index is used to fill it in.
		workingView.Sort = StringTable.Lookup(24433);
		// One row is added for each row of the snapshot. It is dated startDate and gets
		// entryLabel. The earlier balance goes into 353272, 29676 and 552764, and the earlier
		// quantity into 552828, 552783 and 552775. When the running loop reads this row, the
		// carried amount enters the period totals as a debit. A negative carried balance is not a
		// positive debit, so its quantity is subtracted.
		for (int i = 0; i < openingTable.DefaultView.Count; i++)
		{
			BindingContext[workingView].AddNew();
			position = BindingContext[workingView].Position;
			workingView[position][StringTable.Lookup(29595)] = startDate;
			workingView[position][StringTable.Lookup(26672)] = entryLabel;
			workingView[position][StringTable.Lookup(552764)] = openingTable.DefaultView[i][StringTable.Lookup(29676)];
			workingView[position][StringTable.Lookup(552775)] = openingTable.DefaultView[i][StringTable.Lookup(552783)];
			workingView[position][StringTable.Lookup(24433)] = openingTable.DefaultView[i][StringTable.Lookup(24433)];
			workingView[position][StringTable.Lookup(28831)] = openingTable.DefaultView[i][StringTable.Lookup(28831)];
			workingView[position][StringTable.Lookup(552828)] = openingTable.DefaultView[i][StringTable.Lookup(552783)];
			workingView[position][StringTable.Lookup(552783)] = openingTable.DefaultView[i][StringTable.Lookup(552783)];
			workingView[position][StringTable.Lookup(353272)] = openingTable.DefaultView[i][StringTable.Lookup(29676)];
			workingView[position][StringTable.Lookup(29676)] = openingTable.DefaultView[i][StringTable.Lookup(29676)];
			workingView[position][StringTable.Lookup(552713)] = openingTable.DefaultView[i][StringTable.Lookup(552713)];
			workingView[position][StringTable.Lookup(24433)] = openingTable.DefaultView[i][StringTable.Lookup(24433)];
			workingView[position].EndEdit();
		}
		// The running-total sort is put back so that rows of one code are next to each other
		// again.
		workingView.Sort = StringTable.Lookup(1006613);
		for (int i = 0; i < workingView.Count; i++)
		{
			debit = 0.0;
			credit = 0.0;
			quantity = 0.0;
			try
			{
				debit = double.Parse(workingView[i][StringTable.Lookup(353272)].ToString());
			}
			catch
			{
			}
			try
			{
				credit = double.Parse(workingView[i][StringTable.Lookup(353170)].ToString());
			}
			catch
			{
			}
			try
			{
				quantity = double.Parse(workingView[i][StringTable.Lookup(552828)].ToString());
			}
			catch
			{
			}
			// When credit is positive, column 25750 gets quantity divided by credit; for example,
			// quantity 6 and credit 3 give 2.
			if (credit > 0.0)
			{
				workingView[i][StringTable.Lookup(25750)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity / credit), MainForm.DecimalPlaces, MainForm.RoundingMode));
			}
			try
			{
				targetValue = double.Parse(workingView[i][StringTable.Lookup(552866)].ToString());
				if (targetValue < 1.0 || targetValue == quantity)
				{
					workingView[i][StringTable.Lookup(552866)] = 0;
					workingView[i][StringTable.Lookup(101142)] = 0;
					workingView[i][StringTable.Lookup(552881)] = 0;
				}
				else
				{
					partA = 0.0;
					partB = 0.0;
					try
					{
						partA = double.Parse(workingView[i][StringTable.Lookup(101142)].ToString());
					}
					catch
					{
					}
					try
					{
						partB = double.Parse(workingView[i][StringTable.Lookup(552881)].ToString());
					}
					catch
					{
					}
					partSum = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA + partB), MainForm.DecimalPlaces, MainForm.RoundingMode));
					if (targetValue != partSum)
					{
						difference = Convert.ToDouble(Math.Round(Convert.ToDecimal(partSum - targetValue), MainForm.DecimalPlaces, MainForm.RoundingMode));
						shareA = 0.0;
						shareB = 0.0;
						if (difference > 0.0)
						{
							if (partA == 0.0)
							{
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB - difference), MainForm.MaxItems, MainForm.RoundingMode));
							}
							else
							{
								shareA = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA * difference / partSum), MainForm.MaxItems, MainForm.RoundingMode));
								shareB = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA - shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB - shareB), MainForm.MaxItems, MainForm.RoundingMode));
							}
						}
						else if (difference < 0.0)
						{
							difference *= -1.0;
							if (partA == 0.0)
							{
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB + difference), MainForm.MaxItems, MainForm.RoundingMode));
							}
							else
							{
								shareA = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA * difference / partSum), MainForm.MaxItems, MainForm.RoundingMode));
								shareB = Convert.ToDouble(Math.Round(Convert.ToDecimal(difference - shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(101142)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partA + shareA), MainForm.MaxItems, MainForm.RoundingMode));
								workingView[i][StringTable.Lookup(552881)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(partB + shareB), MainForm.MaxItems, MainForm.RoundingMode));
							}
						}
					}
				}
			}
			catch
			{
			}
			if (lastCode == workingView[i][StringTable.Lookup(24433)].ToString())
			{
				runningBalance = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningBalance + debit - credit), MainForm.MaxItems, MainForm.RoundingMode));
				if (debit > 0.0)
				{
					runningQuantity += quantity;
				}
				else
				{
					runningQuantity = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningQuantity - quantity), MainForm.DecimalPlaces, MainForm.RoundingMode));
				}
				// Column 552890 gets the running quantity divided by the running balance, and only
				// while the balance is positive. For example, 3 and 60 give 0.05. The first row of
				// a code never gets this value.
				if (runningBalance > 0.0)
				{
					workingView[i][StringTable.Lookup(552890)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningQuantity / runningBalance), MainForm.DecimalPlaces, MainForm.RoundingMode));
				}
			}
			else
			{
				lastCode = workingView[i][StringTable.Lookup(24433)].ToString();
				runningBalance = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit - credit), MainForm.MaxItems, MainForm.RoundingMode));
				if (debit > 0.0)
				{
					runningQuantity = quantity;
				}
				else
				{
					runningQuantity = quantity * -1.0;
				}
				if (i > 0)
				{
					debit = 0.0;
					try
					{
						debit = double.Parse(workingView[i - 1][StringTable.Lookup(552783)].ToString());
					}
					catch
					{
					}
					workingView[i - 1][StringTable.Lookup(552790)] = workingView[i - 1][StringTable.Lookup(552783)];
					if (debit == 0.01 || debit == -0.01)
					{
						workingView[i - 1][StringTable.Lookup(552783)] = 0;
						workingView[i - 1][StringTable.Lookup(552790)] = 0;
					}
					workingView[i - 1][StringTable.Lookup(552861)] = true;
					workingView[i - 1].EndEdit();
				}
			}
			if (i == workingView.Count - 1)
			{
				workingView[i][StringTable.Lookup(552790)] = runningQuantity;
				workingView[i][StringTable.Lookup(552861)] = true;
			}
			if (i == workingView.Count - 1 && runningBalance == 0.0)
			{
				runningBalance = 0.0;
				workingView[i][StringTable.Lookup(29676)] = 0;
				workingView[i][StringTable.Lookup(99025)] = 0;
				workingView[i][StringTable.Lookup(552783)] = 0;
				workingView[i][StringTable.Lookup(552790)] = 0;
				runningQuantity = 0.0;
			}
			else
			{
				workingView[i][StringTable.Lookup(29676)] = runningBalance;
				workingView[i][StringTable.Lookup(552783)] = runningQuantity;
			}
			workingView[i].EndEdit();
		}
		// The product or quotient step is run again on the second-pass rows that match the
		// entryLabel filter.
		workingView.RowFilter = StringTable.Lookup(939844) + entryLabel + StringTable.Lookup(675629);
		for (int i = 0; i < workingView.Count; i++)
		{
			position = originalView.Find(workingView[i][StringTable.Lookup(24433)]);
			if (position != -1)
			{
				try
				{
					shareB = (double)originalView[position][StringTable.Lookup(354315)];
				}
				catch
				{
					shareB = 0.0;
				}
				try
				{
					shareA = (double)workingView[i][StringTable.Lookup(29676)];
				}
				catch
				{
					shareA = 0.0;
				}
				if (shareA != 0.0 && shareB != 0.0)
				{
					if (workingView[i][StringTable.Lookup(101158)].ToString() == originalView[position][StringTable.Lookup(101158)].ToString())
					{
						workingView[i][StringTable.Lookup(99025)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(shareA * shareB), MainForm.MaxItems, MainForm.RoundingMode));
					}
					else
					{
						workingView[i][StringTable.Lookup(99025)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(shareA / shareB), MainForm.MaxItems, MainForm.RoundingMode));
					}
					workingView[i].EndEdit();
				}
			}
		}
		MainForm.ProgressBar.Value = 90;
		// No filter is reset before this loop, so the entryLabel filter set above is still in
		// force and only those rows are visited.
		workingView.Sort = StringTable.Lookup(1006613);
		// Here the variables are reused for other columns: debit holds 552764, credit 552775,
		// movement 29676 and runningBalance 552783.
		for (int i = 0; i < workingView.Count; i++)
		{
			debit = 0.0;
			credit = 0.0;
			movement = 0.0;
			runningBalance = 0.0;
			try
			{
				debit = double.Parse(workingView[i][StringTable.Lookup(552764)].ToString());
			}
			catch
			{
			}
			try
			{
				credit = double.Parse(workingView[i][StringTable.Lookup(552775)].ToString());
			}
			catch
			{
			}
			try
			{
				movement = double.Parse(workingView[i][StringTable.Lookup(29676)].ToString());
			}
			catch
			{
			}
			try
			{
				runningBalance = double.Parse(workingView[i][StringTable.Lookup(552783)].ToString());
			}
			catch
			{
			}
			// The closing amount is 552764 plus 29676; for example, 100 and 40 give 140. The
			// closing quantity is 552783 plus 552775; for example, 3 and 5 give 8. When the
			// closing amount is zero, the quantity is written as zero.
			closingAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit + movement), MainForm.MaxItems, MainForm.RoundingMode));
			workingView[i][StringTable.Lookup(552800)] = closingAmount;
			if (closingAmount == 0.0)
			{
				workingView[i][StringTable.Lookup(552790)] = 0;
			}
			else
			{
				workingView[i][StringTable.Lookup(552790)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(runningBalance + credit), MainForm.MaxItems, MainForm.RoundingMode));
			}
			workingView[i].EndEdit();
		}
		// When checkBox2 is checked, rows matching this filter whose balance is zero, or cannot be
		// parsed, get both quantity columns zeroed. The filter is then cleared.
		if (checkBox2.Checked)
		{
			workingView.RowFilter = StringTable.Lookup(994527);
			for (int i = 0; i < workingView.Count; i++)
			{
				try
				{
					debit = double.Parse(workingView[i][StringTable.Lookup(29676)].ToString());
				}
				catch
				{
					debit = 0.0;
				}
				if (debit == 0.0)
				{
					workingView[i][StringTable.Lookup(552783)] = 0;
					workingView[i][StringTable.Lookup(552790)] = 0;
					workingView[i].EndEdit();
				}
			}
			workingView.RowFilter = "";
		}
		MainForm.ProgressBar.Value = 100;
		MainForm.ProgressBar.Visible = false;
		// The count shown is taken under whatever filter is active. When checkBox2 is checked that
		// is all rows; otherwise it is only the rows matching the entryLabel filter set earlier.
		MainForm.ExtraStatusLabel.Text = MainForm.Phone + StringTable.Lookup(675823) + workingView.Count.ToString(MainForm.NumberFormat);
	}
}
