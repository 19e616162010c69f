/*
 * Rolls account balance rows up into their group rows and writes the results back over ODBC. The
 * constructor keeps the caller's DataView as dv_Source. It points dv_Children and dv_BalUpdated at
 * one private AccBalance table, which stays empty until UpdateGroupAC1 copies every source row
 * into it. UpdateCurrentBAL fills the year columns of non-group rows. UpdateGroupAC1 and
 * UpdateGroupAC2 add rows onto the Group_Flag = 1 row with the same Account_ID, and UpdateTable
 * copies the private table back over the caller's. UpdateDatabase or UpdateDatabaseT then send it
 * to AccBalance or AccBalance_T, and the int overloads sum periods 1 to _Period instead of all
 * twelve.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
	/// <summary>
	/// Each method rewrites RowFilter and Sort on the shared views, so a filter left by one call is
	/// the starting state of the next; each method sets the filters it needs before it reads.
	/// </summary>
	public class UpdateAccount
	{
		#region Private Variable

		/// <summary>
		/// Set by UpdateGroupAC2 when a Group_Flag = 0 account has no Group_Flag = 1 row; while
		/// true, UpdateDatabase and UpdateDatabaseT return without writing. Nothing in this class
		/// sets it back to false.
		/// </summary>
		private bool isError;
		/// <summary>
		/// Shared command for both write methods; each binds it to FrmMain.ConnectionStd1 and its
		/// own transaction before use.
		/// </summary>
		private OdbcCommand OC = new OdbcCommand();
		/// <summary>
		/// Private dataset whose AccBalance table receives copies of the caller's rows in
		/// UpdateGroupAC1; the roll-up edits and the database writes work on these copies.
		/// </summary>
		private dsAccount ds = new dsAccount();
		/// <summary>
		/// Replaced by the constructor argument, so filters set on it also change what the caller's
		/// own view shows.
		/// </summary>
		private DataView dv_Source = new DataView();
		/// <summary>
		/// View over ds.AccBalance sorted on Account_ID, which DataView.Find needs; its filter
		/// switches between group and non-group rows from method to method.
		/// </summary>
		private DataView dv_Children = new DataView();
		/// <summary>
		/// Second view over the same ds.AccBalance table, so a row edited through it is the same
		/// DataRow that dv_Children and the write methods see.
		/// </summary>
		private DataView dv_BalUpdated = new DataView();
		private object[] rArgs = new object[18];

		#endregion Private Variable

		#region Construktor

		/// <summary>
		/// Leaves every view without a table; only the DataView overload sets up the state the
		/// update methods read.
		/// </summary>
		public UpdateAccount()
		{
		}

		/// <summary>
		/// Takes the caller's balance view as the source; the rows themselves are not copied here,
		/// UpdateGroupAC1 does that.
		/// </summary>
		public UpdateAccount(DataView DV_BalLooked)
		{
			// BeginInit defers the Table and Sort settings until EndInit, so the Account_ID index
			// is built once with both in place.
			dv_Children.BeginInit();
			dv_Source = DV_BalLooked;
			dv_Children.Table = ds.AccBalance;
			// dv_BalUpdated is set up outside the init block and gets its Sort only when
			// UpdateGroupAC2 runs.
			dv_BalUpdated.Table = ds.AccBalance;
			dv_Children.Sort = "Account_ID";
			dv_Children.EndInit();
		}

		#endregion Construktor

		#region Public Sub

		/// <summary>
		/// Recomputes the year columns of every non-group source row: Debit_Y = Debit +
		/// Debit_P1..Debit_P12, likewise for credit, then Balance_Y from GetBalance. Example: Debit
		/// 100, Debit_P1 20, Debit_P2 30 and other periods 0 give Debit_Y 150. The edits land in
		/// the caller's table, so they reach the group rows only if this runs before UpdateGroupAC1
		/// copies it.
		/// </summary>
		public void UpdateCurrentBAL()
		{
			// Only non-group rows are recomputed here; group rows get their totals from
			// UpdateGroupAC1.
			dv_Source.RowFilter = "Group_Flag <> 1";
			// Any exception ends the whole loop with a message box; rows before the failing one
			// keep their new values, later ones keep their old values.
			try
			{
				string currentDebitString;
				string currentCreditString;
				double debitPeriod;
				double creditPeriod;
				double debitY;
				double creditY;
				for (int i = 0; i < dv_Source.Count; i++)
				{
					// Seeds the running total with Debit/Credit so the period loop adds onto that
					// starting amount rather than onto an older Debit_Y.
					dv_Source[i].Row["Debit_Y"] = dv_Source[i].Row["Debit"];
					dv_Source[i].Row["Credit_Y"] = dv_Source[i].Row["Credit"];
                    // Runs for all twelve periods, so every Debit_P1..Debit_P12 and
                    // Credit_P1..Credit_P12 column must exist in the row.
                    for (int j = 1; j <= 12; j++)
					{
						currentDebitString = "Debit_P" + j.ToString();
						currentCreditString = "Credit_P" + j.ToString();
						// Period values are read without a fallback, so a DBNull period cell
						// throws and stops the loop through the outer catch.
						debitPeriod = Convert.ToDouble((dv_Source[i].Row[currentDebitString]));
						creditPeriod = Convert.ToDouble((dv_Source[i].Row[currentCreditString]));
						try { debitY = Convert.ToDouble((dv_Source[i].Row["Debit_Y"])); }
						catch { debitY = 0; }
						try { creditY = Convert.ToDouble((dv_Source[i].Row["Credit_Y"])); }
						catch { creditY = 0; }
						// The sum goes through decimal so Math.Round can apply FrmMain.piDecimal
						// places with the midpoint mode FrmMain.pMRound; with 2 places, 12.345
						// becomes 12.35 under AwayFromZero and 12.34 under ToEven. Rounding
						// happens after each added period, not only at the end.
						dv_Source[i].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debitY + debitPeriod), FrmMain.piDecimal, FrmMain.pMRound));
						dv_Source[i].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(creditY + creditPeriod), FrmMain.piDecimal, FrmMain.pMRound));
					}
					// GetBalance turns the row's Brief value and the year debit/credit pair into
					// the Balance_Y stored next.
					GetBalance gB = new GetBalance(Convert.ToString(dv_Source[i].Row["Brief"]), Convert.ToDouble(dv_Source[i].Row["Debit_Y"]), Convert.ToDouble(dv_Source[i].Row["Credit_Y"]));
					// Only Balance_Y is set for source rows; their Balance_P is left as it was.
					dv_Source[i].Row["Balance_Y"] = gB.Balance;	                    dv_Source[i].EndEdit();
				}
			}
			catch (Exception ex)
			{
				// The exception text is shown under FrmMain.psTitle and not rethrown, so callers
				// carry on with their next step.
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Copies every caller row into ds.AccBalance, zeroes the totals of the copied group rows,
		/// then adds each non-group row's periods, Debit/Credit and year columns onto the
		/// Group_Flag = 1 copy with the same Account_ID and recomputes its balances. Example: two
		/// non-group rows with Account_ID 5 and Debit_P1 of 10 and 15 add 25 to the Debit_P1 of
		/// group row 5.
		/// </summary>
		public void UpdateGroupAC1()
		{
			// dvAcc is the same DataView object as dv_Source, so clearing its filter clears the
			// caller's view filter too.
			DataView dvAcc = dv_Source;
			dvAcc.RowFilter = "";
            // Iterates Table.Rows, which ignores any filter, and ImportRow copies each row's
            // values and row state into ds.AccBalance; the copies, not the caller's rows, are what
            // the rest of the class edits and writes.
            foreach (DataRow dr in dv_Source.Table.Rows) dv_Children.Table.ImportRow(dr);
			// From here dv_Source lists non-group rows and dv_Children lists the group copies,
			// keyed on Account_ID for Find.
			dv_Source.RowFilter = "Group_Flag <> 1";
            dv_Children.RowFilter = "Group_Flag = 1";
            dv_Children.Sort = "Account_ID";
			try
			{
				for (int i = 0; i < dv_Source.Count; i++)
				{
					string code_D = Convert.ToString(dv_Source[i].Row["Account_ID"]);
					// DataView.Find returns -1 when no group row has this key. The loop stops at
					// the first missing key and warns only about that one; the summing loop
					// further down skips every account whose key is missing.
					int found = dv_Children.Find(code_D);
					if (found == -1)
					{
						MessageBox.Show(FrmMain.GetWord("Warning") + ": " + Convert.ToString(dv_Source[i].Row["Account_ID"]), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1);
						break;
					}
				}
				// Zeroes the totals of every group row before summing. The Debit_Pn and Credit_Pn
				// columns are not zeroed, so the period sums below add onto the values the group
				// row already carried.
				for (int i = 0; i < dv_Children.Count; i++)
				{
					dv_Children[i].Row["Debit"] = 0;
					dv_Children[i].Row["Credit"] = 0;
					dv_Children[i].Row["Debit_Y"] = 0;
					dv_Children[i].Row["Credit_Y"] = 0;
					dv_Children[i].Row["Balance_Y"] = 0;
					dv_Children[i].Row["Balance_P"] = 0;
					dv_Children[i].EndEdit();
				}                
                // Several non-group rows with the same Account_ID all accumulate into the one
                // group row Find returns.
                for (int i = 0; i < dv_Source.Count; i++)
				{
					string code_D = Convert.ToString(dv_Source[i].Row["Account_ID"]);
					// A posting account with no group row (found is -1) adds nothing; the roll-up
					// goes on with the other accounts.
					int found = dv_Children.Find(code_D);
					if (found == -1) continue;
					double debit_Source;
					double credit_Source;
					// Period columns are summed without rounding; only the year columns below are
					// rounded.
					for (int j = 1; j <= 12; j++)
					{
						string code_DC = "Debit_P" + j.ToString();
						string code_CD = "Credit_P" + j.ToString();
						debit_Source = Convert.ToDouble(dv_Source[i].Row[code_DC]);
						credit_Source = Convert.ToDouble(dv_Source[i].Row[code_CD]);
						double debit_Children = Convert.ToDouble(dv_Children[found].Row[code_DC]);
						double credit_Children = Convert.ToDouble(dv_Children[found].Row[code_CD]);
						dv_Children[found].Row[code_DC] = debit_Source + debit_Children;
						dv_Children[found].Row[code_CD] = credit_Source + credit_Children;
						dv_Children[found].EndEdit();
					}
					// Source Debit and Credit fall back to 0 when DBNull, while the group side is
					// read without a fallback; it was zeroed above, so it holds a number here.
					try { debit_Source = Convert.ToDouble(dv_Source[i].Row["Debit"]); }
					catch { debit_Source = 0; }
					try { credit_Source = Convert.ToDouble(dv_Source[i].Row["Credit"]); }
					catch { credit_Source = 0; }
					double debit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Debit"]);
					double credit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Credit"]);
					dv_Children[found].Row["Debit"] = debit_Source + debit_ChildrenT;
					dv_Children[found].Row["Credit"] = credit_Source + credit_ChildrenT;

					// These are the Debit_Y and Credit_Y that UpdateCurrentBAL wrote if it ran
					// first; otherwise the copied values are summed as they are.
					try { debit_Source = Convert.ToDouble(dv_Source[i].Row["Debit_Y"]); }
					catch { debit_Source = 0; }
                    try { credit_Source = Convert.ToDouble(dv_Source[i].Row["Credit_Y"]); }
					catch { credit_Source = 0; }
                    double debit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Debit_Y"]);
                    double credit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Credit_Y"]);
                    // Year sums are rounded as in UpdateCurrentBAL, with FrmMain.piDecimal places
                    // and mode FrmMain.pMRound.
                    dv_Children[found].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit_Source + debit_ChildrenY ), FrmMain.piDecimal, FrmMain.pMRound)) ;
					dv_Children[found].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(credit_Source + credit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));
					
					// Both balances are rebuilt from the running group totals after each addition,
					// so the last source row of a group leaves the final values: Balance_Y from
					// the year pair, Balance_P from Debit/Credit.
					GetBalance gB = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit_Y"]), Convert.ToDouble(dv_Children[found].Row["Credit_Y"]));
					GetBalance gB_P = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit"]), Convert.ToDouble(dv_Children[found].Row["Credit"]));
					dv_Children[found].Row["Balance_Y"] = gB.Balance;
					dv_Children[found].Row["Balance_P"] = gB_P.Balance;
					dv_Children[found].EndEdit();
				}
			}
			catch (Exception ex)
			{
				// A failure in the check, reset or summing loops ends all three here; group rows
				// not yet reached keep their zeroed totals.
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}
        }

        /// <summary>
        /// First checks that every Group_Flag = 0 row of ds.AccBalance has a Group_Flag = 1 row
        /// with the same Account_ID; one miss shows a warning, sets isError and returns before any
        /// change. Otherwise the second pass adds each Group_Flag = 0 row's periods, Debit/Credit
        /// and year columns onto that group row and recomputes its balances.
        /// </summary>
        public void UpdateGroupAC2()
        {
            // dvAcc is dv_BalUpdated itself, so this filter and the Sort below apply to the same
            // view; Find needs the Sort on Account_ID or it throws.
            DataView dvAcc = dv_BalUpdated;
            // Takes only rows whose Group_Flag equals 0, a narrower set than the Group_Flag <> 1
            // used by the other methods.
            dvAcc.RowFilter = "Group_Flag = 0";
            dv_BalUpdated.Sort = "Account_ID";
            dv_Children.RowFilter = "Group_Flag = 1";
            dv_Children.Sort = "Account_ID";
            try
            {
                // Check pass: nothing is edited, it only confirms each row has a group row.
                for (int i = dv_BalUpdated.Count - 1; i >= 0; i--)
                {
                    string code_D = Convert.ToString(dv_BalUpdated[i].Row["Account_ID"]);
                    int found = dv_Children.Find(code_D);
                    if (found == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord("Warning") + ": " + Convert.ToString(dv_BalUpdated[i].Row["Account_ID"]), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                        // isError then blocks UpdateDatabase and UpdateDatabaseT; the return also
                        // skips the second pass below.
                        isError = true;
                        return;
                    }
                }
                dv_Children.RowFilter = "Group_Flag = 0";
                for (int i = dv_BalUpdated.Count - 1; i >= 0; i--)
                {
                    string code_D = Convert.ToString(dv_BalUpdated[i].Row["Account_ID"]);
                    if (dv_BalUpdated[i].Row["Account_ID"].ToString().Trim() != dv_BalUpdated[i].Row["Account_ID"].ToString().Trim())
                    {
                        int found = dv_Children.Find(code_D);
                        if (found != -1)
                        {
                            double debit_Source;
                            double credit_Source;
                            for (int j = 1; j <= 12; j++)
                            {
                                string code_DC = "Debit_P" + j.ToString();
                                string code_CD = "Credit_P" + j.ToString();
                                debit_Source = Convert.ToDouble(dv_BalUpdated[i].Row[code_DC]);
                                credit_Source = Convert.ToDouble(dv_BalUpdated[i].Row[code_CD]);
                                double debit_Children = Convert.ToDouble(dv_Children[found].Row[code_DC]);
                                double credit_Children = Convert.ToDouble(dv_Children[found].Row[code_CD]);
                                dv_Children[found].Row[code_DC] = debit_Source + debit_Children;
                                dv_Children[found].Row[code_CD] = credit_Source + credit_Children;
                                dv_Children[found].EndEdit();
                            }
                            debit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Debit"]);
                            credit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Credit"]);
                            double debit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Debit"]);
                            double credit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Credit"]);
                            dv_Children[found].Row["Debit"] = debit_Source + debit_ChildrenT;
                            dv_Children[found].Row["Credit"] = credit_Source + credit_ChildrenT;

                            debit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Debit_Y"]);
                            credit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Credit_Y"]);
                            double debit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Debit_Y"]);
                            double credit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Credit_Y"]);
                            dv_Children[found].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit_Source + debit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));
                            dv_Children[found].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(credit_Source + credit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));
                            dv_Children[found].EndEdit();

                            GetBalance gB = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit_Y"]), Convert.ToDouble(dv_Children[found].Row["Credit_Y"]));
                            GetBalance gB_P = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit"]), Convert.ToDouble(dv_Children[found].Row["Credit"]));
                            dv_Children[found].Row["Balance_Y"] = gB.Balance;
                            dv_Children[found].Row["Balance_P"] = gB_P.Balance;
                            dv_Children[found].EndEdit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in the check is only reported here, and the second pass after this
                // block still runs.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }

            // Second pass: each Group_Flag = 0 row is added onto the Group_Flag = 1 row of its
            // Account_ID, the row that the check above found for it.
            dv_BalUpdated.RowFilter = "Group_Flag = 1";
            dv_BalUpdated.Sort = "Account_ID";
            // The roles of the two views swap: dv_BalUpdated now lists the group rows keyed for
            // Find, dv_Children lists the Group_Flag = 0 rows to add.
            dv_Children.RowFilter = "Group_Flag = 0";
            // This pass has no try/catch, so an exception here reaches the caller instead of a
            // message box.
            for (int i = dv_Children.Count - 1; i >= 0;i-- )
            {
                string code_D = Convert.ToString(dv_Children[i].Row["Account_ID"]);
                int found = dv_BalUpdated.Find(code_D);
                if (found == -1) continue;
                for (int j = 1; j <= 12; j++)
                {
                    string code_DC = "Debit_P" + j.ToString();
                    string code_CD = "Credit_P" + j.ToString();
                    double debit_Children = Convert.ToDouble(dv_Children[i].Row[code_DC]);
                    double credit_Children = Convert.ToDouble(dv_Children[i].Row[code_CD]);
                    double debit_Parent = Convert.ToDouble(dv_BalUpdated[found].Row[code_DC]);
                    double credit_Parent = Convert.ToDouble(dv_BalUpdated[found].Row[code_CD]);
                    // Period sums are stored unrounded, as in UpdateGroupAC1.
                    dv_BalUpdated[found].Row[code_DC] = debit_Children + debit_Parent;
                    dv_BalUpdated[found].Row[code_CD] = credit_Children + credit_Parent;
                    dv_BalUpdated[found].EndEdit();
                }
                // Debit and Credit are read without a DBNull fallback here; a null cell throws out
                // of the method.
                double debit_ChildrenT = Convert.ToDouble(dv_Children[i].Row["Debit"]);
                double credit_ChildrenT = Convert.ToDouble(dv_Children[i].Row["Credit"]);
                double debit_ParentT = Convert.ToDouble(dv_BalUpdated[found].Row["Debit"]);
                double credit_ParentT = Convert.ToDouble(dv_BalUpdated[found].Row["Credit"]);
                dv_BalUpdated[found].Row["Debit"] = debit_ChildrenT + debit_ParentT;
                dv_BalUpdated[found].Row["Credit"] = credit_ChildrenT + credit_ParentT;

                double debit_Children_Y = Convert.ToDouble(dv_Children[i].Row["Debit_Y"]);
                double credit_Children_Y = Convert.ToDouble(dv_Children[i].Row["Credit_Y"]);
                double debit_Parent_Y = Convert.ToDouble(dv_BalUpdated[found].Row["Debit_Y"]);
                double credit_Parent_Y = Convert.ToDouble(dv_BalUpdated[found].Row["Credit_Y"]);
                // Only the year pair is rounded before the balances are rebuilt from it.
                dv_BalUpdated[found].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit_Children_Y + debit_Parent_Y), FrmMain.piDecimal, FrmMain.pMRound));
                dv_BalUpdated[found].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(credit_Children_Y + credit_Parent_Y), FrmMain.piDecimal, FrmMain.pMRound));
                dv_BalUpdated[found].EndEdit();

                // Balances are rebuilt after each added row, so the last Group_Flag = 0 row for an
                // Account_ID leaves the final Balance_Y and Balance_P.
                GetBalance gB = new GetBalance(Convert.ToString(dv_BalUpdated[found].Row["Brief"]), Convert.ToDouble(dv_BalUpdated[found].Row["Debit_Y"]), Convert.ToDouble(dv_BalUpdated[found].Row["Credit_Y"]));
                GetBalance gB_P = new GetBalance(Convert.ToString(dv_BalUpdated[found].Row["Brief"]), Convert.ToDouble(dv_BalUpdated[found].Row["Debit"]), Convert.ToDouble(dv_BalUpdated[found].Row["Credit"]));
                dv_BalUpdated[found].Row["Balance_Y"] = gB.Balance;
                dv_BalUpdated[found].Row["Balance_P"] = gB_P.Balance;
                dv_BalUpdated[found].EndEdit();
            }
        }

        /// <summary>
        /// Same as UpdateCurrentBAL() but sums only periods 1 to _Period. Example: _Period 3 with
        /// Debit 100 and Debit_P1..P3 of 10, 20, 30 gives Debit_Y 160, and periods 4 to 12 are
        /// ignored. _Period 0 or less leaves Debit_Y equal to Debit; above 12 the missing Debit_P13
        /// column throws into the catch.
        /// </summary>
        public void UpdateCurrentBAL(int _Period)
		{
			dv_Source.RowFilter = "Group_Flag <> 1";
			try
			{
				string currentDebitString;
				string currentCreditString;
				double debitPeriod;
				double creditPeriod;
				double debitY;
				double creditY;
				for (int i = 0; i < dv_Source.Count; i++)
				{
					dv_Source[i].Row["Debit_Y"] = dv_Source[i].Row["Debit"];
					dv_Source[i].Row["Credit_Y"] = dv_Source[i].Row["Credit"];
					for (int j = 1; j <= _Period; j++)
					{
						currentDebitString = "Debit_P" + j.ToString();
						currentCreditString = "Credit_P" + j.ToString();
						debitPeriod = Convert.ToDouble((dv_Source[i].Row[currentDebitString]));
						creditPeriod = Convert.ToDouble((dv_Source[i].Row[currentCreditString]));
						// Unlike the parameterless overload, a DBNull Debit_Y is not caught here;
						// it throws and ends the loop through the outer catch.
						debitY = Convert.ToDouble((dv_Source[i].Row["Debit_Y"]));
						creditY = Convert.ToDouble((dv_Source[i].Row["Credit_Y"]));
						// Rounded after each added period, as in the overload without a period.
						dv_Source[i].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debitY + debitPeriod), FrmMain.piDecimal, FrmMain.pMRound));
						dv_Source[i].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(creditY + creditPeriod), FrmMain.piDecimal, FrmMain.pMRound));
					}
					GetBalance gB = new GetBalance(Convert.ToString(dv_Source[i].Row["Brief"]), Convert.ToDouble(dv_Source[i].Row["Debit_Y"]), Convert.ToDouble(dv_Source[i].Row["Credit_Y"]));
					dv_Source[i].Row["Balance_Y"] = gB.Balance;
					dv_Source[i].EndEdit();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Same roll-up as UpdateGroupAC1() except only periods 1 to _Period are added to the group
		/// rows, and the Debit/Credit and year reads have no DBNull fallback.
		/// </summary>
		public void UpdateGroupAC1(int _Period)
		{
			DataView dvAcc = dv_Source;
			// Clears the caller's view filter through the shared reference before the copy, as in
			// the overload without a period.
			dvAcc.RowFilter = "";
			foreach (DataRow dr in dv_Source.Table.Rows)
				dv_Children.Table.ImportRow(dr);
			dv_Source.RowFilter = "Group_Flag <> 1";
			dv_Children.RowFilter = "Group_Flag = 1";
			dv_Children.Sort = "Account_ID";
			try
			{
				// Same first-miss warning as the overload without a period; the summing loop below
				// skips every account without a group row.
				for (int i = 0; i < dv_Source.Count; i++)
				{
					string code_D = Convert.ToString(dv_Source[i].Row["Account_ID"]);
					int found = dv_Children.Find(code_D);
					if (found == -1)
					{
						MessageBox.Show(FrmMain.GetWord("Warning") + ": " + Convert.ToString(dv_Source[i].Row["Account_ID"]), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1);
						break;
					}
				}
				// Zeroes the group totals but not their Debit_Pn/Credit_Pn columns, so periods 1
				// to _Period are added onto the copied period values.
				for (int i = 0; i < dv_Children.Count; i++)
				{
					dv_Children[i].Row["Debit"] = 0;
					dv_Children[i].Row["Credit"] = 0;
					dv_Children[i].Row["Debit_Y"] = 0;
					dv_Children[i].Row["Credit_Y"] = 0;
					dv_Children[i].Row["Balance_Y"] = 0;
					dv_Children[i].Row["Balance_P"] = 0;
					dv_Children[i].EndEdit();
				}
				for (int i = 0; i < dv_Source.Count; i++)
				{
					string code_D = Convert.ToString(dv_Source[i].Row["Account_ID"]);
					int found = dv_Children.Find(code_D);
					if (found == -1) continue;
					double debit_Source;
					double credit_Source;
					// Only periods up to _Period are added; later period columns of the group row
					// keep the values they were copied with.
					for (int j = 1; j <= _Period; j++)
					{
						string code_DC = "Debit_P" + j.ToString();
						string code_CD = "Credit_P" + j.ToString();
						debit_Source = Convert.ToDouble(dv_Source[i].Row[code_DC]);
						credit_Source = Convert.ToDouble(dv_Source[i].Row[code_CD]);
						double debit_Children = Convert.ToDouble(dv_Children[found].Row[code_DC]);
						double credit_Children = Convert.ToDouble(dv_Children[found].Row[code_CD]);
						dv_Children[found].Row[code_DC] = debit_Source + debit_Children;
						dv_Children[found].Row[code_CD] = credit_Source + credit_Children;
						dv_Children[found].EndEdit();
					}
					// No DBNull fallback here, unlike the overload without a period; a null Debit
					// or Credit throws into the catch below.
					debit_Source = Convert.ToDouble(dv_Source[i].Row["Debit"]);
					credit_Source = Convert.ToDouble(dv_Source[i].Row["Credit"]);
					double debit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Debit"]);
					double credit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Credit"]);
					dv_Children[found].Row["Debit"] = debit_Source + debit_ChildrenT;
					dv_Children[found].Row["Credit"] = credit_Source + credit_ChildrenT;

					debit_Source = Convert.ToDouble(dv_Source[i].Row["Debit_Y"]);
					credit_Source = Convert.ToDouble(dv_Source[i].Row["Credit_Y"]);
					double debit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Debit_Y"]);
					double credit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Credit_Y"]);
					dv_Children[found].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit_Source + debit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));
					dv_Children[found].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(credit_Source + credit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));

					// Balances follow the running totals after every added row, so the last source
					// row of a group sets the final Balance_Y and Balance_P.
					GetBalance gB = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit_Y"]), Convert.ToDouble(dv_Children[found].Row["Credit_Y"]));
					GetBalance gB_P = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit"]), Convert.ToDouble(dv_Children[found].Row["Credit"]));
					dv_Children[found].Row["Balance_Y"] = gB.Balance;
					dv_Children[found].Row["Balance_P"] = gB_P.Balance;
					dv_Children[found].EndEdit();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Same check and second pass as UpdateGroupAC2(), limited to periods 1 to _Period.
		/// </summary>
		public void UpdateGroupAC2(int _Period)
		{
			DataView dvAcc = dv_BalUpdated;
			// Strictly Group_Flag = 0, like the overload without a period.
			dvAcc.RowFilter = "Group_Flag = 0";
			dv_BalUpdated.Sort = "Account_ID";
			dv_Children.RowFilter = "Group_Flag = 1";
			dv_Children.Sort = "Account_ID";
			try
			{
				for (int i = dv_BalUpdated.Count - 1; i >= 0; i--)
				{
					string code_D = Convert.ToString(dv_BalUpdated[i].Row["Account_ID"]);
					int found = dv_Children.Find(code_D);
					if (found == -1)
					{
						MessageBox.Show(FrmMain.GetWord("Warning") + ": " + Convert.ToString(dv_BalUpdated[i].Row["Account_ID"]), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
						// Sets isError so the write methods return, and leaves before the second
						// pass.
						isError = true;
						return;
					}
				}
				dv_Children.RowFilter = "Group_Flag = 0";
				for (int i = dv_BalUpdated.Count - 1; i >= 0; i--)
				{
					string code_D = Convert.ToString(dv_BalUpdated[i].Row["Account_ID"]);
					if (dv_BalUpdated[i].Row["Account_ID"].ToString().Trim() != dv_BalUpdated[i].Row["Account_ID"].ToString().Trim())
					{
						int found = dv_Children.Find(code_D);
						if (found != -1)
						{
							double debit_Source;
							double credit_Source;
							for (int j = 1; j <= _Period; j++)
							{
								string code_DC = "Debit_P" + j.ToString();
								string code_CD = "Credit_P" + j.ToString();
								debit_Source = Convert.ToDouble(dv_BalUpdated[i].Row[code_DC]);
								credit_Source = Convert.ToDouble(dv_BalUpdated[i].Row[code_CD]);
								double debit_Children = Convert.ToDouble(dv_Children[found].Row[code_DC]);
								double credit_Children = Convert.ToDouble(dv_Children[found].Row[code_CD]);
								dv_Children[found].Row[code_DC] = debit_Source + debit_Children;
								dv_Children[found].Row[code_CD] = credit_Source + credit_Children;
								dv_Children[found].EndEdit();
							}
							debit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Debit"]);
							credit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Credit"]);
							double debit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Debit"]);
							double credit_ChildrenT = Convert.ToDouble(dv_Children[found].Row["Credit"]);
							dv_Children[found].Row["Debit"] = debit_Source + debit_ChildrenT;
							dv_Children[found].Row["Credit"] = credit_Source + credit_ChildrenT;

							debit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Debit_Y"]);
							credit_Source = Convert.ToDouble(dv_BalUpdated[i].Row["Credit_Y"]);
							double debit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Debit_Y"]);
							double credit_ChildrenY = Convert.ToDouble(dv_Children[found].Row["Credit_Y"]);
							dv_Children[found].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit_Source + debit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));
							dv_Children[found].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(credit_Source + credit_ChildrenY), FrmMain.piDecimal, FrmMain.pMRound));
							dv_Children[found].EndEdit();

							GetBalance gB = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit_Y"]), Convert.ToDouble(dv_Children[found].Row["Credit_Y"]));
							GetBalance gB_P = new GetBalance(Convert.ToString(dv_Children[found].Row["Brief"]), Convert.ToDouble(dv_Children[found].Row["Debit"]), Convert.ToDouble(dv_Children[found].Row["Credit"]));
							dv_Children[found].Row["Balance_Y"] = gB.Balance;
							dv_Children[found].Row["Balance_P"] = gB_P.Balance;
							dv_Children[found].EndEdit();
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
			}

			// Second pass, outside the try: group rows are the Find targets and Group_Flag = 0
			// rows are added onto them; an exception here reaches the caller.
			dv_BalUpdated.RowFilter = "Group_Flag = 1";
			dv_BalUpdated.Sort = "Account_ID";
			dv_Children.RowFilter = "Group_Flag = 0";
			for (int i = dv_Children.Count - 1; i >= 0; i--)
			{
				string code_D = Convert.ToString(dv_Children[i].Row["Account_ID"]);
				int found = dv_BalUpdated.Find(code_D);
				if (found == -1) continue;
				// Only periods 1 to _Period are added; the group row's later period columns keep
				// their values.
				for (int j = 1; j <= _Period; j++)
				{
					string code_DC = "Debit_P" + j.ToString();
					string code_CD = "Credit_P" + j.ToString();
					double debit_Children = Convert.ToDouble(dv_Children[i].Row[code_DC]);
					double credit_Children = Convert.ToDouble(dv_Children[i].Row[code_CD]);
					double debit_Parent = Convert.ToDouble(dv_BalUpdated[found].Row[code_DC]);
					double credit_Parent = Convert.ToDouble(dv_BalUpdated[found].Row[code_CD]);
					dv_BalUpdated[found].Row[code_DC] = debit_Children + debit_Parent;
					dv_BalUpdated[found].Row[code_CD] = credit_Children + credit_Parent;
					dv_BalUpdated[found].EndEdit();
				}
				double debit_ChildrenT = Convert.ToDouble(dv_Children[i].Row["Debit"]);
				double credit_ChildrenT = Convert.ToDouble(dv_Children[i].Row["Credit"]);
				double debit_ParentT = Convert.ToDouble(dv_BalUpdated[found].Row["Debit"]);
				double credit_ParentT = Convert.ToDouble(dv_BalUpdated[found].Row["Credit"]);
				dv_BalUpdated[found].Row["Debit"] = debit_ChildrenT + debit_ParentT;
				dv_BalUpdated[found].Row["Credit"] = credit_ChildrenT + credit_ParentT;

				double debit_Children_Y = Convert.ToDouble(dv_Children[i].Row["Debit_Y"]);
				double credit_Children_Y = Convert.ToDouble(dv_Children[i].Row["Credit_Y"]);
				double debit_Parent_Y = Convert.ToDouble(dv_BalUpdated[found].Row["Debit_Y"]);
				double credit_Parent_Y = Convert.ToDouble(dv_BalUpdated[found].Row["Credit_Y"]);
				dv_BalUpdated[found].Row["Debit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(debit_Children_Y + debit_Parent_Y), FrmMain.piDecimal, FrmMain.pMRound));
				dv_BalUpdated[found].Row["Credit_Y"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(credit_Children_Y + credit_Parent_Y), FrmMain.piDecimal, FrmMain.pMRound));
				dv_BalUpdated[found].EndEdit();

				// Balances are rebuilt from the updated pairs after each added row.
				GetBalance gB = new GetBalance(Convert.ToString(dv_BalUpdated[found].Row["Brief"]), Convert.ToDouble(dv_BalUpdated[found].Row["Debit_Y"]), Convert.ToDouble(dv_BalUpdated[found].Row["Credit_Y"]));
				GetBalance gB_P = new GetBalance(Convert.ToString(dv_BalUpdated[found].Row["Brief"]), Convert.ToDouble(dv_BalUpdated[found].Row["Debit"]), Convert.ToDouble(dv_BalUpdated[found].Row["Credit"]));
				dv_BalUpdated[found].Row["Balance_Y"] = gB.Balance;
				dv_BalUpdated[found].Row["Balance_P"] = gB_P.Balance;
				dv_BalUpdated[found].EndEdit();
			}
		}

		/// <summary>
		/// Replaces the caller's rows with the rolled-up copies: the caller's table is emptied, its
		/// view filter cleared so every row shows, and each row of ds.AccBalance imported back.
		/// Clearing first keeps the caller's table from holding both the old and the new rows.
		/// </summary>
		public void UpdateTable()
		{
			dv_Source.Table.Clear();
			dv_Source.RowFilter = string.Empty;
			// Clearing dv_Children's filter only resets that view; the copy below walks
			// Table.Rows, which no filter affects.
			dv_Children.RowFilter = string.Empty;
			foreach (DataRow dr in dv_Children.Table.Rows)
				dv_Source.Table.ImportRow(dr);
		}

		/// <summary>
		/// Writes every row of ds.AccBalance to the AccBalance table by ACCOUNT_ID inside one
		/// ReadCommitted transaction, stamping each with FrmMain.psEmployee_id and one server time.
		/// Returns at once when UpdateGroupAC2 set isError.
		/// </summary>
		public void UpdateDatabase()
		{
			if (isError) return;
			DataView DV = dv_Children;
			// DV is dv_Children, so clearing its filter makes the loop below visit group and
			// non-group rows alike.
			DV.RowFilter = string.Empty;
			// The do/while condition is false, so the body runs exactly once.
			do
			{
				// Opens the shared FrmMain.ConnectionStd1 only when it is closed; the finally
				// below closes it in every case.
				if (FrmMain.ConnectionStd1.State == ConnectionState.Closed) FrmMain.ConnectionStd1.Open();
				OC.Connection = FrmMain.ConnectionStd1;

				DateTime dDateTime = DateTime.Now;
                
				// piDatabase 1 asks the server with GetDate(); any other value uses the
				// CURRENT_TIMESTAMP() + 0 form. The query runs before the transaction starts.
				if (FrmMain.piDatabase == 1) OC.CommandText = "SELECT GetDate() as [Current_Time]";
				else OC.CommandText = "Select CURRENT_TIMESTAMP() +0 as Current_Time";

				// If the text does not parse, TryParse leaves DateTime.MinValue in dDateTime and
				// that is what gets stored; the DateTime.Now set above is overwritten either way.
				DateTime.TryParse(OC.ExecuteScalar().ToString(), out dDateTime);
				// Kept in FrmMain.pdTimeStamp so every row of this batch gets the same TimeStamp
				// value.
				FrmMain.pdTimeStamp = dDateTime;

				// Assigned to OC next so each UPDATE below runs inside this transaction.
				OdbcTransaction thisTransactionUpdate = FrmMain.ConnectionStd1.BeginTransaction(IsolationLevel.ReadCommitted);
				OC.Transaction = thisTransactionUpdate;

				// ODBC binds ? placeholders by position, so the Parameters.Add order below must
				// match the column order in this text; the parameter names only serve the indexer
				// lookups in the loop.
				OC.CommandText =
					"Update AccBalance SET UserUpdate = ?, " +
					"Credit_P1 = ?, Credit_P2 = ?, Credit_P3 = ?, Credit_P4 = ?, " +
					"Credit_P5 = ?, Credit_P6 = ?, Credit_P7 = ?, Credit_P8 = ?, Credit_P9 = ?, " +
					"Credit_P10 = ?, Credit_P11 = ?, Credit_P12 = ?, Debit_P1 = ?, Debit_P2 = ?, " +
                    "Debit_P3 = ?, Debit_P4 = ?, Debit_P5 = ?, Debit_P6 = ?, Debit_P7 = ?, Debit_P8 = ?, " +
                    "Debit_P9 = ?, Debit_P10 = ?, Debit_P11 = ?, Debit_P12 = ?, Balance = ?, Credit = ?, " +
					"Debit = ?, Balance_Y = ? , Credit_Y = ?, Debit_Y = ?, TimeStamp = ? WHERE ACCOUNT_ID = ?";
				// UserUpdate is bound as NVarChar of size 10.
				OC.Parameters.Add("@UserUpdate", OdbcType.NVarChar, 10);
				OC.Parameters.Add("Credit_P1", OdbcType.Double);
				OC.Parameters.Add("Credit_P2", OdbcType.Double);
				OC.Parameters.Add("Credit_P3", OdbcType.Double);
				OC.Parameters.Add("Credit_P4", OdbcType.Double);
				OC.Parameters.Add("Credit_P5", OdbcType.Double);
				OC.Parameters.Add("Credit_P6", OdbcType.Double);
				OC.Parameters.Add("Credit_P7", OdbcType.Double);
				OC.Parameters.Add("Credit_P8", OdbcType.Double);
				OC.Parameters.Add("Credit_P9", OdbcType.Double);
				OC.Parameters.Add("Credit_P10", OdbcType.Double);
				OC.Parameters.Add("Credit_P11", OdbcType.Double);
				OC.Parameters.Add("Credit_P12", OdbcType.Double);
				OC.Parameters.Add("Debit_P1", OdbcType.Double);
				OC.Parameters.Add("Debit_P2", OdbcType.Double);
				OC.Parameters.Add("Debit_P3", OdbcType.Double);
				OC.Parameters.Add("Debit_P4", OdbcType.Double);
				OC.Parameters.Add("Debit_P5", OdbcType.Double);
				OC.Parameters.Add("Debit_P6", OdbcType.Double);
				OC.Parameters.Add("Debit_P7", OdbcType.Double);
				OC.Parameters.Add("Debit_P8", OdbcType.Double);
				OC.Parameters.Add("Debit_P9", OdbcType.Double);
				OC.Parameters.Add("Debit_P10", OdbcType.Double);
				OC.Parameters.Add("Debit_P11", OdbcType.Double);
				OC.Parameters.Add("Debit_P12", OdbcType.Double);
				// Named Balance_P but sits in the Balance = ? slot, so the row's Balance_P value
				// is written to the Balance column.
				OC.Parameters.Add("Balance_P", OdbcType.Double);
				OC.Parameters.Add("Credit", OdbcType.Double);
				OC.Parameters.Add("Debit", OdbcType.Double);
				OC.Parameters.Add("Balance_Y", OdbcType.Double);
				OC.Parameters.Add("Credit_Y", OdbcType.Double);
				OC.Parameters.Add("Debit_Y", OdbcType.Double);
				OC.Parameters.Add("@TimeStamp", OdbcType.DateTime);
				// The last placeholder is the WHERE ACCOUNT_ID key, bound as Int.
				OC.Parameters.Add("Account_ID", OdbcType.Int);
				// One UPDATE per row in dv_Children's current order, reusing the same parameter
				// objects with new values each time.
				for (int i = 0; i < dv_Children.Count; i++)
				{
					OC.Parameters["@UserUpdate"].Value = FrmMain.psEmployee_id;
					OC.Parameters["Credit_P1"].Value = dv_Children[i]["Credit_P1"];
					OC.Parameters["Credit_P2"].Value = dv_Children[i]["Credit_P2"];
					OC.Parameters["Credit_P3"].Value = dv_Children[i]["Credit_P3"];
					OC.Parameters["Credit_P4"].Value = dv_Children[i]["Credit_P4"];
					OC.Parameters["Credit_P5"].Value = dv_Children[i]["Credit_P5"];
					OC.Parameters["Credit_P6"].Value = dv_Children[i]["Credit_P6"];
					OC.Parameters["Credit_P7"].Value = dv_Children[i]["Credit_P7"];
					OC.Parameters["Credit_P8"].Value = dv_Children[i]["Credit_P8"];
					OC.Parameters["Credit_P9"].Value = dv_Children[i]["Credit_P9"];
					OC.Parameters["Credit_P10"].Value = dv_Children[i]["Credit_P10"];
					OC.Parameters["Credit_P11"].Value = dv_Children[i]["Credit_P11"];
					OC.Parameters["Credit_P12"].Value = dv_Children[i]["Credit_P12"];
					OC.Parameters["Debit_P1"].Value = dv_Children[i]["Debit_P1"];
					OC.Parameters["Debit_P2"].Value = dv_Children[i]["Debit_P2"];
					OC.Parameters["Debit_P3"].Value = dv_Children[i]["Debit_P3"];
					OC.Parameters["Debit_P4"].Value = dv_Children[i]["Debit_P4"];
					OC.Parameters["Debit_P5"].Value = dv_Children[i]["Debit_P5"];
					OC.Parameters["Debit_P6"].Value = dv_Children[i]["Debit_P6"];
					OC.Parameters["Debit_P7"].Value = dv_Children[i]["Debit_P7"];
					OC.Parameters["Debit_P8"].Value = dv_Children[i]["Debit_P8"];
					OC.Parameters["Debit_P9"].Value = dv_Children[i]["Debit_P9"];
					OC.Parameters["Debit_P10"].Value = dv_Children[i]["Debit_P10"];
					OC.Parameters["Debit_P11"].Value = dv_Children[i]["Debit_P11"];
					OC.Parameters["Debit_P12"].Value = dv_Children[i]["Debit_P12"];
					OC.Parameters["Balance_P"].Value = dv_Children[i]["Balance_P"];
					OC.Parameters["Credit"].Value = dv_Children[i]["Credit"];
					OC.Parameters["Debit"].Value = dv_Children[i]["Debit"];
					OC.Parameters["Balance_Y"].Value = dv_Children[i]["Balance_Y"];
					OC.Parameters["Credit_Y"].Value = dv_Children[i]["Credit_Y"];
					OC.Parameters["Debit_Y"].Value = dv_Children[i]["Debit_Y"];
					OC.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
					OC.Parameters["Account_ID"].Value = dv_Children[i]["Account_ID"];

					// A failing row only shows a message; the loop goes on and Commit is still
					// called below.
					try
					{
						OC.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1);
					}
				}
				// If Commit throws, the message is shown and Rollback is attempted; the connection
				// is closed in either case.
				try
				{
					thisTransactionUpdate.Commit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);
					thisTransactionUpdate.Rollback();
				}
				finally
				{
					FrmMain.ConnectionStd1.Close();
				}
			}
			while (1 == 0);
		}

		/// <summary>
		/// Same write as UpdateDatabase, with the same isError guard, server timestamp and
		/// positional parameters, but aimed at the AccBalance_T table.
		/// </summary>
		public void UpdateDatabaseT()
		{
			if (isError) return;
			DataView DV = dv_Children;
			DV.RowFilter = string.Empty;
			do
			{
				if (FrmMain.ConnectionStd1.State == ConnectionState.Closed) FrmMain.ConnectionStd1.Open();
				OC.Connection = FrmMain.ConnectionStd1;

				DateTime dDateTime = DateTime.Now;
                
				// Same server time query as UpdateDatabase, chosen by FrmMain.piDatabase and run
				// before the transaction.
				if (FrmMain.piDatabase == 1) OC.CommandText = "SELECT GetDate() as [Current_Time]";
				else OC.CommandText = "Select CURRENT_TIMESTAMP() +0 as Current_Time";
				
				DateTime.TryParse(OC.ExecuteScalar().ToString(), out dDateTime);
				FrmMain.pdTimeStamp = dDateTime;

				OdbcTransaction thisTransactionUpdate;
				thisTransactionUpdate = FrmMain.ConnectionStd1.BeginTransaction(IsolationLevel.ReadCommitted);
				OC.Transaction = thisTransactionUpdate;

				// Placeholder order matches UpdateDatabase, so the Parameters.Add sequence below
				// must keep the same order.
				OC.CommandText =
					"Update AccBalance_T SET UserUpdate = ?, " +
					"Credit_P1 = ?, Credit_P2 = ?, Credit_P3 = ?, Credit_P4 = ?, " +
					"Credit_P5 = ?, Credit_P6 = ?, Credit_P7 = ?, Credit_P8 = ?, Credit_P9 = ?, " +
					"Credit_P10 = ?, Credit_P11 = ?, Credit_P12 = ?, Debit_P1 = ?, Debit_P2 = ?, " +
					"Debit_P3 = ?, Debit_P4 = ?, Debit_P5 = ?, Debit_P6 = ?, Debit_P7 = ?, Debit_P8 = ?, " +
					"Debit_P9 = ?, Debit_P10 = ?, Debit_P11 = ?, Debit_P12 = ?, Balance = ?, Credit = ?, " +
					"Debit = ?, Balance_Y = ? , Credit_Y = ?, Debit_Y = ?, TimeStamp = ? WHERE ACCOUNT_ID = ?";
				OC.Parameters.Add("@UserUpdate", OdbcType.NVarChar, 10);
				OC.Parameters.Add("Credit_P1", OdbcType.Double);
				OC.Parameters.Add("Credit_P2", OdbcType.Double);
				OC.Parameters.Add("Credit_P3", OdbcType.Double);
				OC.Parameters.Add("Credit_P4", OdbcType.Double);
				OC.Parameters.Add("Credit_P5", OdbcType.Double);
				OC.Parameters.Add("Credit_P6", OdbcType.Double);
				OC.Parameters.Add("Credit_P7", OdbcType.Double);
				OC.Parameters.Add("Credit_P8", OdbcType.Double);
				OC.Parameters.Add("Credit_P9", OdbcType.Double);
				OC.Parameters.Add("Credit_P10", OdbcType.Double);
				OC.Parameters.Add("Credit_P11", OdbcType.Double);
				OC.Parameters.Add("Credit_P12", OdbcType.Double);
				OC.Parameters.Add("Debit_P1", OdbcType.Double);
				OC.Parameters.Add("Debit_P2", OdbcType.Double);
				OC.Parameters.Add("Debit_P3", OdbcType.Double);
				OC.Parameters.Add("Debit_P4", OdbcType.Double);
				OC.Parameters.Add("Debit_P5", OdbcType.Double);
				OC.Parameters.Add("Debit_P6", OdbcType.Double);
				OC.Parameters.Add("Debit_P7", OdbcType.Double);
				OC.Parameters.Add("Debit_P8", OdbcType.Double);
				OC.Parameters.Add("Debit_P9", OdbcType.Double);
				OC.Parameters.Add("Debit_P10", OdbcType.Double);
				OC.Parameters.Add("Debit_P11", OdbcType.Double);
				OC.Parameters.Add("Debit_P12", OdbcType.Double);
				// Fills the Balance = ? slot, as in UpdateDatabase.
				OC.Parameters.Add("Balance_P", OdbcType.Double);
				OC.Parameters.Add("Credit", OdbcType.Double);
				OC.Parameters.Add("Debit", OdbcType.Double);
				OC.Parameters.Add("Balance_Y", OdbcType.Double);
				OC.Parameters.Add("Credit_Y", OdbcType.Double);
				OC.Parameters.Add("Debit_Y", OdbcType.Double);
				OC.Parameters.Add("@TimeStamp", OdbcType.DateTime);
				OC.Parameters.Add("Account_ID", OdbcType.Int);
				for (int i = 0; i < dv_Children.Count; i++)
				{
					OC.Parameters["@UserUpdate"].Value = FrmMain.psEmployee_id;
					OC.Parameters["Credit_P1"].Value = dv_Children[i]["Credit_P1"];
					OC.Parameters["Credit_P2"].Value = dv_Children[i]["Credit_P2"];
					OC.Parameters["Credit_P3"].Value = dv_Children[i]["Credit_P3"];
					OC.Parameters["Credit_P4"].Value = dv_Children[i]["Credit_P4"];
					OC.Parameters["Credit_P5"].Value = dv_Children[i]["Credit_P5"];
					OC.Parameters["Credit_P6"].Value = dv_Children[i]["Credit_P6"];
					OC.Parameters["Credit_P7"].Value = dv_Children[i]["Credit_P7"];
					OC.Parameters["Credit_P8"].Value = dv_Children[i]["Credit_P8"];
					OC.Parameters["Credit_P9"].Value = dv_Children[i]["Credit_P9"];
					OC.Parameters["Credit_P10"].Value = dv_Children[i]["Credit_P10"];
					OC.Parameters["Credit_P11"].Value = dv_Children[i]["Credit_P11"];
					OC.Parameters["Credit_P12"].Value = dv_Children[i]["Credit_P12"];
					OC.Parameters["Debit_P1"].Value = dv_Children[i]["Debit_P1"];
					OC.Parameters["Debit_P2"].Value = dv_Children[i]["Debit_P2"];
					OC.Parameters["Debit_P3"].Value = dv_Children[i]["Debit_P3"];
					OC.Parameters["Debit_P4"].Value = dv_Children[i]["Debit_P4"];
					OC.Parameters["Debit_P5"].Value = dv_Children[i]["Debit_P5"];
					OC.Parameters["Debit_P6"].Value = dv_Children[i]["Debit_P6"];
					OC.Parameters["Debit_P7"].Value = dv_Children[i]["Debit_P7"];
					OC.Parameters["Debit_P8"].Value = dv_Children[i]["Debit_P8"];
					OC.Parameters["Debit_P9"].Value = dv_Children[i]["Debit_P9"];
					OC.Parameters["Debit_P10"].Value = dv_Children[i]["Debit_P10"];
					OC.Parameters["Debit_P11"].Value = dv_Children[i]["Debit_P11"];
					OC.Parameters["Debit_P12"].Value = dv_Children[i]["Debit_P12"];
					OC.Parameters["Balance_P"].Value = dv_Children[i]["Balance_P"];
					OC.Parameters["Credit"].Value = dv_Children[i]["Credit"];
					OC.Parameters["Debit"].Value = dv_Children[i]["Debit"];
					OC.Parameters["Balance_Y"].Value = dv_Children[i]["Balance_Y"];
					OC.Parameters["Credit_Y"].Value = dv_Children[i]["Credit_Y"];
					OC.Parameters["Debit_Y"].Value = dv_Children[i]["Debit_Y"];
					OC.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                    OC.Parameters["Account_ID"].Value = dv_Children[i]["Account_ID"];

					// A failing row shows a message and the loop continues; Commit is still called
					// afterwards.
					try
					{
						OC.ExecuteNonQuery();
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1);
					}
				}
				// Rollback runs only when Commit throws; the finally closes the shared connection
				// either way.
				try
				{
					thisTransactionUpdate.Commit();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button1);
					thisTransactionUpdate.Rollback();
				}
				finally
				{
					FrmMain.ConnectionStd1.Close();
				}
			}
			while (1 == 0);
		}

		#endregion Public Sub
	}
}
