/*
 * Finds gaps in document-number sequences and stores "last number" values used for numbering. Each
 * GetMissingNumber method reads the non-cancelled numbers of one document table into a one-column
 * string DataTable, then hands it to InsToARL, which sorts them and appends the values that fall
 * between neighbours to the caller's ArrayList. The SaveLastNumber variants first require the new
 * number to end in a digit, read the stored value, and write only when the new one is not behind
 * it. All the tblConfig and tblMiscTable methods share the one odbcCommand field, so each clears
 * its parameters and sets its own text before running, and each opens the FrmMain connection if it
 * is closed.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
namespace LorveNia
{
	public partial class GeneralPurpose
	{
		/// <summary>
		/// Reads every non-cancelled customer number, with no date limit, and lists the gaps found
		/// among them into arl1.
		/// </summary>
		public void GetMissingNumberCustomer(System.Collections.ArrayList arl1)
		{
			OdbcCommand dbCommand = new OdbcCommand();
			dbCommand.Connection = FrmMain.ConnectionStd;
			dbCommand.CommandText = "SELECT ZNNO AS PSZ_DOCNO FROM TBLCUSTOMER WHERE NCANCEL=0";
			DataTable dataTable = new DataTable();
			// The column is created as string before Load so the PSZ_DOCNO alias lands in it as
			// text, which InsToARL sorts and compares as strings.
			DataColumn dataColumn = new DataColumn("PSZ_DOCNO");
			dataColumn.DataType = System.Type.GetType("System.String");
			dataTable.Columns.Add(dataColumn);
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			// A failing query is swallowed, leaving the table empty or partly filled, so fewer or
			// no gaps are reported rather than an error.
			try
			{
				dataTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
			this.InsToARL(arl1, dataTable);
		}
		/// <summary>
		/// Same as the customer scan but limited to transfers modified within 365 days before
		/// FrmMain.pdDate.
		/// </summary>
		public void GetMissingNumberINTR(System.Collections.ArrayList arl1)
		{
			OdbcCommand dbCommand = new OdbcCommand();
			dbCommand.Connection = FrmMain.ConnectionStd;
			dbCommand.CommandText = "SELECT SZNTRANSFERNO AS PSZ_DOCNO FROM TBLINVENTORYTRANSFER WHERE NCANCEL=0 AND DMODIFIED>=?";
			dbCommand.Parameters.Add("DMODIFIED", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			DataTable dataTable = new DataTable();
			DataColumn dataColumn = new DataColumn("PSZ_DOCNO");
			dataColumn.DataType = System.Type.GetType("System.String");
			dataTable.Columns.Add(dataColumn);
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				dataTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
			this.InsToARL(arl1, dataTable);
		}
		/// <summary>
		/// When pbDepartmentNo is set, only requisitions whose department number starts with
		/// pszDepartmentNo are scanned, since "%" is appended for the LIKE.
		/// </summary>
		public void GetMissingNumberINReq(System.Collections.ArrayList arl1)
		{
			OdbcCommand dbCommand = new OdbcCommand();
			dbCommand.Connection = FrmMain.ConnectionStd;
			if (FrmMain.pbDepartmentNo)
			{
				dbCommand.CommandText = "SELECT SZNREQUISITIONNO AS PSZ_DOCNO FROM TBLINVENTORYREQUISITION WHERE NCANCEL=0 AND SZNDEPARTMENTNO LIKE ? AND DMODIFIED>=?";
				dbCommand.Parameters.Add("SZNDEPARTMENTNO", System.Data.Odbc.OdbcType.VarChar).Value = FrmMain.pszDepartmentNo + "%";
			}
			else
			{
				dbCommand.CommandText = "SELECT SZNREQUISITIONNO AS PSZ_DOCNO FROM TBLINVENTORYREQUISITION WHERE NCANCEL=0 AND DMODIFIED>=?";
			}
			// ODBC binds "?" placeholders by position, so this date parameter must be added after
			// the department one to match the order in the filtered query.
			dbCommand.Parameters.Add("DMODIFIED", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			DataTable dataTable = new DataTable();
			DataColumn dataColumn = new DataColumn("PSZ_DOCNO");
			dataColumn.DataType = System.Type.GetType("System.String");
			dataTable.Columns.Add(dataColumn);
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				dataTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
			this.InsToARL(arl1, dataTable);
		}
		/// <summary>
		/// Finished-good transfers, with the same optional department prefix filter and 365-day
		/// window as requisitions.
		/// </summary>
		public void GetMissingNumberManFG(System.Collections.ArrayList arl1)
		{
			OdbcCommand dbCommand = new OdbcCommand();
			dbCommand.Connection = FrmMain.ConnectionStd;
			if (FrmMain.pbDepartmentNo)
			{
				dbCommand.CommandText = "SELECT SZNTRANSFERNO AS PSZ_DOCNO FROM TBLMANUFACTURINGFINISHEDGOOD WHERE NCANCEL=0 AND SZNDEPARTMENTNO LIKE ? AND DMODIFIED>=?";
				dbCommand.Parameters.Add("SZNDEPARTMENTNO", System.Data.Odbc.OdbcType.VarChar).Value = FrmMain.pszDepartmentNo + "%";
			}
			else
			{
				dbCommand.CommandText = "SELECT SZNTRANSFERNO AS PSZ_DOCNO FROM TBLMANUFACTURINGFINISHEDGOOD WHERE NCANCEL=0 AND DMODIFIED>=?";
			}
			dbCommand.Parameters.Add("DMODIFIED", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			DataTable dataTable = new DataTable();
			DataColumn dataColumn = new DataColumn("PSZ_DOCNO");
			dataColumn.DataType = System.Type.GetType("System.String");
			dataTable.Columns.Add(dataColumn);
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				dataTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
			this.InsToARL(arl1, dataTable);
		}
		/// <summary>
		/// Semi-finished requisitions within the 365-day window, with no department filter.
		/// </summary>
		public void GetMissingNumberManSFU(System.Collections.ArrayList arl1)
		{
			OdbcCommand dbCommand = new OdbcCommand();
			dbCommand.Connection = FrmMain.ConnectionStd;
			dbCommand.CommandText = "SELECT SZNREQUISITIONNO AS PSZ_DOCNO FROM TBLMANUFACTURINGSEMIFINISHEDGOODREQUISITION WHERE NCANCEL=0 AND DMODIFIED>=?";
			dbCommand.Parameters.Add("DMODIFIED", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			DataTable dataTable = new DataTable();
			DataColumn dataColumn = new DataColumn("PSZ_DOCNO");
			dataColumn.DataType = System.Type.GetType("System.String");
			dataTable.Columns.Add(dataColumn);
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				dataTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
			this.InsToARL(arl1, dataTable);
		}
		public void GetMissingNumberManWO(System.Collections.ArrayList arl1)
		{
			OdbcCommand dbCommand = new OdbcCommand();
			dbCommand.Connection = FrmMain.ConnectionStd;
			dbCommand.CommandText = "SELECT SZNDOCNO AS PSZ_DOCNO FROM TBLMANUFACTURINGWO WHERE NCANCEL=0 AND DMODIFIED>=?";
			// The parameter name does not match the column, but binding is by position, so the
			// value still fills the single DMODIFIED placeholder.
			dbCommand.Parameters.Add("DDOCDATE", System.Data.Odbc.OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
			DataTable dataTable = new DataTable();
			DataColumn dataColumn = new DataColumn("PSZ_DOCNO");
			dataColumn.DataType = System.Type.GetType("System.String");
			dataTable.Columns.Add(dataColumn);
			if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				dataTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}
			FrmMain.ConnectionDb.Close();
			this.InsToARL(arl1, dataTable);
		}
		/// <summary>
		/// Sorts the numbers as strings and, for each neighbouring pair, appends to ARL1 the
		/// AddNumber steps from the first value that stay below the second. Pairs with different
		/// two-character prefixes or different lengths add nothing. A jump that is too large is
		/// treated as a break and adds nothing either.
		/// </summary>
		private void InsToARL(System.Collections.ArrayList ARL1, DataTable DTN)
		{
			DTN.DefaultView.Sort = "PSZ_DOCNO";
			for (int i = 0; i < DTN.DefaultView.Count; i++)
			{
				string text = DTN.DefaultView[i]["PSZ_DOCNO"].ToString();
				string text2 = this.AddNumber(text);
				string text3;
				// The last row has no next number, so no gap after it is checked.
				if (i < DTN.DefaultView.Count - 1)
				{
					text3 = DTN.DefaultView[i + 1]["PSZ_DOCNO"].ToString();
				}
				else
				{
					continue;
				}
				try
				{
					// Numbers of two characters or fewer skip the prefix test; if text3 is shorter
					// than two characters the Substring throws and the pair is skipped by the
					// catch.
					if (text.Length >= 2 && text.Substring(0, 2) == text3.Substring(0, 2) || text.Length <= 2)
					{
						if (text.Length == text3.Length)
						{
							// Probes up to six further AddNumber steps past text2. If text3 still
							// sorts at or after the sixth probe, text2 is set to text3, which
							// stops the loop below. Assuming each step sorts after its input, text
							// followed by A1..A6 and text3 equal to A6 reports A1..A5, while text3
							// equal to A7 reports nothing.
							string text4 = text2;
							for (int j = 0; j < 6; j++)
							{
								text4 = this.AddNumber(text4);
								if (string.Compare(text3, text4) < 0)
								{
									break;
								}
								if (j == 5)
								{
									text2 = text3;
								}
							}
						}
						// Lists every value from text2 up to, but not including, text3. Duplicate
						// neighbours add nothing because text2 already sorts past text3.
						while (text2 != text3 && text.Length == text3.Length && string.Compare(text2, text3) < 0)
						{
							ARL1.Add(text2);
							text2 = this.AddNumber(text2);
						}
					}
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Returns FIELD2 for the type/code pair, or "" when the query fails. "" is also returned
		/// when no row matches, because the null scalar makes ToString throw into the catch.
		/// </summary>
		public string GetMiscTable(string _TableType, string _Code)
		{
			string result;
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			this.odbcCommand.CommandText = "SELECT FIELD2 FROM tblMiscTable WHERE FIELD1=? AND Field3 = ?";
			this.odbcCommand.Parameters.Clear();
			this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = _TableType ?? "";
			this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = _Code ?? "";
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				result = this.odbcCommand.ExecuteScalar().ToString();
			}
			catch
			{
				result = "";
			}
			FrmMain.ConnectionStd1.Close();
			return result;
		}
		/// <summary>
		/// Upsert: tries the UPDATE first and inserts only when it matched zero rows.
		/// </summary>
		public void SaveMiscTable(string _TableType, string _Code, string _Description)
		{
			// Starts at -1 so that a failed UPDATE leaves num non-zero and no INSERT is attempted.
			int num = -1;
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			this.odbcCommand.CommandText = "UPDATE tblMiscTable SET FIELD2=? WHERE FIELD1=? AND Field3 = ?";
			this.odbcCommand.Parameters.Clear();
			this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = _Description ?? "";
			this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = _TableType ?? "";
			this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = _Code ?? "";
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				num = this.odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			if (num == 0)
			{
				this.odbcCommand.CommandText = "INSERT INTO tblMiscTable(FIELD2,FIELD1,FIELD3) VALUES(?,?,?)";
				this.odbcCommand.Parameters.Clear();
				this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = _Description ?? "";
				this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = _TableType ?? "";
				this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = _Code ?? "";
				try
				{
					this.odbcCommand.ExecuteNonQuery();
				}
				catch (System.SystemException ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			FrmMain.ConnectionStd1.Close();
		}
		/// <summary>
		/// True only when the last character parses as an integer; empty or null input throws
		/// inside the try and gives false.
		/// </summary>
		private bool CheckLastNumber(string saveNumber)
		{
			bool result = true;
			try
			{
				int.Parse(saveNumber.Substring(saveNumber.Length - 1, 1));
			}
			catch
			{
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Writes saveNumber unless it would move the stored number backwards within the same
		/// two-character prefix. With "IN0050" stored, "IN0049" is skipped, while "IN0051", "OUT01"
		/// or the longer "IN00100" are written. A stored value under three characters is always
		/// overwritten.
		/// </summary>
		public void SaveLastNumber(string ID, string saveNumber)
		{
			if (!this.CheckLastNumber(saveNumber))
			{
				return;
			}
			string lastNumber = this.GetNewNumber(ID);
			if (lastNumber.Length >= 3)
			{
				// From here saveNumber needs at least two characters; a shorter one throws, since
				// this comparison is outside any try.
				bool notBehind = lastNumber.Substring(0, 2) == saveNumber.Substring(0, 2) && string.Compare(lastNumber, saveNumber) <= 0;
				if (notBehind || lastNumber.Substring(0, 2) != saveNumber.Substring(0, 2) || saveNumber.Length > lastNumber.Length)
				{
					this.SaveLastNumberSub(ID, saveNumber);
				}
			}
			else
			{
				this.SaveLastNumberSub(ID, saveNumber);
			}
		}
		/// <summary>
		/// ID "8" updates the location-specific LBL-COMBOLOCODE row keyed by pszLocation; any other
		/// ID updates the row whose FIELD1 equals the ID.
		/// </summary>
		private void SaveLastNumberSub(string ID, string saveNumber)
		{
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			this.odbcCommand.Parameters.Clear();
			if (ID == "8")
			{
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOLOCODE' AND FIELD3=?";
				this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
				this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = FrmMain.pszLocation ?? "";
			}
			else
			{
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1=?";
				this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
				this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = ID ?? "";
			}
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				this.odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			FrmMain.ConnectionStd1.Close();
		}
		/// <summary>
		/// Same rule as SaveLastNumber, but reads the stored value with GetNewNumberBOM and writes
		/// it to FIELD3.
		/// </summary>
		public void SaveLastNumberBOM(string ID, string saveNumber)
		{
			if (!this.CheckLastNumber(saveNumber))
			{
				return;
			}
			string lastNumberBOM = this.GetNewNumberBOM(ID);
			if (lastNumberBOM.Length >= 3)
			{
				bool notBehind = lastNumberBOM.Substring(0, 2) == saveNumber.Substring(0, 2) && string.Compare(lastNumberBOM, saveNumber) <= 0;
				if (notBehind || lastNumberBOM.Substring(0, 2) != saveNumber.Substring(0, 2) || saveNumber.Length > lastNumberBOM.Length)
				{
					this.SaveLastNumberBOMSub(ID, saveNumber);
				}
			}
			else
			{
				this.SaveLastNumberBOMSub(ID, saveNumber);
			}
		}
		private void SaveLastNumberBOMSub(string ID, string saveNumber)
		{
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			// BOM numbers live in FIELD3 of the ID row rather than FIELD2.
			this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD3=? WHERE FIELD1=?";
			this.odbcCommand.Parameters.Clear();
			this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
			this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = ID ?? "";
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				this.odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			FrmMain.ConnectionStd1.Close();
		}
		/// <summary>
		/// Same rule as SaveLastNumber for the location-keyed counters, with _Type choosing the row
		/// in SaveLastNumberLoSub.
		/// </summary>
		public void SaveLastNumberLo(int _Type, string saveNumber)
		{
			if (!this.CheckLastNumber(saveNumber))
			{
				return;
			}
			string lastNumberLo = this.GetNewNumberLo(_Type);
			if (lastNumberLo.Length >= 3)
			{
				bool notBehind = lastNumberLo.Substring(0, 2) == saveNumber.Substring(0, 2) && string.Compare(lastNumberLo, saveNumber) <= 0;
				if (notBehind || lastNumberLo.Substring(0, 2) != saveNumber.Substring(0, 2) || saveNumber.Length > lastNumberLo.Length)
				{
					this.SaveLastNumberLoSub(_Type, saveNumber);
				}
			}
			else
			{
				this.SaveLastNumberLoSub(_Type, saveNumber);
			}
		}
		private void SaveLastNumberLoSub(int _Key, string saveNumber)
		{
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			// Any key outside 0 to 7 leaves CommandText as it was from the last use of odbcCommand, so the
			// previous statement would run again with these parameters.
			switch (_Key)
			{
			case 0:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOLOCODE' AND FIELD3=?";
				break;
			case 1:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOCUSTOMERLOCODE' AND FIELD3=?";
				break;
			case 2:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOSUPPLIERLOCODE' AND FIELD3=?";
				break;
			case 3:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOINVOICELOCODE' AND FIELD3=?";
				break;
			case 4:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOQUOTELOCODE2' AND FIELD3=?";
				break;
			case 5:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOAPPOINTLOCODE' AND FIELD3=?";
				break;
			case 6:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOJOBPLANLOCODE' AND FIELD3=?";
				break;
			case 7:
				this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1='LBL-COMBOTICKETLOCODE' AND FIELD3=?";
				break;
			}
			// Both parameters are the same for every key; FIELD3 scopes the update to the current
			// location.
			this.odbcCommand.Parameters.Clear();
			this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
			this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = FrmMain.pszLocation ?? "";
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				this.odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			FrmMain.ConnectionStd1.Close();
		}
		/// <summary>
		/// Builds the config key from ID, so an ID of "INV" writes "LBL-COMBOINVCODE".
		/// </summary>
		public void SaveLastReport(string ID, string saveReport)
		{
			FrmMain.coConfig.SetValue("LBL-COMBO" + ID + "CODE", saveReport);
		}
		/// <summary>
		/// Unlike SaveLastNumber, this writes without comparing to the stored value, so it can move
		/// the number backwards; only the trailing-digit check applies.
		/// </summary>
		public void SaveLastNumberCheck(string ID, string saveNumber)
		{
			if (!this.CheckLastNumber(saveNumber))
			{
				return;
			}
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1=?";
			this.odbcCommand.Parameters.Clear();
			this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
			this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = ID ?? "";
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				this.odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			FrmMain.ConnectionStd1.Close();
		}
		/// <summary>
		/// Same not-behind rule as SaveLastNumber, using the department/code pair to read and write
		/// the stored number.
		/// </summary>
		public void SaveLastNumberDep(string _Dep, string _Code, string saveNumber)
		{
			if (!this.CheckLastNumber(saveNumber))
			{
				return;
			}
			string lastNumberDep = this.GetLastNumberDep(_Dep, _Code);
			if (lastNumberDep.Length >= 3)
			{
				bool notBehind = lastNumberDep.Substring(0, 2) == saveNumber.Substring(0, 2) && string.Compare(lastNumberDep, saveNumber) <= 0;
				if (notBehind || lastNumberDep.Substring(0, 2) != saveNumber.Substring(0, 2) || saveNumber.Length > lastNumberDep.Length)
				{
					this.SaveLastNumberDeptSub(_Dep, _Code, saveNumber);
				}
			}
			else
			{
				this.SaveLastNumberDeptSub(_Dep, _Code, saveNumber);
			}
		}
		/// <summary>
		/// Upsert on the FIELD1/FIELD3 pair, inserting when the UPDATE matched no row.
		/// </summary>
		private void SaveLastNumberDeptSub(string _Dep, string _Code, string saveNumber)
		{
			// Starts at 0, so a failed UPDATE still leads to an INSERT attempt, unlike
			// SaveMiscTable's -1 start.
			int num = 0;
			this.odbcCommand.Connection = FrmMain.ConnectionStd1;
			this.odbcCommand.CommandText = "UPDATE tblConfig SET FIELD2=? WHERE FIELD1=? AND FIELD3=?";
			this.odbcCommand.Parameters.Clear();
			this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
			this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = _Dep ?? "";
			this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = _Code ?? "";
			if (FrmMain.ConnectionStd1.State == System.Data.ConnectionState.Closed)
			{
				FrmMain.ConnectionStd1.Open();
			}
			try
			{
				num = this.odbcCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			if (num == 0)
			{
				this.odbcCommand.CommandText = "INSERT INTO tblConfig(FIELD2,FIELD1,FIELD3) VALUES(?,?,?)";
				this.odbcCommand.Parameters.Clear();
				this.odbcCommand.Parameters.Add("FIELD2", System.Data.Odbc.OdbcType.VarChar).Value = saveNumber;
				this.odbcCommand.Parameters.Add("FIELD1", System.Data.Odbc.OdbcType.VarChar).Value = _Dep ?? "";
				this.odbcCommand.Parameters.Add("FIELD3", System.Data.Odbc.OdbcType.VarChar).Value = _Code ?? "";
				try
				{
					this.odbcCommand.ExecuteNonQuery();
				}
				catch
				{
				}
			}
			FrmMain.ConnectionStd1.Close();
		}
	}
}
