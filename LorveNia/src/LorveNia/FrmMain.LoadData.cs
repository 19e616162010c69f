/*
 * Pulls accounting, inventory, currency and settings data from the database into the dsCommon1
 * tables and into static DataViews. It then answers lookups by setting a RowFilter on dvMiscTable
 * or dvItemSet and reading the matching rows. Those views are shared: each lookup replaces the
 * previous filter and leaves its own in place, and the Load methods must have filled the views
 * before any lookup returns rows. LoadData reads through dbCommand and closes ConnectionDb when
 * done; the static loaders and the currency query open ConnectionStd only if it is closed and
 * close it afterwards. SetLanguage reads settings from the psResource file and writes them back
 * with a chosen data file path, and LoadInformation copies the SystemInformation row into the
 * program settings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.Common;
using System.Resources;
using System.Data;

namespace LorveNia
{
	/// <summary>
	/// This is main form of PelmeDex Net Version
	/// </summary>
	public partial class FrmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// This function to load program information into program variable
		/// Load OdbcConnection
		/// Load Misc Table, Allocation Table
		/// </summary>
		private void LoadData()
		{
			// Each table load below has its own try block, so a missing or unreadable table leaves
			// that dataset table as it was and the remaining loads still run.
			dbCommand.CommandText = "SELECT * FROM AccInformation";

			try
			{
				dsCommon1.AccInformation.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}

			//load period ac file
			dbCommand.CommandText = "SELECT * FROM AccPeriod";

			try
			{
				dsCommon1.AccPeriod.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}

			// pszFalse is joined into the SQL text rather than passed as a parameter, so its value
			// must read as valid SQL in that spot; rows whose Type is 'GRID' are left out.
			dbCommand.CommandText = "SELECT * FROM ControlDef where IsActive = " + pszFalse + "and Type <> 'GRID'";
			try
			{
				dsCommon1.ControlDef.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}

			dbCommand.CommandText = "SELECT * FROM InventoryBarcode";
			try
			{
				dsCommon1.InventoryBarcode.Load(dbCommand.ExecuteReader());
			}
			catch
			{
				// Reached when reading InventoryBarcode throws: the table is created with a single
				// BarcodeNumber column and then read again. The CREATE statement itself has no
				// try, so an error from it ends LoadData.
				dbCommand.CommandText = "CREATE TABLE [InventoryBarcode](BarcodeNumber Nvarchar(25))";
				dbCommand.ExecuteNonQuery();

				dbCommand.CommandText = "SELECT * FROM InventoryBarcode";
				
				try
				{
					dsCommon1.InventoryBarcode.Load(dbCommand.ExecuteReader());
				}
				catch
				{
				}
			}

			// The language setting picks which of two tables fills the same InventoryManyUnits
			// dataset table; any value other than "English" selects the Vie table.
			if (psLanguage == "English")
				dbCommand.CommandText = "SELECT * FROM InventoryManyUnits";
			else
				dbCommand.CommandText = "SELECT * FROM InventoryManyUnitsVie";
			
			try
			{
				dsCommon1.InventoryManyUnits.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}

			dbCommand.CommandText = "SELECT * FROM MiscTable";
			try
			{
				dsCommon1.MiscTable.Load(dbCommand.ExecuteReader());
			}
			catch
			{
			}

			// ExecuteScalar returns the Value of the first matching row. When no row matches,
			// calling ToString on the null result throws, and the catch sets the tax rate to 0.
			// The same happens when Value does not parse as a double.
			dbCommand.CommandText = "SELECT Value FROM MiscTable WHERE MainType = 'T1' AND Code17 <> " + pszFalse;
			try
			{
				pdTaxRate = Double.Parse(dbCommand.ExecuteScalar().ToString());
			}
			catch
			{
				pdTaxRate = 0;
			}

			// Because of the left outer join, an allocation code with no matching group type
			// yields null columns. The string cast then throws, and the catch skips that row while
			// the loop goes on.
			dbCommand.CommandText = "SELECT MiscGroupType.Code, MiscGroupType.Description FROM MiscGroupAlloc LEFT OUTER JOIN MiscGroupType ON MiscGroupAlloc.AllocateCode = MiscGroupType.Code";
			// The reader is opened outside any try, so a failing query ends LoadData here.
			DbDataReader res = dbCommand.ExecuteReader();
			while (res.Read())
			{
				try
				{
					parlAllocation.Add(new MiscTable((string)res[0], res.GetString(1)));
				}
				catch
				{
				}
			}

			// Closing the reader releases it before dbCommand is reused for the next query.
			res.Close();

			// These rows are appended to the same parlAllocation list after the group types.
			// MainType goes in as the first constructor argument and Code as the second; the
			// selected Description column is not read.
			if (psLanguage == "English")
				dbCommand.CommandText = "SELECT MainType, Code, Description FROM MiscTable where MainType IN ('W8','T8') order by MainType,Code";
			else
				dbCommand.CommandText = "SELECT MainType, Code, DescriptionVie as Description FROM MiscTable where MainType IN ('W8','T8') order by MainType,Code";
			DbDataReader res1 = dbCommand.ExecuteReader();

			while (res1.Read())
			{
				try
				{
					parlAllocation.Add(new MiscTable((string) res1[0], res1.GetString(1)));
				}
				catch
				{
				}
			}
			
			res1.Close();

			// From here on the work runs on ConnectionStd instead of ConnectionDb.
			ConnectionDb.Close();

			OdbcCommand command = new OdbcCommand();
			command.Connection = ConnectionStd;
			command.CommandText = "SELECT SYS.SYSTEM_RATE(?,?) AS Code1, SYS.SYSTEM_RATE(M.Code,?) AS Code2, Code AS Code3, ExchangeType AS Code4, Schedule AS Code5, Description AS Code6, Exchange1 AS Code7, Exchange2 AS Code8 FROM Currency M";
			// This assignment replaces the text set on the line above, so only this query is sent.
			command.CommandText = "SELECT SYSCURRATE(?,?) AS Code1, SYSCURRATE(M.Code,?) AS Code2, Code AS Code3, ExchangeType AS Code4, Schedule AS Code5, Description AS Code6, Exchange1 AS Code7, Exchange2 AS Code8 FROM Currency M";

			// ODBC binds these values by position, not by name, filling the ? markers from left to
			// right. The first two bracket a range from 60 days before pdDate to one day after it,
			// and the third is paired with each row's currency code: for pdDate at day D they are
			// D-60, D+1 and D+1.
			command.Parameters.Add("@@Date1", OdbcType.DateTime).Value = pdDate.AddDays(-60);
			command.Parameters.Add("@@Date2", OdbcType.DateTime).Value = pdDate.AddDays(1);
			command.Parameters.Add("@@Date3", OdbcType.DateTime).Value = pdDate.AddDays(1);
			// The connection is opened only if it is closed, and it is closed again after the load
			// whether or not the load succeeded.
			if (ConnectionStd.State == ConnectionState.Closed)
				ConnectionStd.Open();

			try
			{
				dsCommon1.CurrencyTable.Load(command.ExecuteReader());
			}
			catch
			{
			}

			ConnectionStd.Close();
		}

		/// <summary>
		/// This method is to load database structure to ClassDev.MiscTable
		/// </summary>
		/// <returns></returns>
		public static void LoadMiscTable()
		{
			OdbcCommand command = new OdbcCommand();
			command.Connection = ConnectionStd;
			command.CommandText = "SELECT * FROM MiscTable";
			if (ConnectionStd.State == ConnectionState.Closed)
				ConnectionStd.Open();

			try
			{
				// Clearing first keeps a reload from adding rows a second time; if the reader
				// throws after the clear, the view's table is left empty.
				dvMiscTable.Table.Clear();
				dvMiscTable.Table.Load(command.ExecuteReader());
			}
			catch
			{
			}
			ConnectionStd.Close();
		}

		/// <summary>
		/// This method is to load database structure to ClassDev.ItemSet
		/// </summary>
		/// <returns></returns>
		public static void LoadItemSet()
		{
			OdbcCommand command = new OdbcCommand();
			command.Connection = ConnectionStd;

			// Uses the same language choice as LoadData, so dvItemSet and
			// dsCommon1.InventoryManyUnits are filled from the same table.
			if (psLanguage == "English")
				command.CommandText = "SELECT * FROM InventoryManyUnits";
			else
				command.CommandText = "SELECT * FROM InventoryManyUnitsVie";

			if (ConnectionStd.State == ConnectionState.Closed)
				ConnectionStd.Open();

			try
			{
				dvItemSet.Table.Clear();
				dvItemSet.Table.Load(command.ExecuteReader());
			}
			catch
			{
			}
			ConnectionStd.Close();
		}

		/// <summary>
		/// This method is to load database structure to ClassDev.BarCode
		/// </summary>
		/// <returns></returns>
		public static void LoadBarcode()
		{
			OdbcCommand command = new OdbcCommand();
			command.Connection = ConnectionStd;
			if (ConnectionStd.State == ConnectionState.Closed)
				ConnectionStd.Open();

			command.CommandText = "SELECT * FROM InventoryBarcode";
			try
			{
				dvInventoryBarcode.Table.Clear();
				dvInventoryBarcode.Table.Load(command.ExecuteReader());
			}
			catch
			{
			}
			ConnectionStd.Close();
		}

		/// <summary>
		/// Get data of Main Type from Misc Table based on each Combo Box on Form
		/// </summary>
		/// <param name="MisType"></param>
		/// <param name="_ArrayList"></param>
		public static void SetComboBoxData(String MisType, System.Collections.ArrayList _ArrayList)
		{
			// The filter stays set on the shared dvMiscTable after this returns, and later lookups
			// replace it.
			dvMiscTable.RowFilter = "MainType = '" + MisType + "'";

			// For these main types, an entry with an empty code and the text from GetWord("d005")
			// goes in ahead of the rows; T3 gets one with GetWord("d004"), and other types get no
			// leading entry.
			if (MisType == "T1" | MisType == "T2" | MisType == "T4" | MisType == "U1" | MisType == "U2" | MisType == "U4"
				| MisType == "U5" | MisType == "U7" | MisType == "V8" | MisType == "PR" | MisType == "PO" | MisType =="SS")
				_ArrayList.Add(new MiscTable(string.Empty, GetWord("d005")));
			else if (MisType == "T3")
				_ArrayList.Add(new MiscTable(string.Empty, GetWord("d004")));

			// Rows whose Code or description is DBNull fail the cast and are skipped. Entries are
			// appended to whatever _ArrayList already holds, because it is not cleared.
			for (int i = 0; i < dvMiscTable.Count; i++)
			{
				try
				{
					if (psLanguage == "English")
						_ArrayList.Add(new MiscTable((String) dvMiscTable[i]["Code"], (String) dvMiscTable[i]["Description"]));
					else
						_ArrayList.Add(new MiscTable((String) dvMiscTable[i]["Code"], (String) dvMiscTable[i]["DescriptionVie"]));
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Get data of Main Type from Misc Table based on each Combo Box on Form for Unit Field
		/// </summary>
		/// <param name="MisType"></param>
		/// <param name="_ArrayList"></param>
		public static void SetComboBoxDataUN(String MisType, System.Collections.ArrayList _ArrayList)
		{
			// Unlike SetComboBoxData, rows are matched on Code17, and no leading empty entry is
			// added.
			dvMiscTable.RowFilter = "Code17 = '" + MisType + "'";

			for (int i = 0; i < dvMiscTable.Count; i++)
			{
				try 
				{
					if (psLanguage == "English")
						_ArrayList.Add(new MiscTable((String) dvMiscTable[i]["Code"], (String) dvMiscTable[i]["Description"]));
					else
						_ArrayList.Add(new MiscTable((String) dvMiscTable[i]["Code"], (String) dvMiscTable[i]["DescriptionVie"]));
				}
				catch
				{
				}
			}
		}


		/// <summary>
		/// This method is to get Description from misc table which have Code17 equal Code
		/// </summary>
		/// <param name="Code"></param>
		/// <returns></returns>
		public static String GetUNDescription(String Code)
		{
			// Returns the description of the first row whose Code17 equals Code, or an empty
			// string when no row matches; a DBNull description also comes back as empty text.
			dvMiscTable.RowFilter = "Code17 = '" + Code + "'";
			if (dvMiscTable.Count > 0)
			{
				if (psLanguage == "English")
					return dvMiscTable[0]["Description"].ToString();
				else
					return dvMiscTable[0]["DescriptionVie"].ToString();
			}
			else
				return "";
		}

		/// <summary>
		/// This method is to get Description from misc table which have Main Type equal T4
		/// </summary>
		/// <param name="Code"></param>
		/// <returns></returns>
		public static DataRow GetCurrencyDes(String Code)
		{
			// Returns the whole first matching row of main type T4, or null when there is none, so
			// callers must check for null before reading columns.
			dvMiscTable.RowFilter = "MainType = 'T4' and Code = '" + Code + "'";
			if (dvMiscTable.Count > 0)
			{
				return dvMiscTable[0].Row;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// This function is to set automatically data into production line gridview. Filter based on Itemid
		/// </summary>
		/// <param name="_ItemID"></param>
		/// <param name="arlUnitK1"></param>
		public static void SetDataGridComboUnitSetMany(String _ItemID, System.Collections.ArrayList arlUnitK1)
		{
			// The list is cleared before filling. Sorting on Unit orders the entries by that
			// column, ascending, and the sort stays on dvItemSet, so it also decides which row is
			// first in the later ItemID lookups. Replace doubles single quotes, turning A'B into
			// A''B inside the filter.
			arlUnitK1.Clear();
			dvItemSet.Sort = "Unit";
			dvItemSet.RowFilter = "ItemID = '" + _ItemID.Replace("'", "''") + "'";

			for (int i = 0; i < dvItemSet.Count; i++)
			{
				arlUnitK1.Add(new MiscTable(dvItemSet[i]["UnitOfMeasure"].ToString(), dvItemSet[i]["Description"].ToString()));
			}
		}

		/// <summary>
		/// This method is to get Price of Many Units
		/// </summary>
		/// <param name="_ItemID"></param>
		/// <param name="_UnitOfMeasure"></param>
		/// <returns></returns>
		public static double GetPriceManyUnits(String _ItemID, String _UnitOfMeasure)
		{
			double id = 0;
			// Only the item ID has its quotes doubled; the unit goes in as given. Returns 0 when
			// no row matches, or when Price is not a boxed double, since the unboxing cast then
			// throws.
			dvItemSet.RowFilter = "ItemID = '" + _ItemID.Replace("'", "''") + "' and UnitOfMeasure = '" + _UnitOfMeasure + "'";

			if (dvItemSet.Count > 0)
			{
				try
				{
					id = (double) dvItemSet[0]["Price"];
				}
				catch
				{
				}
			}

			return id;
		}

		/// <summary>
		/// This method is to get Unit Rate
		/// </summary>
		/// <param name="_ItemID"></param>
		/// <param name="_UnitOfMeasure"></param>
		/// <returns></returns>
		public static double GetBaseUnit(String _ItemID, String _UnitOfMeasure)
		{
			double id = 0;
			// Same lookup as GetPriceManyUnits but reads the Unit column; a Unit stored as an
			// integer or decimal fails the direct double unbox and gives 0.
			dvItemSet.RowFilter = "ItemID = '" + _ItemID.Replace("'", "''") + "' and UnitOfMeasure = '" + _UnitOfMeasure + "'";

			if (dvItemSet.Count > 0)
			{
				try
				{
					id = (double) dvItemSet[0]["Unit"];
				}
				catch
				{
				}
			}

			return id;
		}

		/// <summary>
		/// This method is to get Description of Many Units
		/// </summary>
		/// <param name="_ItemID"></param>
		/// <returns></returns>
		public static String GetBaseDescription(String _ItemID)
		{
			String id = "";
			// The base unit is the row whose TaxCode is 'Y'. If several rows match, the first in
			// the view's current sort order is used; an empty string comes back when none match.
			dvItemSet.RowFilter = "ItemID = '" + _ItemID.Replace("'", "''") + "' and TaxCode='Y'";

			if (dvItemSet.Count > 0)
			{
				id = dvItemSet[0]["Description"].ToString();
			}

			return id;
		}

		/// <summary>
		/// This method is to get Unit of Many Units
		/// </summary>
		/// <param name="_ItemID"></param>
		/// <returns></returns>
		public static String GetBaseCode(String _ItemID)
		{
			String id = "";
			// Picks the row the same way as GetBaseDescription and returns its UnitOfMeasure.
			dvItemSet.RowFilter = "ItemID = '" + _ItemID.Replace("'", "''") + "' and TaxCode='Y'";

			if (dvItemSet.Count > 0)
			{
				id = dvItemSet[0]["UnitOfMeasure"].ToString();
			}

			return id;
		}

		/// <summary>
		/// This method is to get the month that current transaction is to recorded
		/// </summary>
		/// <param name="_Date"></param>
		/// <returns></returns>
		public static int GetAccountPeriodUL(System.DateTime _Date)
		{
			int ip = 0;
			// Passing the date through ToShortDateString and parsing it drops the time of day. A
			// moment late on a period's last day therefore still satisfies _Date <= dateTo when
			// PeriodTo holds midnight.
			_Date = System.DateTime.Parse(_Date.ToShortDateString());

			// Periods are scanned in dvPeriodAC order, and the first one containing the date wins.
			// Rows with null dates or a non-numeric PeriodAC are skipped, and 0 is returned when
			// no period matches.
			for (int i = 0; i < dvPeriodAC.Count; i++)
			{
				try
				{
					System.DateTime dateFrom = (System.DateTime) dvPeriodAC[i]["PeriodFrom"];
					System.DateTime dateTo = (System.DateTime) dvPeriodAC[i]["PeriodTo"];

					if (dateFrom <= _Date & _Date <= dateTo)
					{
						ip = int.Parse(dvPeriodAC[i]["PeriodAC"].ToString());
						break;
					}
				}
				catch
				{
				}
			}
			return ip;
		}

		/// <summary>
		/// This function returns debit or credit balance for Accounts
		/// </summary>
		/// <param name="accType"></param>
		/// <param name="debit"></param>
		/// <param name="credit"></param>
		/// <returns></returns>
		public static double GetBalance(String accType, double debit, double credit)
		{
			// Asset and Expense return debit minus credit; Liability, Equity and Revenue return
			// credit minus debit; Memo adds both. Any other string, including a different case
			// such as "asset", returns 0. For example, a Liability with debit 200 and credit 500
			// gives 300.
			double id = 0;

			//Asset Accounts

			if (accType == "Asset")
			{
				id = debit - credit;
			}

				//Liability Accounts
			else if (accType == "Liability")
			{
				id = credit - debit;
			}

				//Equity Accounts
			else if (accType == "Equity")
			{
				id = credit - debit;
			}

				//Revenue Accounts
			else if (accType == "Revenue")
			{
				id = credit - debit;
			}

				//Expense Accounts
			else if (accType == "Expense")
			{
				id = debit - credit;
			}

				//Memo Accounts
			else if (accType == "Memo")
			{
				id = debit + credit;
			}
			
			return id;
		}

		/// <summary>
		/// Distinct a dataview and save result to arraylist
		/// </summary>
		/// <param name="_Dataview1"></param>
		/// <param name="_FieldName"></param>
		/// <param name="_arlRecords"></param>
		public static void GetDistinct(System.Data.DataView _Dataview1, String _FieldName, System.Collections.ArrayList _arlRecords)
		{
			// Sorting on the field puts equal values next to each other, so comparing each value
			// with the last one added is enough to drop repeats. The comparison starts against an
			// empty string, so empty values, which sort first, are never added. The caller's sort
			// is restored at the end.
			String sort = _Dataview1.Sort;
			_Dataview1.Sort = _FieldName;
			String ids = "";

			for (int i=0; i< _Dataview1.Count; i++)
			{
				String id = _Dataview1[i][_FieldName].ToString();
				if (ids != id)
				{
					ids = id;
					_arlRecords.Add(id);
				}
			}

			_Dataview1.Sort = sort;
		}

		/// <summary>
		/// This method is to distinct data base on fieldname and save to ArrayList as class
		/// </summary>
		/// <param name="_Dataview1"></param>
		/// <param name="_FieldName"></param>
		/// <param name="_FieldCode"></param>
		/// <param name="_arlRecords"></param>
		/// <returns></returns>
		public static void GetDistinctMT(System.Data.DataView _Dataview1, String _FieldName, String _FieldCode, System.Collections.ArrayList _arlRecords)
		{
			// Unlike GetDistinct, this does not sort the view, so only neighbouring repeats are
			// dropped: values A, A, B, A give three entries. Each entry pairs the _FieldCode of
			// the first row in a run with that run's _FieldName value.
			String ids = "";

			for (int i=0; i< _Dataview1.Count; i++)
			{
				String id = _Dataview1[i][_FieldName].ToString();
				if (ids != id)
				{
					ids = id;
					_arlRecords.Add(new MiscTable(_Dataview1[i][_FieldCode].ToString(), id));
				}
			}
		}

		#region Ham bat su kien thay doi ngon ngu
		/// <summary>
		/// This method is to set language for user interface
		/// </summary>
		/// <returns></returns>
		private void SetLanguage()
		{
			// The settings are read from psResource first so that they can be written back
			// unchanged. If the file is missing or unreadable they stay empty and are written out
			// as empty strings.
			string strEN = string.Empty;
			string iim = string.Empty;
			string iin = string.Empty;
			string iio = string.Empty;
			string iip = string.Empty;

			System.Resources.IResourceReader iit;
			System.Collections.IDictionaryEnumerator iiu;
			try
			{
				iit = new System.Resources.ResourceReader(psResource);

				iiu = iit.GetEnumerator();
				// Every entry is scanned, and each of the five keys is copied into its variable
				// when found; other keys are ignored.
				while (iiu.MoveNext())
				{
					if (iiu.Key.ToString() == "DataLanguage")
						strEN = (string)iiu.Value;

					if (iiu.Key.ToString() == "FileResource")
						iip = (string) iiu.Value;

					if (iiu.Key.ToString() == "Languag")
						iim = (string) iiu.Value;

					if (iiu.Key.ToString() == "LimitKeyNgay")
						iin = (string) iiu.Value;

					if (iiu.Key.ToString() == "LimitKeyThang")
						iio = (string) iiu.Value;
				}
				iit.Close();
			}
			catch
			{
			}

			System.Resources.IResourceWriter iiv;
			// When ire is true, the data file is set to Data\DataEnglish.mdb under the startup
			// folder; otherwise the user picks one. Either way, ResourceWriter rewrites psResource
			// with only the five keys written here.
			if (ire)
			{
				psFile = System.Windows.Forms.Application.StartupPath + @"\Data\DataEnglish.mdb";
				iiv = new ResourceWriter(psResource);
				iiv.AddResource("FileResource", System.Windows.Forms.Application.StartupPath + @"\Data\DataEnglish.mdb");
				iiv.AddResource("DataLanguage", strEN);
				iiv.AddResource("Languag", iim);
				iiv.AddResource("LimitKeyNgay", iin);
				iiv.AddResource("LimitKeyThang", iio);
				iiv.Close();
			}
			else
			{
				openFileDialog1.Title = "Open";
				openFileDialog1.RestoreDirectory = true;
				openFileDialog1.FileName = System.Windows.Forms.Application.StartupPath + "\\DataHeThongAcc.mdb";
				openFileDialog1.Filter = "File Excel|*.mdb";

				// Cancelling the dialog sets pbOK to false and leaves psFile and the resource file
				// untouched. A chosen file is accepted only if its extension is .mdb, in any
				// letter case.
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					string iiw = openFileDialog1.FileName;
					iiw = System.IO.Path.GetExtension(iiw);

					if (openFileDialog1.FileName != string.Empty & iiw.ToUpper() == ".MDB")
					{
						psFile = openFileDialog1.FileName;
						System.Resources.IResourceWriter iix = new System.Resources.ResourceWriter(psResource);
						iix.AddResource("FileResource", openFileDialog1.FileName);
						iix.AddResource("DataLanguage", strEN);
						iix.AddResource("Languag", iim);
						iix.AddResource("LimitKeyNgay", iin);
						iix.AddResource("LimitKeyThang", iio);
						iix.Close();
					}
				}
				else
				{
					pbOK = false;
				}

				openFileDialog1.Dispose();
			}

			// ConnectionStringStd.ConnectionString runs after whichever branch ran above,
			// including after a cancelled dialog.
			ConnectionStringStd cs = new ConnectionStringStd();
			cs.ConnectionString();
		}
		#endregion
		#region Ham load information, parsystem dung cho moi form xem

		/// <summary>
		/// This method is to load program information
		/// </summary>
		/// <returns></returns>
		private void LoadInformation()
		{
			// pbOK is reset to true before the read. iiz stays false unless the Server column is
			// read, and a false iiz opens FrmFileLicense at the end.
			pbOK = true;
			Boolean iiz = false;

			dbCommand.CommandText = "SELECT * FROM SystemInformation";

			// Only the first row of SystemInformation is read. The fields are split into separate
			// try blocks, so a bad column stops only its own group; later fields in that group
			// keep their previous values.
			DbDataReader ijr = dbCommand.ExecuteReader();
			if (ijr.Read())
			{
				try
				{
					iiz = (Boolean) ijr["Server"];
					pbZeroStock = (Boolean) ijr["ZeroStock"];
					pbExclusive = (Boolean) ijr["Exclusive"];
					pbPerpetual = (Boolean) ijr["Perpetual"];
					pbIsParallel = (Boolean) ijr["IsParallel"];
					pbIsEmpty = (Boolean) ijr["IsEmpty"];
				}
				catch
				{
				}
				try
				{
					// Stock is read on its own, so a missing or mistyped Stock column affects
					// neither the flags above nor the fields below.
					irm = (Boolean) ijr["Stock"];
				}
				catch
				{
				}

				try
				{
					// Decimal, Cost and ReportLine must hold integer text. A null column becomes
					// an empty string, which fails Int32.Parse and leaves the rest of this group
					// unset.
					piDecimal = Int32.Parse(ijr["Decimal"].ToString());
					piCost = Int32.Parse(ijr["Cost"].ToString());
					piReportLine = Int32.Parse(ijr["ReportLine"].ToString());
					pszCompanyID = ijr["CompanyID"].ToString().Trim();
					pszCompany = ijr["Company"].ToString().Trim();
				}
				catch
				{
				}

				try
				{
					#region Request Company's Address
					// Each of the five pszAddress arrays must have at least seven elements, filled
					// from the base column and its _1 to _6 variants; DBNull values become empty
					// strings.
					pszAddress1[0] = ijr["Address1"].ToString().Trim();
					pszAddress1[1] = ijr["Address1_1"].ToString().Trim();
					pszAddress1[2] = ijr["Address1_2"].ToString().Trim();
					pszAddress1[3] = ijr["Address1_3"].ToString().Trim();
					pszAddress1[4] = ijr["Address1_4"].ToString().Trim();
					pszAddress1[5] = ijr["Address1_5"].ToString().Trim();
					pszAddress1[6] = ijr["Address1_6"].ToString().Trim();

					pszAddress2[0] = ijr["Address2"].ToString().Trim();
					pszAddress2[1] = ijr["Address2_1"].ToString().Trim();
					pszAddress2[2] = ijr["Address2_2"].ToString().Trim();
					pszAddress2[3] = ijr["Address2_3"].ToString().Trim();
					pszAddress2[4] = ijr["Address2_4"].ToString().Trim();
					pszAddress2[5] = ijr["Address2_5"].ToString().Trim();
					pszAddress2[6] = ijr["Address2_6"].ToString().Trim();

					pszAddress3[0] = ijr["Address3"].ToString().Trim();
					pszAddress3[1] = ijr["Address3_1"].ToString().Trim();
					pszAddress3[2] = ijr["Address3_2"].ToString().Trim();
					pszAddress3[3] = ijr["Address3_3"].ToString().Trim();
					pszAddress3[4] = ijr["Address3_4"].ToString().Trim();
					pszAddress3[5] = ijr["Address3_5"].ToString().Trim();
					pszAddress3[6] = ijr["Address3_6"].ToString().Trim();

					pszAddress4[0] = ijr["Address4"].ToString().Trim();
					pszAddress4[1] = ijr["Address4_1"].ToString().Trim();
					pszAddress4[2] = ijr["Address4_2"].ToString().Trim();
					pszAddress4[3] = ijr["Address4_3"].ToString().Trim();
					pszAddress4[4] = ijr["Address4_4"].ToString().Trim();
					pszAddress4[5] = ijr["Address4_5"].ToString().Trim();
					pszAddress4[6] = ijr["Address4_6"].ToString().Trim();

					pszAddress5[0] = ijr["Address5"].ToString().Trim();
					pszAddress5[1] = ijr["Address5_1"].ToString().Trim();
					pszAddress5[2] = ijr["Address5_2"].ToString().Trim();
					pszAddress5[3] = ijr["Address5_3"].ToString().Trim();
					pszAddress5[4] = ijr["Address5_4"].ToString().Trim();
					pszAddress5[5] = ijr["Address5_5"].ToString().Trim();
					pszAddress5[6] = ijr["Address5_6"].ToString().Trim();
					#endregion

					pszFax = ijr["Fax"].ToString().Trim();

					pszTaxID = ijr["Taxcode"].ToString().Trim();
				}
				catch
				{
				}
			}
			ijr.Close();

			// The form is shown modally, so LoadInformation returns only after it closes.
			if (!iiz)
			{
				Form iiab = new FrmFileLicense();
				iiab.ShowDialog();
			}
		}
		#endregion

		#region Su kien Mdi stackwindow
		/// <summary>
		/// This method is to handle when user click on close menu item
		/// </summary>
		/// <param name="s"></param>
		/// <param name="e"></param>
		private void MenuItem35Click(System.Object s, System.EventArgs e)
		{
			// ActiveMdiChild is null when no child window is open; the catch keeps the empty
			// string, and the toolbar is then set to DisableAll. A child whose Text is empty has
			// the same effect.
			String activeChildText = System.String.Empty;

			try
			{
				activeChildText = ActiveMdiChild.Text;
			}
			catch
			{
			}

			if (activeChildText == System.String.Empty)
			{
				TbrRefresh(LorveNiaEnum.RefreshToolbarText.DisableAll);
			}
		}
		#endregion
	}
}
