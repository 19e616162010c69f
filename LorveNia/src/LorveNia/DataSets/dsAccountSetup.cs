// Typed DataSet dsAccountSetup (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsAccountSetup : TypedDataSet
	{
		public dsAccountSetup() : base("dsAccountSetup")
		{
			Add("ChartOfAccount");
			Add("Debtor", "DebtorName");
			Add("ExpenseClaim");
			Add("Terminal");
		}
		public DataTable ChartOfAccount => Tables["ChartOfAccount"];
		public DataTable Debtor => Tables["Debtor"];
		public DataTable ExpenseClaim => Tables["ExpenseClaim"];
		public DataTable Terminal => Tables["Terminal"];
	}
}
