// Typed DataSet dsInventoryR (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	/// <summary>
	/// Every table property below looks its table up by name in Tables on each read instead of
	/// keeping a reference, so a table removed from or replaced in the collection shows at once,
	/// and a name the collection does not hold gives null from DataTableCollection's string
	/// indexer, not an exception.
	/// </summary>
	public class dsInventoryR : TypedDataSet
	{
		/// <summary>
		/// The constructor registers every table before any caller can reach one; each property
		/// further down depends on its name being passed to Add here with exactly the same
		/// spelling, InventroyCard included.
		/// </summary>
		public dsInventoryR() : base("dsInventoryR")
		{
			Add("BalanceTable");
			Add("BankDetailR");
			Add("Category", "CategoryCode");
			Add("DetailTable");
			// The tables registered without a property of their own (Category,
			// dtInventoryAnalysis, dtInventoryDetail, dtInventoryR, dtReport, MT_TRNS_R,
			// MT_TRNS_RS, Product, SO_SalesHeader, SODetail, Temp, tr_detail) can be reached only
			// as Tables[name] or through the collection aliases at the end.
			Add("dtInventoryAnalysis", "TransactionNumber");
			Add("dtInventoryDetail", "InventoryID");
			Add("dtInventoryR");
			Add("dtReport");
			Add("fitl");
			Add("fitm");
			Add("fitv");
			Add("InventoryFlow");
			Add("InventroyCard");
			// The second argument is one string of comma-separated names; some carry a suffix
			// after a colon (:t, :d or :b, as in por_InitialDate:t), which Add receives together
			// with the name.
			Add("InventoryIM", "por_CompanyID,por_InitialDate:t,por_Number,por_Status,por_TotalPriceHome:d");
			Add("InventoryOrderDetailR", "acContraLine,acContraWhs,acLine,acNetL,acNumber,acQnty,acSerial,acStkItem,memoNet,memoQnty");
			Add("InventoryOrderR", "acAmnt,acCurrency,acDocDate:t,acID,acNumber,acRemark,acWarehousecvDestination,acWarehousecvSource");
			Add("InventoryTRDetailR");
			Add("InventoryTRR", "ward_name");
			Add("LedgerTable");
			Add("Movements");
			Add("MovementTable");
			Add("MT_TRNS_R");
			Add("MT_TRNS_RS");
			Add("PivotTable");
			Add("Product", "ProductCategory");
			// Long lists are built from string pieces joined with +, and each piece but the last
			// ends in a comma so the joint stays a separator: "CurrencyCode," + "CustomerCode,..."
			// becomes "CurrencyCode,CustomerCode,...". A piece added without that trailing comma
			// would fuse two names into one entry.
			Add("PurchaseDetail", "Amount:d,BalanceSub:d,com_address_1,com_note,com_telephone,CostOfGoodsSold:d,Credit:d,CurrencyCode," +
				"CustomerCode,Debet:d,Description,ExchangeRate:d,HideZero:b,InventoryTotal:d,InvoiceDate:t,InvoiceNo," +
				"item_code,ItemCode,JobCode,JobCost:d,line_note,location_code,LocationCode,MDName,MIName,Name,note_1," +
				"note_2,packing_rate:d,packing_unit,PaymentMethod,per_name,PPName,price:d,ProLocationName," +
				"purchase_date:t,purchase_doc,purchase_no,purchase_vou,Qty:d,qty_request:d,quantity:d,quantity_ratio:d," +
				"Reference,SalespersonCode,ShippingMethod,ShortName,SubTotal:d,TaxCode,TaxPayable:d,Total:d," +
				"total_cost:d,total_insurance:d,total_other_cost:d,total_transport:d,tran_type,unit_cost:d,VendorCode");
			Add("PurchaseDetailR", "Barcode,Brand,Color,it_code,it_name,it_name2,memo_no,money:d,origin,Quantity:d,QuantityPerPackage:d," +
				"QuantityUnit,remark,Size,spec,sub_quantity:d,SubQuantity:d,tax_money:d,warehouse");
			Add("PurchaseR", "AD_ADD1,AD_ADD2,AD_ADD3,AD_ADD4,AD_ADD5,AD_ATTENTION,AD_COUNTRY_CODE,AD_EMAIL,AD_FAX,AD_POSTCODE," +
				"AD_TEL,arr_date:t,contact,cShip1,cShip2,cShipBusPhone,cShipCity,cShipFax,cshipname,cShipState," +
				"cShipZip,CSumMoney:d,CTotal:d,cur_code,cus_chn,date:t,date_d:t,date_m:t,date_y:t,emp_no,fax,ggs_name," +
				"inv_date:t,inv_no,memo,memo_no,NoTaxMoney:d,npTaxAmt:d,otax_risk_amt:d,pay_code,ref_no,SA_ADD1," +
				"SA_ADD2,SA_ADD3,SA_COUNTRY,SA_POSTCODE,source,SumMoney:d,tax_amt:d,TaxID,TaxMoney:d,tel,total:d," +
				"VatRate:d");
			Add("PurchaseReqDetail1", "BalQty:d,Cancel:b,CanQty:d,Code,Currency,DepCode,DocNo,EmpCode,LoginNote,Model,Price:d,Project,Qty:d," +
				"Reason,ReqDate:t,RowNo,Unit");
			Add("RepairDetailR", "Amount:d,ITEM_NO,ITEM_REMARK_SAGA,ITEM_SEQ,ItemCode,Measure,MODEL_NAME,Name,PRICE:d,QTY:d,QtyText," +
				"RepairNo,TOTAL_AMT:d");
			Add("RepairInformationR", "Address1,Address2,Address3,COMMENT_SAGA,CustomerName,Date:t,Description,Employee,Fax,INVOICE_DATE:t," +
				"ITEM_NO,MODEL_CODE,Phone,RepairNo,Total:d");
			Add("ReportTable");
			// SaleDetail and SalesDetail are separate tables with separate column lists despite
			// the near-identical names, and each has its own property below; editing one list
			// leaves the other as it was.
			Add("SaleDetail", "Bal:d,Balance:d,CalcValue,Code,Cost:d,Cost1:d,Date:t,DocNo,DType,Line_Number,Manual,Sell,Type");
			Add("Sales", "OrderType");
			Add("SalesColR");
			Add("SalesDetail", "Amount:d,BalanceSub:d,CostOfGoodsSold:d,Credit:d,CurrencyCode,CustomerCode,Debet:d,Description," +
				"ExchangeRate:d,InventoryTotal:d,InvoiceDate:t,InvoiceNo,ItemCode,JobCode,JobCost:d,LocationCode," +
				"MaxQty:d,Name,Qty:d,SalespersonCode,ShortName,StockCategory,StockName,SubTotal:d,TaxCode,TaxPayable:d");
			Add("SalesDetailColR");
			Add("SalesDetailR", "Amount:d,Comment,Cost_Price:d,Cost_Price_2:d,SO_id,SO_UN_UOM_id_exc,SO_UN_UOM_id_inc,SO_Unitary_Ratio," +
				"SO_UOM_id,stock_Doc_No,Stock_id,Stock_Variance,Tax_Amt:d");
			Add("SalesMasterR");
			Add("SalesPackDetail2", "Description,DiscP:d,Price:d,Quantity:d");
			Add("SalesPackDetailR");
			// SalesPackDetail2 and SalesPackDetailR1 get the same four entries, Description,
			// DiscP:d, Price:d and Quantity:d, but they stay two distinct tables whose lists must
			// be changed one by one.
			Add("SalesPackDetailR1", "Description,DiscP:d,Price:d,Quantity:d");
			Add("SalesPackR");
			Add("SalesPackR1", "CBOEmail,cCoName,cContact,cPhoneNo,cShip1,cShip2,cShipBusPhone,cShipCity,cShipFax,cshipname," +
				"cShipState,cShipZip,LABatch,Level2,Level3,ParentAccountRef,PriceLevel,SA_ADD1,SA_ADD2,SA_ADD3," +
				"SA_COUNTRY,SA_POSTCODE,TaxID,TotalUnUsedCommison:d");
			Add("SalesR", "Address_1,Address_2,Address_3,Address_4,Cbal_no,CBOEmail,cCoName,cContact,Country_id,cPhoneNo,cShip1," +
				"cShip2,cShipBusPhone,cShipCity,cShipFax,cshipname,cShipState,cShipZip,Details,E_mail_add," +
				"Exchange_Rate:d,Fax_no,LABatch,Last_Departure_Date:t,Level2,Level3,Old_Supplier_Code,Pager_no," +
				"ParentAccountRef,PriceLevel,SA_ADD1,SA_ADD2,SA_ADD3,SA_COUNTRY,SA_POSTCODE,Sales_Term_id,Ship_Via_id," +
				"SO_Amount:d,SO_Amount_2:d,SO_Doc_No,SO_id,SOM_Doc_No,SOM_SO_id,State_id,Supplier_Code,Supplier_RegNo," +
				"TaxID,Tel_no,TotalUnUsedCommison:d");
			Add("SO_SalesHeader", "DocReportNumber");
			Add("SODetail", "PrefDocNum");
			Add("StockCard", "description,issue_date:t,issue_precision,issue_status,item_code,old_status,PV_Qty:d,PV_qty2:d,qty2:d");
			Add("SummaryTable");
			Add("TaxDataR");
			Add("Temp");
			Add("tr_detail");
		}
		/// <summary>
		/// Each accessor re-indexes Tables by its literal name; BalanceTable, for example, returns
		/// the same DataTable object every time as long as the collection still holds
		/// "BalanceTable".
		/// </summary>
		public DataTable BalanceTable => Tables["BalanceTable"];
		public DataTable BankDetailR => Tables["BankDetailR"];
		public DataTable DetailTable => Tables["DetailTable"];
		public DataTable fitl => Tables["fitl"];
		public DataTable fitm => Tables["fitm"];
		public DataTable fitv => Tables["fitv"];
		public DataTable InventoryFlow => Tables["InventoryFlow"];
		/// <summary>
		/// InventroyCard keeps the spelling used in its Add call; this literal must match it for
		/// the lookup to find the table.
		/// </summary>
		public DataTable InventroyCard => Tables["InventroyCard"];
		public DataTable InventoryIM => Tables["InventoryIM"];
		public DataTable InventoryOrderDetailR => Tables["InventoryOrderDetailR"];
		public DataTable InventoryOrderR => Tables["InventoryOrderR"];
		public DataTable InventoryTRDetailR => Tables["InventoryTRDetailR"];
		public DataTable InventoryTRR => Tables["InventoryTRR"];
		public DataTable LedgerTable => Tables["LedgerTable"];
		public DataTable Movements => Tables["Movements"];
		public DataTable MovementTable => Tables["MovementTable"];
		public DataTable PivotTable => Tables["PivotTable"];
		public DataTable PurchaseDetail => Tables["PurchaseDetail"];
		public DataTable PurchaseDetailR => Tables["PurchaseDetailR"];
		public DataTable PurchaseR => Tables["PurchaseR"];
		public DataTable PurchaseReqDetail1 => Tables["PurchaseReqDetail1"];
		public DataTable RepairDetailR => Tables["RepairDetailR"];
		public DataTable RepairInformationR => Tables["RepairInformationR"];
		public DataTable ReportTable => Tables["ReportTable"];
		public DataTable SaleDetail => Tables["SaleDetail"];
		public DataTable Sales => Tables["Sales"];
		public DataTable SalesColR => Tables["SalesColR"];
		public DataTable SalesDetail => Tables["SalesDetail"];
		public DataTable SalesDetailColR => Tables["SalesDetailColR"];
		public DataTable SalesDetailR => Tables["SalesDetailR"];
		public DataTable SalesPackDetail2 => Tables["SalesPackDetail2"];
		public DataTable SalesPackDetailR => Tables["SalesPackDetailR"];
		public DataTable SalesPackDetailR1 => Tables["SalesPackDetailR1"];
		public DataTable SalesPackR => Tables["SalesPackR"];
		public DataTable SalesPackR1 => Tables["SalesPackR1"];
		public DataTable SalesR => Tables["SalesR"];
		public DataTable StockCard => Tables["StockCard"];
		public DataTable SummaryTable => Tables["SummaryTable"];
		public DataTable TaxDataR => Tables["TaxDataR"];
		// Other names that callers give to Tables.
		public DataTableCollection AllTables => Tables;
		/// <summary>
		/// AllTables, ReportTables, TableMap and fiuv all return this DataSet's one
		/// DataTableCollection, not a copy, so a table added, removed or cleared through any of
		/// them is seen through all four and through the named properties.
		/// </summary>
		public DataTableCollection ReportTables => Tables;
		public DataTableCollection TableMap => Tables;
		public DataTableCollection fiuv => Tables;
		// BalanceReportForm's LoadReportData names the tables that its pivot, detail and report views show.
		public DataTable fitj => Tables["PivotTable"];
		/// <summary>
		/// fitj, fitk and fitz return the very DataTable objects that PivotTable, DetailTable and
		/// SummaryTable return, so rows or columns written under one name show under the other:
		/// after fitk.Rows.Add(...), DetailTable.Rows.Count is one higher.
		/// </summary>
		public DataTable fitk => Tables["DetailTable"];
		public DataTable fitz => Tables["SummaryTable"];
	}
}
