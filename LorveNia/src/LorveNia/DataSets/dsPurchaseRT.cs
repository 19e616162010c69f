// Typed DataSet dsPurchaseRT (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsPurchaseRT : TypedDataSet
	{
		public dsPurchaseRT() : base("dsPurchaseRT")
		{
		}
	}
}
