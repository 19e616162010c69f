using System.Data;

// LorveNia.SalesTable: FrmSalesInvoice.Load.cs binds a sales invoice's number box to SalesTable.IDColumn's
// ColumnName. Like the other named-constant classes (FrmMain.Names.cs), the
// column's name is an empty string.
namespace LorveNia
{
	public static class SalesTable
	{
		public static readonly DataColumn IDColumn = new DataColumn(string.Empty);
	}
}
