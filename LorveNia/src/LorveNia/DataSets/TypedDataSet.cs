// Base of the program's typed DataSets (dsCommon, dsInventory, ...), which have
// no XSD: each one makes its tables with the columns its callers bind, sort, filter and read before a
// Load; DataTable.Load(reader) adds the columns of its query.
using System;
using System.Data;

namespace LorveNia
{
	public class TypedDataSet : DataSet
	{
		protected TypedDataSet(string name) { DataSetName = name; }

		/// <summary>Adds table t as name with columns "A,B:d,C:t,D:b,E:i" (string, double, DateTime, bool, int).</summary>
		protected void Add(DataTable t, string name, string columns = "")
		{
			t.TableName = name;
			foreach (string c in columns.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] p = c.Split(':');
				string k = p.Length > 1 ? p[1] : "";
				t.Columns.Add(p[0], k == "d" ? typeof(double) : k == "t" ? typeof(DateTime) : k == "b" ? typeof(bool) : k == "i" ? typeof(int) : typeof(string));
			}
			Tables.Add(t);
		}

		protected void Add(string name, string columns = "") { Add(new DataTable(), name, columns); }
	}

	/// <summary>A table that counts its rows, as the typed tables of Visual Studio do.</summary>
	public class TypedTable : DataTable
	{
		public int Count => Rows.Count;
	}
}
