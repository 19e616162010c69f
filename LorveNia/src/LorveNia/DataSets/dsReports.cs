// Typed DataSet dsReports (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsReports : TypedDataSet
	{
		public dsReports() : base("dsReports")
		{
			Add(new fpslDataTable(), "fpsl");
			Add(new TypedTable(), "InventoryPivot", "PopupCategory,PopupProduct,PopupRefNo,PopupSupplier,Amount:d,Balance1:d,chl_ColumnHeader,Code,Credit:d,CustomerCode,Date:t,Description,DocDate:t," +
				"DueDate:t,DueDate1:t,GroupName,InterestAmount:d,InvoiceDate:t,Name,NetAmt:d,OpenAmount:d,Payment1," +
				"por_InitialDate:t,por_Status,por_TotalPriceHome:d,Price:d,Qty:d,ReportType,ShortName,TransID1," +
				"VendorName1");
			Add("ManufactureFG");
			Add("POSOReport");
			Add("ReportTable");
		}
		public fpslDataTable fpsl => (fpslDataTable)Tables["fpsl"];
		public TypedTable InventoryPivot => (TypedTable)Tables["InventoryPivot"];
		public DataTable ManufactureFG => Tables["ManufactureFG"];
		public DataTable POSOReport => Tables["POSOReport"];
		public DataTable ReportTable => Tables["ReportTable"];
		public class fpslDataTable : DataTable { public int fpvw => Rows.Count; }
	}
}
