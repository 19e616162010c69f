/*
 * Fills the report tables SalesMasterR and SalesDetailR in kbc from the form's sales order data,
 * and writes the receipt and stock postings for the order. PrepareCurrentOrderReport builds one
 * master row for the order at jzx's current position. It adds detail rows from jwx and expands
 * serial and estimation lines by querying the database. PrepareAllOrdersReport builds one master
 * row per jzx order and bulk-loads the details through jwn. PostReceiptEntries, UpdateStockCost
 * and UpdateStockLocation run commands that execute only while jxk is true and send failures to
 * RollbackWithMessage. UpdateStockCost clears jxk itself when a stock has no cost row, so every
 * gated call after that skips its command.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesDemoRT : MDIForm
	{
		/// <summary>
		/// Builds the report for the single order selected in jzx: one master row in kbd, then one
		/// or more kbe rows per jwx line. Running totals of cost and tax are written back to the
		/// master row at the end.
		/// </summary>
		private void PrepareCurrentOrderReport()
		{
			// These two labels are used only as prefixes in the estimation comments built further
			// down.
			string lengthLabel = FrmMain.GetWord("464");
			string widthLabel = FrmMain.GetWord("473");

			// The serial and estimation readers below need an open connection. The method closes
			// it again at its end.
			if ((FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed))
			{
				FrmMain.ConnectionStd.Open();
			}

			OdbcCommand estimationCommand = new OdbcCommand();
			estimationCommand.Connection = FrmMain.ConnectionStd;
			// ODBC binds parameters by position, not by name, so the order of the two Add calls
			// must match the placeholders in the command text.
			estimationCommand.CommandText = (FrmMain.pszTSqlWith + (FrmMain.pszFalse + ") " + FrmMain.pszTSqlCommon_4x_5x_6x));
			estimationCommand.Parameters.Add("SO_id", OdbcType.NVarChar, 15);
			estimationCommand.Parameters.Add("Stock_id", OdbcType.NVarChar, 40);

			OdbcCommand serialCommand = new OdbcCommand();
			serialCommand.Connection = FrmMain.ConnectionStd;
			serialCommand.CommandText = FrmMain.pszTSqlGetStockSerial_4x_5x_6x;
			serialCommand.Parameters.Add("SOM_SO_id", OdbcType.NVarChar, 15);
			serialCommand.Parameters.Add("Stock_id", OdbcType.NVarChar, 40);

			double value = 0;
			double totalCost = 0;
			double totalTax = 0;

			// Tables[name] returns null when the table is absent, and Clear would then throw.
			// Either way the report starts without rows from an earlier run.
			try
			{
				this.kbc.Tables["SalesMasterR"].Clear();
			}
			catch
			{
			}

			try
			{
				this.kbc.Tables["SalesDetailR"].Clear();
			}
			catch
			{
			}

			// AddNew creates the one master row and moves kbd's Position onto it. orderPosition
			// picks the order that is reported.
			BindingContext[this.kbd].AddNew();
			int position = BindingContext[this.kbd].Position;
			int orderPosition = BindingContext[this.jzx].Position;

			FrmMain.SetCompanyAddress(this.kbd[position].Row);

			// Find returns -1 when no supplier matches. The supplier columns of the master row
			// then stay unset.
			int supplierIndex = this.kbf.Find(this.jzx[orderPosition]["Supplier_id"]);

			if (supplierIndex != -1)
			{
				this.kbd[position]["Supplier_Code"] = this.kbf[supplierIndex]["Supplier_Code"];
				this.kbd[position]["Old_Supplier_Code"] = this.kbf[supplierIndex]["Old_Supplier_Code"];
				this.kbd[position]["Supplier_RegNo"] = this.kbf[supplierIndex]["Supplier_RegNo"];
				this.kbd[position]["Address_1"] = this.kbf[supplierIndex]["Address_1"];
				this.kbd[position]["Address_2"] = this.kbf[supplierIndex]["Address_2"];
				this.kbd[position]["Address_3"] = this.kbf[supplierIndex]["Address_3"];
				this.kbd[position]["Address_4"] = this.kbf[supplierIndex]["Address_4"];
				this.kbd[position]["State_id"] = this.kbf[supplierIndex]["State_id"];
				this.kbd[position]["Country_id"] = this.kbf[supplierIndex]["Country_id"];
				this.kbd[position]["Tel_no"] = this.kbf[supplierIndex]["Tel_no"];
				this.kbd[position]["Cbal_no"] = this.kbf[supplierIndex]["Cbal_no"];
				this.kbd[position]["Pager_no"] = this.kbf[supplierIndex]["Pager_no"];
				this.kbd[position]["Fax_no"] = this.kbf[supplierIndex]["Fax_no"];
				this.kbd[position]["E_mail_add"] = this.kbf[supplierIndex]["E_mail_add"];
			}

			// The order id and document number go into both the SO_ and SOM_ columns. Details
			// receives the currency description, not an id.
			this.kbd[position]["SO_id"] = this.jzx[orderPosition]["SO_id"];
			this.kbd[position]["SO_Doc_No"] = this.jzx[orderPosition]["SO_Doc_No_2"];
			this.kbd[position]["SOM_SO_id"] = this.jzx[orderPosition]["SO_id"];
			this.kbd[position]["SOM_Doc_No"] = this.jzx[orderPosition]["SO_Doc_No_2"];
			this.kbd[position]["Details"] = FrmMain.GetDescription(this.jzx[orderPosition]["Currency_id"].ToString().Trim(), this.jyy);
			this.kbd[position]["Sales_Term_id"] = FrmMain.GetDescription(this.jzx[orderPosition]["Sales_Term_id"].ToString().Trim(), this.jza);
			this.kbd[position]["Ship_Via_id"] = FrmMain.GetDescription(this.jzx[orderPosition]["Ship_Via_id"].ToString().Trim(), this.jyz);
			this.kbd[position]["Exchange_Rate"] = this.jzx[orderPosition]["Exchange_Rate"];
			this.kbd[position]["Last_Departure_Date"] = this.jzx[orderPosition]["ETD"];
			// SO_Amount is whatever jxb.StrNumber returns for the exchange rate and raw amount.
			// SO_Amount_2 repeats that result.
			this.kbd[position]["SO_Amount"] = this.jxb.StrNumber(this.jzx[orderPosition]["Exchange_Rate"].ToString().Trim(), this.jzx[orderPosition]["SO_Amount"]);
			this.kbd[position]["SO_Amount_2"] = this.kbd[position]["SO_Amount"];

			// The master row is committed before any detail row is added.
			this.kbd[position].EndEdit();

			// Both commands keep the order id for the whole loop. Only their Stock_id parameter
			// changes per line.
			estimationCommand.Parameters["SO_id"].Value = this.jzx[orderPosition]["SO_id"];
			serialCommand.Parameters["SOM_SO_id"].Value = this.jzx[orderPosition]["SO_id"];

			// Each jwx line adds one kbe row. Serial and estimation lines can add further rows
			// right after it.
			for (int H = 0; H < this.jwx.Count; H++)
			{
				BindingContext[this.kbe].AddNew();
				position = BindingContext[this.kbe].Position;

				int stockIndex = this.jzw.Find(this.jwx[H]["Stock_id"]);

				// Only SO-Item and SO-Stock lines with a known stock get stock_Doc_No. It is
				// looked up from the stock's own document number when the ids match, otherwise
				// from the stock id.
				if (this.jwx[H]["SO_DT"].ToString().Trim() == "SO-Item" || this.jwx[H]["SO_DT"].ToString().Trim() == "SO-Stock")
				{
					if (stockIndex != -1)
					{
						if (this.jwx[H]["Stock_id"].ToString().Trim() == this.jzw[stockIndex]["Stock_id"].ToString().Trim())
						{
							this.kbe[position]["stock_Doc_No"] = FrmMain.GetDescription(this.jzw[stockIndex]["stock_Doc_No"].ToString().Trim(), this.jzi);
						}
						else
						{
							this.kbe[position]["stock_Doc_No"] = FrmMain.GetDescription(this.jzw[stockIndex]["Stock_id"].ToString().Trim(), this.jzi);
						}
					}
				}

				// Description is the jzi text for the line's stock. It is reused in Cost_Price_2
				// and in every estimation comment of this line.
				string Description = FrmMain.GetDescription(this.jwx[H]["Stock_id"].ToString().Trim(), this.jzi);

				this.kbe[position]["Stock_id"] = Description;

				// A null value turns into an empty string, which double.Parse rejects, so missing
				// or unparsable costs count as 0.
				try
				{
					value = double.Parse(this.jwx[H]["Cost_Price"].ToString());
				}
				catch
				{
					value = 0;
				}

				// Cost_Price_2 holds "cost;description". For example, a cost of 12 and description
				// Bolt give "12;Bolt" under a whole-number format.
				this.kbe[position]["Cost_Price_2"] = value.ToString(FrmMain.pszNumberF0) + ";" + Description;
				totalCost += value;

				try
				{
					value = double.Parse(this.jwx[H]["Tax_Amt"].ToString());
				}
				catch
				{
					value = 0;
				}

				totalTax += value;
				this.kbe[position]["SO_id"] = this.jzx[orderPosition]["SO_id"];
				// The raw jwx values are copied here. Stock_id is overwritten with the id,
				// replacing the description written above.
				this.kbe[position]["Stock_id"] = this.jwx[H]["Stock_id"];
				this.kbe[position]["Comment"] = this.jwx[H]["Comment"];
				this.kbe[position]["Cost_Price"] = this.jwx[H]["Cost_Price"];
				this.kbe[position]["Tax_Amt"] = this.jwx[H]["Tax_Amt"];
				this.kbe[position]["Stock_Variance"] = this.jwx[H]["Stock_Variance"];
				this.kbe[position]["Amount"] = this.jwx[H]["Amount"];

				// Unit-of-measure fields are filled only when the stock exists in jzw.
				if (stockIndex != -1)
				{
					this.kbe[position]["SO_Unitary_Ratio"] = this.jzw[stockIndex]["SO_Unitary_Ratio"];
					this.kbe[position]["SO_UOM_id"] = this.jzw[stockIndex]["SO_UOM_id"];
					this.kbe[position]["SO_UN_UOM_id_inc"] = this.jzw[stockIndex]["SO_UN_UOM_id_inc"];
					this.kbe[position]["SO_UN_UOM_id_exc"] = this.jzw[stockIndex]["SO_UN_UOM_id_exc"];
				}
				this.kbe[position].EndEdit();

				string Comment;

				// Serial numbers are packed piSerial per row, joined by ";". With piSerial 3 and
				// serials a to g, the rows are "a;b;c", "d;e;f" and "g".
				if (this.jwx[H]["SO_DT"].ToString().Trim() == "Serial")
				{
					serialCommand.Parameters["Stock_id"].Value = this.jwx[H]["Stock_id"];

					OdbcDataReader serialReader = serialCommand.ExecuteReader();
					int serialCount = 0;
					Comment = "";

					while (serialReader.Read())
					{
						// A new kbe row is started only when a group begins, so a stock with no
						// serials adds no row.
						if (serialCount == 0)
						{
							BindingContext[this.kbe].AddNew();
							position = BindingContext[this.kbe].Position;

							this.kbe[position]["SO_id"] = this.jzx[orderPosition]["SO_id"];
							Comment = serialReader["Stock_Serial_No"].ToString().Trim();
						}
						else
						{
							Comment = Comment + ";" + serialReader["Stock_Serial_No"].ToString().Trim();
						}

						serialCount++;

						// If piSerial is 0 or less, the count never matches, and all serials land
						// in one row written after the loop.
						if (serialCount == FrmMain.piSerial)
						{
							serialCount = 0;
							this.kbe[position]["Comment"] = Comment;
							this.kbe[position].EndEdit();
						}
					}

					// This writes the last, partly filled group.
					if (serialCount > 0)
					{
						this.kbe[position]["Comment"] = Comment;
						this.kbe[position].EndEdit();
					}

					serialReader.Close();
				}

				// Each estimation row becomes its own kbe row. Its comment combines the length and
				// width descriptions, the cost and the line's stock description.
				if (this.jwx[H]["SO_DT"].ToString().Trim() == "Estimation")
				{
					estimationCommand.Parameters["Stock_id"].Value = this.jwx[H]["Stock_id"];
					OdbcDataReader estimationReader = estimationCommand.ExecuteReader();
					Comment = "";

					while (estimationReader.Read())
					{
						BindingContext[this.kbe].AddNew();
						position = BindingContext[this.kbe].Position;

						this.kbe[position]["SO_id"] = this.jzx[orderPosition]["SO_id"];

						try
						{
							value = double.Parse(estimationReader["Cost_Price"].ToString());
						}
						catch
						{
							value = 0;
						}

						// The comment is rebuilt for every reader row. Example: length 2m, width
						// 1m and cost 30 give lengthLabel:2m x widthLabel:1m Cost
						// Price:30;Description.
						Comment = "";
						string description = FrmMain.GetDescription(estimationReader["Length_id"].ToString().Trim(), this.jzl);

						if (!string.IsNullOrEmpty(description))
						{
							Comment = lengthLabel + ":" + description;
						}

						description = FrmMain.GetDescription(estimationReader["Width_id"].ToString().Trim(), this.jzm);

						if (!string.IsNullOrEmpty(description))
						{
							if (!string.IsNullOrEmpty(Comment))
							{
								Comment = Comment + " x " + widthLabel + ":" + description;
							}
							else
							{
								Comment = widthLabel + ":" + description;
							}
						}

						// When neither length nor width has a description, the comment starts with
						// a space before "Cost Price:".
						Comment = Comment + " Cost Price:" + value.ToString(FrmMain.pszNumberF0) + ";" + Description;
						this.kbe[position]["Comment"] = Comment;

						this.kbe[position].EndEdit();
					}

					estimationReader.Close();
				}
			}

			// The totals cover every jwx line and go to the master row at kbd's current position.
			this.kbd[this.BindingContext[this.kbd].Position]["cSO_Amount"] = totalCost;

			this.kbd[this.BindingContext[this.kbd].Position]["SO_Tax_Amt"] = totalTax;

			this.kbd[this.BindingContext[this.kbd].Position].EndEdit();

			// All readers have been closed by now, so the connection can be closed.
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// Builds the report for every order in jzx: one master row each, with detail rows loaded
		/// from the database through jwn. A second pass then enriches all kbe rows and totals cost
		/// and tax.
		/// </summary>
		private void PrepareAllOrdersReport()
		{
			double value = 0;

			double totalCost = 0;
			double totalTax = 0;

			try
			{
				this.kbc.Tables["SalesMasterR"].Clear();
			}
			catch
			{
			}

			try
			{
				this.kbc.Tables["SalesDetailR"].Clear();
			}
			catch
			{
			}

			// The master-row filling matches the single-order report, but takes each jzx row in
			// turn.
			for (int H = 0; H < this.jzx.Count; H++)
			{
				BindingContext[this.kbd].AddNew();
				int position = BindingContext[this.kbd].Position;
				FrmMain.SetCompanyAddress(this.kbd[position].Row);
				int supplierIndex = this.kbf.Find(this.jzx[H]["Supplier_id"]);

				if (supplierIndex != -1)
				{
					this.kbd[position]["Supplier_Code"] = this.kbf[supplierIndex]["Supplier_Code"];
					this.kbd[position]["Old_Supplier_Code"] = this.kbf[supplierIndex]["Old_Supplier_Code"];
					this.kbd[position]["Supplier_RegNo"] = this.kbf[supplierIndex]["Supplier_RegNo"];
					this.kbd[position]["Address_1"] = this.kbf[supplierIndex]["Address_1"];
					this.kbd[position]["Address_2"] = this.kbf[supplierIndex]["Address_2"];
					this.kbd[position]["Address_3"] = this.kbf[supplierIndex]["Address_3"];
					this.kbd[position]["Address_4"] = this.kbf[supplierIndex]["Address_4"];
					this.kbd[position]["State_id"] = this.kbf[supplierIndex]["State_id"];
					this.kbd[position]["Country_id"] = this.kbf[supplierIndex]["Country_id"];
					this.kbd[position]["Tel_no"] = this.kbf[supplierIndex]["Tel_no"];
					this.kbd[position]["Cbal_no"] = this.kbf[supplierIndex]["Cbal_no"];
					this.kbd[position]["Pager_no"] = this.kbf[supplierIndex]["Pager_no"];
					this.kbd[position]["Fax_no"] = this.kbf[supplierIndex]["Fax_no"];
					this.kbd[position]["E_mail_add"] = this.kbf[supplierIndex]["E_mail_add"];
				}

				this.kbd[position]["SO_id"] = this.jzx[H]["SO_id"];
				this.kbd[position]["SO_Doc_No"] = this.jzx[H]["SO_Doc_No_2"];
				this.kbd[position]["SOM_SO_id"] = this.jzx[H]["SO_id"];
				this.kbd[position]["SOM_Doc_No"] = this.jzx[H]["SO_Doc_No_2"];
				this.kbd[position]["Details"] = FrmMain.GetDescription(this.jzx[H]["Currency_id"].ToString().Trim(), this.jyy);
				this.kbd[position]["Sales_Term_id"] = FrmMain.GetDescription(this.jzx[H]["Sales_Term_id"].ToString().Trim(), this.jza);
				this.kbd[position]["Ship_Via_id"] = FrmMain.GetDescription(this.jzx[H]["Ship_Via_id"].ToString().Trim(), this.jyz);
				this.kbd[position]["Exchange_Rate"] = this.jzx[H]["Exchange_Rate"];
				this.kbd[position]["Last_Departure_Date"] = this.jzx[H]["ETD"];
				this.kbd[position]["SO_Amount"] = this.jxb.StrNumber(this.jzx[H]["Exchange_Rate"].ToString().Trim(), this.jzx[H]["SO_Amount"]);
				this.kbd[position]["SO_Amount_2"] = this.kbd[position]["SO_Amount"];
				this.kbd[position].EndEdit();

				// The connection is opened and closed around each order's load, so it is closed
				// when the loop ends.
				this.jwn.Parameters["SO_id"].Value = this.jzx[H]["SO_id"];

				if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				{
					FrmMain.ConnectionStd.Open();
				}

				// Load appends rows to SalesDetailR. When it throws, that order simply has no
				// detail rows and the loop carries on.
				try
				{
					this.kbc.SalesDetailR.Load(this.jwn.ExecuteReader());
				}
				catch
				{
				}

				FrmMain.ConnectionStd.Close();
			}

			// This pass runs over all kbe rows once every order is loaded. It applies the same
			// description, cost and tax handling as the single-order report.
			for (int row = 0; row < this.kbe.Count; row++)
			{
				int stockIndex = this.jzw.Find(this.kbe[row]["Stock_id"]);
				string Description = FrmMain.GetDescription(this.kbe[row]["Stock_id"].ToString().Trim(), this.jzi);

				this.kbe[row]["Stock_id"] = Description;

				try
				{
					value = double.Parse(this.kbe[row]["Cost_Price"].ToString());
				}
				catch
				{
					value = 0;
				}

				this.kbe[row]["Cost_Price_2"] = value.ToString(FrmMain.pszNumberF0) + ";" + Description;
				totalCost += value;

				try
				{
					value = double.Parse(this.kbe[row]["Tax_Amt"].ToString());
				}
				catch
				{
					value = 0;
				}

				totalTax += value;

				if (stockIndex != -1)
				{
					this.kbe[row]["SO_Unitary_Ratio"] = this.jzw[stockIndex]["SO_Unitary_Ratio"];
					this.kbe[row]["SO_UOM_id"] = this.jzw[stockIndex]["SO_UOM_id"];
					this.kbe[row]["SO_UN_UOM_id_inc"] = this.jzw[stockIndex]["SO_UN_UOM_id_inc"];
					this.kbe[row]["SO_UN_UOM_id_exc"] = this.jzw[stockIndex]["SO_UN_UOM_id_exc"];
				}

				this.kbe[row].EndEdit();
			}

			// The totals span every order but are written only to the master row at the current
			// kbd position.
			this.kbd[this.BindingContext[this.kbd].Position]["cSO_Amount"] = totalCost;

			this.kbd[this.BindingContext[this.kbd].Position]["SO_Tax_Amt"] = totalTax;

			this.kbd[this.BindingContext[this.kbd].Position].EndEdit();
		}

		/// <summary>
		/// Posts a receipt: one credit per distinct project code among the jwx lines, then one
		/// debit for the total against the account chosen in kan. Postings run only while jxk is
		/// true.
		/// </summary>
		private void PostReceiptEntries()
		{
			MiscTable miscTable = new MiscTable();

			try
			{
				// If nothing is selected, or the item is not a MiscTable, the empty MiscTable
				// created above is used.
				miscTable = (MiscTable)this.kan.SelectedItem ?? miscTable;
			}
			catch
			{
			}

			System.DateTime value = this.kab.Value;
			System.DateTime date = value.Date;
			string Comment = this.kau.Text;

			// Both arrays are sized to the line count. There can be no more distinct projects than
			// lines, so projectCount can't run past the end.
			double[] storageSumTax = new double[this.jwx.Count];
			string[] projectNameUnique = new string[this.jwx.Count];
			int projectCount = -1;
			double amount = 0;
			// jyg is reset and becomes the total of all line amounts, later used as the balancing
			// debit.
			this.jyg = 0;

			for (int H = 0; H < this.jwx.Count; H++)
			{
				try
				{
					// The unboxing cast succeeds only if the stored value is a double. Any other
					// type or DBNull counts as 0.
					amount = (double)this.jwx[H]["Amount"];
				}
				catch
				{
					amount = 0;
				}

				this.jyg += amount;
				bool found = false;

				// Slots past projectCount are still null and never equal a trimmed string, so only
				// filled slots can match.
				for (int i = 0; i < projectNameUnique.Length; i++)
				{
					if (projectNameUnique[i] == this.jwx[H]["Project_Code"].ToString().Trim())
					{
						found = true;

						try
						{
							storageSumTax[i] += (double)this.jwx[H]["Amount"];
						}
						catch
						{
						}

						break;
					}
				}

				// A code seen for the first time takes the next slot. Its amount starts the sum
				// unless the cast fails, which leaves it at 0.
				if (!found)
				{
					projectCount++;
					projectNameUnique[projectCount] = this.jwx[H]["Project_Code"].ToString().Trim();

					try
					{
						storageSumTax[projectCount] = (double)this.jwx[H]["Amount"];
					}
					catch
					{
					}
				}
			}

			// Example: lines of 100 (P1), 50 (no project) and 25 (P1) give credits of 125 for P1
			// and 50 for the default project, and jyg is 175.
			for (int i = 0; i <= projectCount; i++)
			{
				this.jvp.Parameters["@xEmployee_id"].Value = FrmMain.psEmployee_id;
				this.jvp.Parameters["@xCB_type"].Value = "OR";
				this.jvp.Parameters["@xDoc_Date"].Value = date;

				// An empty project code posts under the default code and name held in jyj and jyk.
				if (string.IsNullOrEmpty(projectNameUnique[i]))
				{
					this.jvp.Parameters["@xProject_Code"].Value = this.jyj;
					this.jvp.Parameters["@xProject_Name"].Value = this.jyk;
				}
				else
				{
					this.jvp.Parameters["@xProject_Code"].Value = projectNameUnique[i];
					this.jvp.Parameters["@xProject_Name"].Value = FrmMain.GetAccountName(projectNameUnique[i]);
				}

				this.jvp.Parameters["@xComment"].Value = Comment;
				this.jvp.Parameters["@xDebit"].Value = 0;
				this.jvp.Parameters["@xCredit"].Value = storageSumTax[i];
				this.jvp.Parameters["@xRef_1"].Value = this.jzr.Text;
				this.jvp.Parameters["Ship_Via_id"].Value = this.jwy["Ship_Via_id"];
				this.jvp.Parameters["Sales_Term_id"].Value = this.jwy["Sales_Term_id"];
				this.jvp.Parameters["@xTimestamp"].Value = FrmMain.pdTimeStamp;

				try
				{
					// Once jxk is false, the command is skipped. A failure hands its message to
					// RollbackWithMessage.
					if (this.jxk)
					{
						this.jvp.ExecuteNonQuery();
					}
				}
				catch (System.Exception exception)
				{
					this.RollbackWithMessage(exception.Message);
				}
			}

			// The debit uses jyg, built with the same casts as the credits, so it equals their
			// sum.
			this.jvp.Parameters["@xEmployee_id"].Value = FrmMain.psEmployee_id;
			this.jvp.Parameters["@xCB_type"].Value = "OR";
			this.jvp.Parameters["@xDoc_Date"].Value = date;
			this.jvp.Parameters["@xProject_Code"].Value = miscTable.Code;
			this.jvp.Parameters["@xProject_Name"].Value = miscTable.Description;
			this.jvp.Parameters["@xComment"].Value = Comment;
			this.jvp.Parameters["@xCredit"].Value = 0;
			this.jvp.Parameters["@xDebit"].Value = this.jyg;
			this.jvp.Parameters["@xRef_1"].Value = this.jzr.Text;
			this.jvp.Parameters["Ship_Via_id"].Value = this.jwy["Ship_Via_id"];
			this.jvp.Parameters["Sales_Term_id"].Value = this.jwy["Sales_Term_id"];
			this.jvp.Parameters["@xTimestamp"].Value = FrmMain.pdTimeStamp;

			try
			{
				if (this.jxk)
				{
					this.jvp.ExecuteNonQuery();
				}
			}
			catch (System.Exception exception2)
			{
				this.RollbackWithMessage(exception2.Message);
			}
		}

		/// <summary>
		/// Updates a stock's cost price after a sale of m_Qty at m_cNetUnitCost. It reads the
		/// current cost position through jvi, picks a costing method and writes the result through
		/// jvk.
		/// </summary>
		private void UpdateStockCost(double m_Qty, double m_Amount, double m_cNetUnitCost, string m_Stock_id)
		{
			double adjCost = 0;
			double stockQty = 0;
			double averageCost = 0;
			double factor = 0;
			double tradeCost = 0;
			double targetCost = 0;
			int iDecimal2 = -1;
			int piCost = 0;

			// The costing method comes from the stock's sales_cost. A missing stock or an
			// unparsable value falls back to FrmMain.piCost.
			int stockIndex = this.jzw.Find(m_Stock_id);

			if (stockIndex != -1)
			{
				try
				{
					piCost = int.Parse(this.jzw[stockIndex]["sales_cost"].ToString().Trim());
				}
				catch
				{
					piCost = FrmMain.piCost;
				}

				// Method 3 uses staff_sales_price as the adjusted cost. A parse failure leaves it
				// 0.
				if (piCost == 3)
				{
					try
					{
						adjCost = double.Parse(this.jzw[stockIndex]["staff_sales_price"].ToString());
					}
					catch
					{
					}
				}
				else if (piCost == 4)
				{
					// Method 4 is not handled directly. It is replaced by the global setting.
					piCost = FrmMain.piCost;
				}
			}
			else
			{
				piCost = FrmMain.piCost;
			}

			this.jvi.Parameters["Stock_id"].Value = m_Stock_id;
			// jws is a shared field. If several rows come back, the values from the last row are
			// kept.
			this.jws = this.jvi.ExecuteReader();

			while (this.jws.Read())
			{
				try
				{
					stockQty = double.Parse(this.jws["Quantity"].ToString());
				}
				catch
				{
					stockQty = 0;
				}

				try
				{
					double.Parse(this.jws["Amount"].ToString());
				}
				catch
				{
				}

				try
				{
					factor = double.Parse(this.jws["Factor"].ToString());
				}
				catch
				{
					factor = 0;
				}

				try
				{
					double.Parse(this.jws["Trade_Debit"].ToString());
				}
				catch
				{
				}

				try
				{
					tradeCost = double.Parse(this.jws["Trade_Cost"].ToString());
				}
				catch
				{
					tradeCost = 0;
				}

				iDecimal2 = int.Parse(this.jws["iDecimal2"].ToString());
			}

			this.jws.Close();

			// iDecimal2 stays -1 only when the reader returned no rows. The transaction is rolled
			// back, jxk is cleared and the final update below is skipped.
			if (iDecimal2 == -1)
			{
				this.jxk = false;
				FrmMain.pTransaction.Rollback();

				MessageBox.Show(FrmMain.GetWord("98000") + " " + m_Stock_id + ".", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			try
			{
				// Rounding throws for an invalid number of digits, which leaves the target cost at
				// 0.
				targetCost = System.Math.Round(m_cNetUnitCost * m_Qty, FrmMain.piDecimal, FrmMain.pMRound);
			}
			catch
			{
				targetCost = 0;
			}

			try
			{
				// Example: a trade cost of 200 with factor 10, selling 5 at 30, gives target 150
				// and average 350 / 15, about 23.33 at two decimals.
				averageCost = System.Math.Round((tradeCost + targetCost) / (factor + m_Qty), FrmMain.piDecimalC, FrmMain.pMRound);
			}
			catch
			{
				averageCost = 0;
			}

			// Dividing doubles by zero gives NaN or Infinity rather than an exception, so this
			// check is needed as well as the catch.
			if (double.IsNaN(averageCost) | double.IsInfinity(averageCost))
			{
				averageCost = 0;
			}

			// A piCost outside 0 to 3 matches no case. jvk then keeps whatever CommandText and
			// parameters it last had.
			switch (piCost)
			{
				case 0:
					// The non-short-circuit OR here is simply a test for stock at or below zero.
					if (stockQty == 0 | stockQty < 0)
					{
						// With no stock on hand, the price is set to the average cost when
						// positive, otherwise to the sale's unit cost.
						this.jvk.CommandText = FrmMain.pszInventUpdateTrade_3x_6x;

						if (averageCost > 0)
						{
							this.jvk.Parameters["@xCP"].Value = averageCost;
							this.jvk.Parameters["@xNP"].Value = averageCost;
						}
						else
						{
							this.jvk.Parameters["@xCP"].Value = m_cNetUnitCost;
							this.jvk.Parameters["@xNP"].Value = m_cNetUnitCost;
						}

						this.jvk.Parameters["@xNQ"].Value = 0;
						this.jvk.Parameters["@xNF"].Value = 0;
					}
					else
					{
						// With stock on hand, the SQL is built with FrmMain.pszRoundDecimal as its
						// rounding function. It is fed the sale's total and quantity.
						this.jvk.CommandText = "Update Stock Set Last_Cost_Price=" + FrmMain.pszRoundDecimal + "(XNP/xNQ,iDecimal4),Serial_Cost=" + FrmMain.pszRoundDecimal + "(Serial_Cost * (Last_Quantity+xNQ) / Last_Quantity,iDecimal2) Where Stock_id=@xStock_id";
						this.jvk.Parameters["@xNP"].Value = targetCost;
						this.jvk.Parameters["@xNQ"].Value = m_Qty;
						this.jvk.Parameters["@xCP"].Value = targetCost;
						this.jvk.Parameters["@xNF"].Value = m_Qty;
					}
					break;
				case 1:
					if (stockQty == 0 | stockQty < 0)
					{
						this.jvk.CommandText = "Update Stock Set Last_Cost_Price=@xCP Where Stock_id=@xStock_id";

						if (averageCost > 0)
						{
							this.jvk.Parameters["@xCP"].Value = averageCost;
						}
						else
						{
							this.jvk.Parameters["@xCP"].Value = m_cNetUnitCost;
						}

						this.jvk.Parameters["@xNQ"].Value = 0;
					}
					else
					{
						this.jvk.CommandText = "Update Stock Set Last_Cost_Price=" + FrmMain.pszRoundDecimal + "(xCP/xNF,iDecimal4) Where Stock_id=@xStock_id";
						this.jvk.Parameters["@xCP"].Value = targetCost;
						this.jvk.Parameters["@xNQ"].Value = m_Qty;
					}
					this.jvk.Parameters["@xNP"].Value = 0;
					this.jvk.Parameters["@xNF"].Value = 0;
					break;
				case 2:
					if (stockQty == 0 | stockQty < 0)
					{
						this.jvk.CommandText = "Update Stock Set First_Cost_Price=@xCP Where Stock_id=@xStock_id";

						if (averageCost > 0)
						{
							this.jvk.Parameters["@xCP"].Value = averageCost;
						}
						else
						{
							this.jvk.Parameters["@xCP"].Value = m_cNetUnitCost;
						}

						this.jvk.Parameters["@xNQ"].Value = 0;
					}
					else
					{
						this.jvk.CommandText = "Update Stock Set First_Cost_Price=" + FrmMain.pszRoundDecimal + "(xCP/xNF,iDecimal4) Where Stock_id=@xStock_id";
						this.jvk.Parameters["@xCP"].Value = targetCost;
						this.jvk.Parameters["@xNQ"].Value = m_Qty;
					}
					this.jvk.Parameters["@xNP"].Value = m_cNetUnitCost;
					this.jvk.Parameters["@xNF"].Value = 0;
					break;
				// Method 3 falls back to the staff price instead of the net unit cost.
				case 3:
					if (stockQty == 0 | stockQty < 0)
					{
						this.jvk.CommandText = FrmMain.pszInventUpdateTrade_3x_6x;

						if (averageCost > 0)
						{
							this.jvk.Parameters["@xCP"].Value = averageCost;
							this.jvk.Parameters["@xNP"].Value = averageCost;
						}
						else
						{
							this.jvk.Parameters["@xCP"].Value = adjCost;
							this.jvk.Parameters["@xNP"].Value = adjCost;
						}

						this.jvk.Parameters["@xNQ"].Value = 0;
						this.jvk.Parameters["@xNF"].Value = 0;
					}
					else
					{
						this.jvk.CommandText = "Update Stock Set Last_Cost_Price=" + FrmMain.pszRoundDecimal + "(xCP/xNF,iDecimal4) Where Stock_id=@xStock_id";
						this.jvk.Parameters["@xCP"].Value = targetCost;
						this.jvk.Parameters["@xNQ"].Value = m_Qty;
						this.jvk.Parameters["@xNP"].Value = adjCost;
						this.jvk.Parameters["@xNF"].Value = 0;
						// targetCost is recomputed only after @xCP has taken the net total.
						// Trade_Cost below therefore gets the staff-price total, for example 5 ×
						// 20 = 100.
						targetCost = System.Math.Round(m_Qty * adjCost, FrmMain.piDecimal, FrmMain.pMRound);
					}
					break;
			}

			// These parameters are set for every method, after the switch has chosen the command
			// text.
			this.jvk.Parameters["@xEmployee_id"].Value = FrmMain.psEmployee_id;
			this.jvk.Parameters["Factor"].Value = m_Qty;
			this.jvk.Parameters["Trade_Debit"].Value = m_Amount;
			this.jvk.Parameters["Trade_Cost"].Value = targetCost;
			this.jvk.Parameters["@xADate"].Value = this.kab.Value.Date;
			this.jvk.Parameters["@xStock_id"].Value = m_Stock_id;
			this.jvk.Parameters["@xTimestamp"].Value = FrmMain.pdTimeStamp;
			this.jvk.Parameters["iDecimal2"].Value = iDecimal2;

			try
			{
				if (this.jxk)
				{
					this.jvk.ExecuteNonQuery();
				}
			}
			catch (System.Exception exception)
			{
				this.RollbackWithMessage(exception.Message);
			}
		}

		/// <summary>
		/// Records a sale of a stock against an order through jvl, jvn and jvm. An existing row is
		/// updated through jvn, otherwise a new one is inserted through jvm.
		/// </summary>
		private void UpdateStockLocation(double m_Qty, double m_cNetUnitCost, string m_SO_id, string m_Stock_id)
		{
			double factor = 0;
			double tradeDebit = 0;
			int iDecimal2 = 0;
			bool notFound = true;

			this.jvl.Parameters["Stock_id"].Value = m_Stock_id;
			this.jvl.Parameters["@xSO_id"].Value = m_SO_id;
			this.jws = this.jvl.ExecuteReader();

			// Only the first returned row is read. Its presence decides between update and insert.
			if (this.jws.Read())
			{
				try
				{
					factor = double.Parse(this.jws["Factor"].ToString());
				}
				catch
				{
					factor = 0;
				}

				try
				{
					tradeDebit = double.Parse(this.jws["Trade_Debit"].ToString());
				}
				catch
				{
					tradeDebit = 0;
				}

				try
				{
					// A bad iDecimal2 value leaves it at 0.
					iDecimal2 = int.Parse(this.jws["iDecimal2"].ToString());
				}
				catch
				{
				}

				notFound = false;
			}

			// The shared reader is closed before jvn or jvm runs.
			this.jws.Close();

			if (!notFound)
			{
				// When the stored factor is 0, the stored quantity and cost are passed as zeros
				// instead of the read values.
				if (factor == 0)
				{
					this.jvn.Parameters["Trade_Debit"].Value = 0;
					this.jvn.Parameters["@xTotalQty"].Value = m_Qty;
					this.jvn.Parameters["@xTotalCost"].Value = 0;
					this.jvn.Parameters["@xTotalCost2"].Value = m_cNetUnitCost;
				}
				else
				{
					this.jvn.Parameters["Trade_Debit"].Value = factor;
					this.jvn.Parameters["@xTotalQty"].Value = m_Qty;
					this.jvn.Parameters["@xTotalCost"].Value = tradeDebit;
					this.jvn.Parameters["@xTotalCost2"].Value = m_cNetUnitCost;
				}

				this.jvn.Parameters["Stock_id"].Value = m_Stock_id;
				this.jvn.Parameters["@xSO_id"].Value = m_SO_id;
				this.jvn.Parameters["iDecimal2"].Value = iDecimal2;

				try
				{
					if (this.jxk)
					{
						this.jvn.ExecuteNonQuery();
					}
				}
				catch (System.Exception exception)
				{
					this.RollbackWithMessage(exception.Message);
				}

				// The early return keeps the insert below from also running.
				return;
			}

			// The transaction is attached to jvm only when jxp is false. Once set, jvm keeps that
			// transaction while the flag stays true.
			if (!this.jxp)
			{
				this.jvm.Transaction = FrmMain.pTransaction;
			}

			this.jxp = true;
			// The insert records the sold quantity and net unit cost for this stock and order.
			this.jvm.Parameters["Factor"].Value = m_Qty;
			this.jvm.Parameters["Trade_Debit"].Value = m_cNetUnitCost;
			this.jvm.Parameters["Stock_id"].Value = m_Stock_id;
			this.jvm.Parameters["@xSO_id"].Value = m_SO_id;

			try
			{
				if (this.jxk)
				{
					this.jvm.ExecuteNonQuery();
				}
			}
			catch (System.Exception exception2)
			{
				this.RollbackWithMessage(exception2.Message);
			}
		}
	}
}
