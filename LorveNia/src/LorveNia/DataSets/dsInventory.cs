// Typed DataSet dsInventory (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	/// <summary>
	/// Each new dsInventory holds its own empty tables, so rows loaded into one instance are not
	/// seen by another. Tables made as TypedTable or InventoryDataTable differ from the plain
	/// DataTable ones only in the Count their cast properties expose.
	/// </summary>
	public class dsInventory : TypedDataSet
	{
		/// <summary>
		/// The order of the Add calls fixes the table indexes: Tables[0] is Archive and Tables[1]
		/// is ChartTable, so inserting or removing a call shifts every later index. Names must stay
		/// distinct, or DataTableCollection.Add throws DuplicateNameException and the constructor
		/// fails.
		/// </summary>
		public dsInventory() : base("dsInventory")
		{
			// Archive and the other tables added by name alone start with no columns. Sorting,
			// filtering or reading one of their columns before their first Load fails, because the
			// column does not exist yet.
			Add("Archive");
			Add("ChartTable");
			Add("Commission", "ScanCode");
			// FirstMoney, FirstRate, FirstMoney1 to FirstMoney9 and FirstRate1 to FirstRate9 are
			// twenty doubles in all, and Checked, Fixed and UseLimit are bools. A new row holds
			// DBNull in each of these until a value is set.
			Add("CommissionScheme", "Checked:b,FirstMoney:d,FirstMoney1:d,FirstMoney2:d,FirstMoney3:d,FirstMoney4:d,FirstMoney5:d," +
				"FirstMoney6:d,FirstMoney7:d,FirstMoney8:d,FirstMoney9:d,FirstRate:d,FirstRate1:d,FirstRate2:d," +
				"FirstRate3:d,FirstRate4:d,FirstRate5:d,FirstRate6:d,FirstRate7:d,FirstRate8:d,FirstRate9:d,Fixed:b," +
				"ItemCode,PurchaseUnitCom:d,SalesUnitCom:d,UseLimit:b");
			// DataTable1 and dtInventory have no property below; callers reach them by name
			// through Tables, ReportTables or faym.
			Add("DataTable1");
			Add("dtInventory");
			// fauv through faxg are bare tables, each with a property of the same name below. None
			// declares a column, so each takes its whole column set from its own Load.
			Add("fauv");
			Add("faux");
			Add("fauy");
			Add("fava");
			Add("favb");
			Add("favc");
			Add("favi");
			Add("favo");
			Add("favp");
			Add("favs");
			Add("favw");
			Add("favx");
			Add("favy");
			Add("favz");
			Add("fawa");
			Add("fawb");
			Add("fawc");
			Add("fawh");
			Add("fawn");
			Add("fawp");
			Add("faxb");
			Add("faxd");
			Add("faxg");
			Add("FGDetailR");
			// Debit and Credit are doubles, so a sum or comparison of them is numeric. AccountID,
			// LocationID and the other ids stay strings and compare as text.
			Add("FinishedGoods", "AccountID,Credit:d,Debit:d,Description,InventoryFGDetailID,LocationID");
			// FOPOInventory has no property and is reached by name through Tables, ReportTables or
			// faym.
			Add("FOPOInventory", "posOrderNumber");
			Add("Import");
			// Inventory is made as the nested InventoryDataTable. Quantity, QuantityInKit,
			// inKitValue and parKitValue are doubles and isKit is a bool, while codes and keys
			// such as ItemCode and InventoryKey stay strings.
			Add(new InventoryDataTable(), "Inventory", "AdjAccCode,AdjNo,Amount:d,BARCODE,Class,CoAccCode,Code,ConsumedAmt:d,costPrice:d,CurrID,CurrRate:d," +
				"Department,Descr,Description,engDesc,GLItemNumber,ID,inKitValue:d,InventoryCode,InventoryID," +
				"InventoryKey,InvoiceType,InvStore,InvtID,isKit:b,item_code,Item_Id,ItemCode,ITEMNO,ItemNumber,LngID," +
				"Name,Number,ParItemNo,parKitValue:d,PmtTrmLngID,prodid,ProductCode,ProductNum,Quantity:d," +
				"QuantityInKit:d,RefInvoiceType,RowID,StockCode,Symbol,TaxableExRate:d,TaxAdjusted,TransactionID,TrnNo," +
				"ward_id,ward_name,Warehouse");
			// inventory_tr is a separate table from InventoryTR further down; the two names differ
			// by the underscore. It has no property and is reached by name through Tables,
			// ReportTables or faym.
			Add("inventory_tr", "doc_number");
			// LogDate is a DateTime, so sorting by it orders rows by date rather than by text,
			// where "10/1" would come before "9/30". AmountAdj and QtyAdj are doubles.
			Add("InventoryAdjLog", "AmountAdj:d,LogDate:t,Name,Number,QtyAdj:d,Type,UserName");
			Add("InventoryBarcode", "ALT_CODE,INV_CODE,PART_NUM");
			Add("InventoryBudget", "Apr,Aug,CoAccCode,Dec,engDesc,Feb,function_code1,function_code2,Jul,Jun,kind1,kind2,Mar,May,Nov,Oct," +
				"Sep,stock_id");
			Add("InventoryCom", "ExtraInfo,Item_id,OptTax:b,PurchaseUnitCom:d,SalesUnitCom:d,UnitCom");
			// InventoryCS is a TypedTable, so its property can cast it and give Count, which is
			// Rows.Count. Qty, Quantity, QUANTITY_, QTYOnR and SalesDetailQuantity are doubles,
			// while SUnitRatio and SalesDetailUnitFactorR have no type letter and are strings.
			Add(new TypedTable(), "InventoryCS", "Amount:d,Category,ComponentKey,ContractID,Courier,CSCode1,CSCode2,Description,doc_number,DocNumber," +
				"DOCode,FromBin,ID,InventoryCSAttributeCode,InventoryCSlocationCode,InventoryKey,Item,item_code," +
				"ItemCode,ITEMID_,ItemNo,ItemNumber2,JobID,LineAmountR2:d,LocationID,MoveCode,Non,OwnerAccountID," +
				"OwnerCS,Price:d,prod_code,prodid,product_id,Qty:d,QTYOnR:d,Quantity:d,QUANTITY_:d,Rate:d," +
				"SalesDetailQuantity:d,SalesDetailUnitFactorR,SerialNumber,StockID,SubCategory,SUnitRatio,Symbol," +
				"TaxGroup,ToBin,UDF_TaxClass,Unit,unit_measr,UPPER,warecode,Warehouse");
			Add("InventoryDetail", "CatalogID,PackageUnitName,RowID");
			// DocDate and InventoryFGDate are DateTime, so a filter compares them as dates. Each
			// id column here is a string.
			Add("InventoryFG", "CustomerID,DocDate:t,InventoryFGDate:t,InventoryFGDetailID,LocationID,PurchaseOrderID,WarehouseID");
			Add("InventoryFGDetail", "Description,ExpiryDate:t,InventoryID,LocationID,Memo,ProductDescription,Quantity:d,SerialNo,UOM");
			// Qty, Quantity, qtyInStock and unrealizedQty are four separate double columns.
			// EstValue, Total and totalCost are doubles too, so an expression such as Qty *
			// EstValue computes numerically: 3 * 2.5 gives 7.5.
			Add("InventoryKit", "CurrID,EstValue:d,GLItemNumber,ParItemNo,Qty:d,qtyInStock:d,Quantity:d,RefNo,Total:d,totalCost:d," +
				"TrnSatus,unit,unrealizedQty:d");
			Add("InventoryKitDis", "LngID,Name,Qty:d,RefNo");
			// CboItemCode.Name contains a dot, so a RowFilter, Select or Compute expression must
			// write it as [CboItemCode.Name]; without brackets the dot is not read as part of the
			// name. deleted and IsKit are bools.
			Add("InventoryKitLog", "CboItemCode.Name,CurrID,deleted:b,EstValue:d,GLItemNumber,invoiceNumber,IsKit:b,ItemCode,ITEMNO," +
				"KitValue:d,LngID,Qty:d,qtyInStock:d,UnitPrice:d,username");
			Add("InventoryLocation");
			// InventoryLocationR is a TypedTable with no declared columns. Its property casts it
			// for Count, and all of its columns come from its Load.
			Add(new TypedTable(), "InventoryLocationR");
			Add("InventoryLotnumber", "bClosed:b,dDueDate:t,scItem,szName");
			Add("InventoryManyUnits");
			Add("InventoryManyUnits1");
			Add("InventoryPart", "ITEMID_");
			// InventoryControl is a bool, and the cost and quantity columns are doubles.
			// CompanyID, CurrencyID and the other ids are strings.
			Add("InventoryPriceAdj", "AdjustedUnitCost:d,CompanyID,CurrencyID,InventoryControl:b,InventoryLocationID,InventoryQuantity:d," +
				"NewAverageUnitCost:d,NewQuantity:d,NewUnitCost:d,SalesTypeID,UnitCost:d");
			// InventoryPriceAdj1 is a separate table. It has no quantity or CurrencyID columns,
			// adds InventoryItemID and the DateTime EffectivePeriodFrom, and shares several cost
			// columns with InventoryPriceAdj by name only.
			Add("InventoryPriceAdj1", "AdjustedUnitCost:d,CompanyID,EffectivePeriodFrom:t,InventoryItemID,InventoryLocationID," +
				"NewAverageUnitCost:d,NewUnitCost:d,SalesTypeID");
			Add("InventoryPriceLevel");
			Add("InventoryPrint");
			// InventoryR is a TypedTable that its property casts for Count. SalesTotal,
			// SalesTotalInvoice, SalesTotalR, Total and TotalAmount are doubles and SalesDate is a
			// DateTime, while GrossP, NetP and SalesVolume have no type letter and stay strings.
			Add(new TypedTable(), "InventoryR", "Amount:d,AmountPerQty:d,CategoryCode,CostCode,CostID,Desc,Description,DetailRemark,DirectCD,FreightRD," +
				"GrossP,ID,InventoryKey,ItemCode,ItemNo,ItemNumber,ItemNumber2,LineAmountR2:d,Location,LocationCode," +
				"LocationID,Name,NameC,NetAmt:d,NetP,nQTY:d,NumbR2,Order,Order1,Position,ProductCode,ProjectID," +
				"Quantity:d,SalesCurrency,SalesCurrentStatusName,SalesCustomerName,SalesDate:t,SalesNumber," +
				"SalesStatusName,SalesTax,SalesTotal:d,SalesTotalInvoice:d,SalesTotalR:d,SalesVolume,scItem,scLocation," +
				"StockCode,SUnitPrice:d,SUnitRatio,Symbol,szName,TaxGroupKey,TaxGroupKey2,TaxGroupKey3,Total:d," +
				"TotalAmount:d,UnitCost:d,UOMCode,UserName,Warehouse,WarehouseID");
			// InventorySerial has bool columns such as Attached, Check, Checked, IsCheck, Print,
			// Released, Selected, bClosed and __ISVALID. A new row holds DBNull in each until it
			// is set, so a filter such as Selected = true leaves that row out. Qty, Quantity,
			// SalesQty, Cost, AvgPrice and Subtotal are doubles.
			Add("InventorySerial", "@Whs,__ISVALID:b,AllowModify,Attached:b,AvgPrice:d,bClosed:b,Check:b,Checked:b,CheckTimes,ClearDate:t," +
				"Cost:d,Courier,dDueDate:t,deliveredqty:d,DelNumberQty:d,Description,DocKey,DocRef,DueDate:t," +
				"ExpectDate:t,Expiry:t,ExpiryDate:t,FromLocation,Inventory_Code,InventoryKey,InventorySerialNumber," +
				"IsCheck:b,Item,ItemCode,ItemNumber,JobID,Loc,LocationID,Lot_No,Memo,Note,NumberOfSPPrints,NumbR2," +
				"OItemName,OName,Order,OrderNo,Print:b,ProductNum,ProTime,QCState,Qty:d,QualityReason,Quantity:d," +
				"Reconcile,Reference,Released:b,Remark,Remarks,SalesDetailItemCode,SalesDetailSRnumber,SalesQty:d," +
				"scItem,scLocation,Selected:b,Selection,Serial,SerialCode,SerialKey,SerialLotNo,SerialNo,SerialNumber," +
				"Sn_Key,SoldDate:t,StockCode,Subtotal:d,Supplier,SWhsCode,szName,ToLocation,TxnDate:t,UDF_C,UnitNumber," +
				"UOM,Updated:t,Warehouse,WarehouseID,Warranty");
			// InventorySerial1 is a TypedTable whose declared columns are all strings; its
			// property casts it for Count.
			Add(new TypedTable(), "InventorySerial1", "InventorySerialNumber,Serial,SerialKey,SerialLotNo,SerialNo,SerialNumber,Symbol");
			Add("InventorySerial2", "Serial");
			// Balance and Quantity are doubles, so Balance - Quantity or a filter such as Balance
			// > 0 works on numbers.
			Add("InventorySerialQ", "Balance:d,Quantity:d,scItem,scLocation,SerialNo,szName,Warehouse");
			Add("InventorySerialQ1", "Item,ProductNum,SerialNo");
			// Balance, BalQty, InventoryQty, Qty, QtyAvailable and Quantity are doubles, and
			// IsCheck and Selected are bools. SysTimeStamp and Modify have no type letter and are
			// strings.
			Add("InventorySerialQDetail", "Balance:d,BalQty:d,FromLocation,InventoryQty:d,IsCheck:b,Item,Modify,OrderNo,ProductNum,Qty:d," +
				"QtyAvailable:d,Quantity:d,Reference,Selected:b,SerialCode,SerialNo,StockCode,SysTimeStamp,ToLocation," +
				"Warehouse");
			// InventoryDistinct starts bare. DataSetHelper.SelectDistinct adds the table it builds
			// to its data set, so calling it on this set with the name InventoryDistinct would
			// fail with DuplicateNameException, because this table already holds that name.
			Add("InventoryDistinct");
			Add("InventoryTable");
			Add("InventoryTR");
			Add("InventoryTRDetail", "EXPIRY_DATE:t,F_AMOUNT:d,F_QUANTITY:d,ITEM_NO,LOT_NO,WH_UNIT");
			Add("InventoryUnit", "Code");
			Add("ItemCodeTable");
			Add("ItemSet", "item_code,LngID");
			Add("ItemTable");
			// InventoryUnitPrice and PriceInclusive are doubles, so Max or a comparison on them is
			// numeric. InventoryID, ItemNo and PriceListKey stay strings.
			Add("LastPrice", "InventoryID,InventoryUnitPrice:d,ItemNo,PriceInclusive:d,PriceListKey");
			Add("Ledger");
			// mst_item, with its one string column item_code, has no property and is reached by
			// name through Tables, ReportTables or faym.
			Add("mst_item", "item_code");
			Add("MstTmpPlan");
			// Amount, ForeignAmount, TaxAmount, UnitPrice, COGSUnitPrice, ExRate and Quantity are
			// doubles, and GRDate and OrderDate are DateTime. Free, Buyer and each key column are
			// strings.
			Add("OrderHistory", "Amount:d,Buyer,COGSCurrencyKey,COGSUnitPrice:d,CurrencyKey,Doc_Document,Document,ExRate:d," +
				"ForeignAmount:d,Free,GRDate:t,GRInventoryKey,InventoryKey,LocationKey,LocationKey1,Name,OperationCode," +
				"OrderDate:t,Quantity:d,TaxAmount:d,TaxPolicyKey,TransactionKey,UnitPrice:d");
			Add("POLastPrice");
			// npTaxAmt, otax_risk_amt, tax_amt, TaxMoney2, total, CTotalAmount, SumQuantity and
			// TotalUnUsedCommison are doubles, and date is a DateTime. The address, ship and
			// customer fields are strings.
			Add("POReport", "cShip1,cShip2,cShipBusPhone,cShipCity,cshipcontact,cShipFax,cshipname,cShipState,cShipZip," +
				"CTotalAmount:d,cus_chn,cus_no,date:t,Email,emp_no,ggs_name,isnumber,LABatch,Level2,Level3,memo_no," +
				"npTaxAmt:d,otax_risk_amt:d,ParentAccountRef,PriceLevel,SA_ADD1,SA_ADD2,SA_ADD3,SA_COUNTRY,SA_POSTCODE," +
				"SumQuantity:d,tax_amt:d,TaxID,TaxMoney2:d,total:d,TotalUnUsedCommison:d");
			// Product, with its product_id column, is a separate table from Products below. It has
			// no property and is reached by name through Tables, ReportTables or faym.
			Add("Product", "product_id");
			Add("Products");
			Add("ProductTable");
			// Flags such as Cancelled, Closed, IsClosed, Received, Taxed and TaxIncl are bools,
			// and the amounts, rates and quantities are doubles. Freight, NetWeight,
			// DiscGroupPercent and IncValue have no type letter, so they are strings and need
			// converting before arithmetic.
			Add("Purchase", "AccountType,Advertise,AreaID,AssemblyRate:d,Attention,AuthorizeBy,AuthorizeNo,Cancelled:b,CityID," +
				"Closed:b,com_address_1,com_mode,com_name,com_note,com_period,com_total_price:d,com_total_tax:d," +
				"com_trn_date:t,Commited,CompanyRef,Contact,Contact1,Contact2,Contact3,Contact4,Contact5,Converted," +
				"CreditAmount:d,CreditDays:d,CurrencyCode,DeliveryDate:t,DeliveryNo,Department2,Department3," +
				"Department4,DepartmentCode,DepartmentID,Description,Detail,Detail2,DiscGroup,DiscGroupPercent," +
				"Discount:d,DiscPct:d,DocAgainstRef,DocNbr,DOCNO,DocNumber,DocumentationNo,End,ExchangeRate:d," +
				"ExportDocNumber,ExportNo,Freight,FreNumber,GrossAmount:d,IncType,IncValue,Inheritance:b,InvoiceNbr," +
				"IsClosed:b,IsTaxInclusive:b,KeyedIn:b,LineAmount:d,LocationCode,Memo,Name,NetTotal:d,NetWeight,Note," +
				"Notes,Number,OntopBill:b,PaymentDate:t,PaymentEmployeeID,PaymentTermKey,PayToAgent:b,PLName," +
				"POORDERBASECOST:d,POORDERBASETOTAL:d,POORDERCOST:d,POORDERNO,POORDERTOTAL:d,PostingDate:t,PPName," +
				"PropID,PurchaseNumber,qty_request:d,Received:b,ReceiveEmployeeID,RefNo,RefundID,Remark,RONbr,RowID," +
				"Ship,ShipAddr,ShipAddr3,ShipAddrID,ShipContact,ShipName,ShipOthAttn,ShipPhone,SlsperId,StockQty:d," +
				"Subtotal:d,SuppLevel,Tag,Tax:d,TaxCalcLevel,TaxCatId,TaxCurrency,Taxed:b,TaxID00:b,TaxIDSales," +
				"TaxIncl:b,TaxOption1,TaxOption2,TaxRate:d,TaxRate4:d,TermName,TermRef,Total:d,total_insurance:d," +
				"total_transport:d,TotalAmount:d,TotalPackage:d,TotalQty:d,TotalUnit,TradingModeID,TradingPartnerID," +
				"UDF1,UDF_CV_TaxCCode,UDF_CV_TaxFDate:t,UDF_CV_TaxTDate:t,UDF_OwingAmt:d,UDF_PaymentCurrency," +
				"UDF_PaymentMethod,UDF_ShipCity,UDF_ShipCountry,UDF_ShipPostcode,UDF_ShipState,UDF_ShipStreet0," +
				"UDF_ShipStreet1,UDF_TaxClass,Unit,UnitDescr,UserCode,VendID,VendorCode,VendorDefLocId,VendorID," +
				"VendorKey");
			// Prices, costs, discounts, taxes and quantities are doubles, and ExpireDate,
			// OrderDate, ChangeDate, ReferenceDate and ReqDate are DateTime. CostPerUnit,
			// DiscGroupPercent, StkUnit and ExpiryD have no type letter and are strings.
			Add("PurchaseDetail", "Account,Amount:d,AmtGross:d,AmtNet:d,AmtNon:d,Cancelled:b,ChangeDate:t,Code,Comment,CostCode," +
				"CostPerUnit,CostPrice:d,Counted:b,CpnyId,CtlTaxID,CurrencyID,Desc,Descr,Description,DirectCDBCR2," +
				"Disc1Amt:d,DiscGroup,DiscGroupMoney:d,DiscGroupPercent,Discount:d,Discount_A:d,Discount_P:d," +
				"DiscTotal:d,DisplayAccountID,DocDesc,DocRefNumber,ExpireDate:t,ExpiryD,FreightR,FreightRD," +
				"InventoryCode,InvtID,it_Qty:d,ItemGroup,ItemID,ItemNumber,ItemRef1,LineAmount:d,LineAmountR2:d," +
				"LineDiscountAmount:d,LineDiscountPercent:d,LineRef,LocationCode,LooseQty:d,Name,Notes,Number,NumbR2," +
				"ObjectName,OrderDate:t,Packing,PackQty:d,Price:d,PriceCost:d,Qty:d,QtyOrd:d,QtyRecd:d,Quantity:d," +
				"QuantityBonus:d,QuantityChange:d,QuantityOrder:d,RcvdQty:d,RcvRefDetailRecID,ReceiptNumber,Ref2," +
				"ReferenceDate:t,ReferenceNo,RefNbr,RefNo,Remark,ReqDate:t,RONbr,SerialNo,ShipAddrID,StkUnit,TaskID," +
				"Tax:d,TAX_AMOUNT:d,TaxCalcLevel,TaxIDSales,Total:d,TranAmt:d,TRANS_TAX,UDF1,UDF2,UDF_C,UNCODE," +
				"UnitCost:d,UnitCostBCR2:d,UnitCostBCR3:d,UnitDisc:d,Unknown2,VAT:d,VATRateID");
			// Col1 to Col10 are strings here, while PurchaseDetailColR below declares its own Col1
			// to Col10 as doubles; the names match, but the tables and types do not.
			// BalanceAmount, PaidAmount and TotalAmount are doubles.
			Add("PurchaseColR", "Address1,Address2,BalanceAmount:d,BankAccount,BonusBal:d,Col1,Col2,Col3,Col4,Col5,Col6,Col7,Col8,Col9,Col10,Company,ContactID,DepositAmt:d," +
				"DepositBal:d,DepositBonus:d,DepositDate:t,DepositMsg1,DepositMsg2,DepositRefer,EmpID,EmpName,ExchRate:d,FOB," +
				"MasterCurrency,MasterNum,PaidAmount:d,ShipMethod,ShipVia,TotalAmount:d,TranTerm,TransBalance:d,TransDate:t,UniReference," +
				"VendorInvNo");
			Add("PurchaseDetail1");
			// UnitSeq is an int, so sorting by it orders 2 before 10, and a value set into it must
			// convert to a whole number. Col1 to Col10, Amount, OrderQty and Price are doubles.
			Add("PurchaseDetailColR", "Amount:d,BatchCode,Col1:d,Col2:d,Col3:d,Col4:d,Col5:d,Col6:d,Col7:d,Col8:d,Col9:d,Col10:d,ItemDesc,ItemID,MasterNum,OrderQty:d,Price:d,UnitSeq:i");
			Add("PurchaseDetailLog", "LotNumber,QtyBalance:d,ReceiveDate:t");
			// CVMaster.Desc contains a dot, so an expression must write it as [CVMaster.Desc].
			// ReceiptDate and AKStockDate are DateTime, and LineAmountR2, OwingAmtR2 and TotalBCR
			// are doubles.
			Add("PurchaseDetailR", "AKModelNo,AKPartNo,AKShelfNo,AKShelfQty:d,AKStockDate:t,AKStockNo,AKTransDocNoDesc,AKTransLocation," +
				"AKTransRemark1,AKTransSCodeTo,CVMaster.Desc,DirectCDBCR2,ItemNumber,LineAmountR2:d,OwingAmtR2:d," +
				"QuantityChange:d,ReceiptDate:t,ReceiptNumber,Ref2,TotalBCR:d");
			Add("PurchaseDetailRep");
			// IsDiscount1Inclusive and Posted are bools, and DocRefDate and TranDate are DateTime.
			// DrCr, CuryMultDiv and DetTaxType have no type letter and are strings.
			Add("PurchaseEx", "Account,AccountID,Amount:d,AuthorizeNo,CFrom,CreditCode,CurrencyID,CuryMultDiv,Description,DetTaxType," +
				"DocRefDate:t,DrCr,InvtID,IsDiscount1Inclusive:b,ItemGroupID,LineRef,Name,Packing,Posted:b,Quantity:d," +
				"QuantityBonus:d,RefundID,TaskID,TaxAmt00:d,TaxIDSales,TranAmt:d,TranDate:t,UnitID,VendID,VendorID," +
				"WTaxAmount:d");
			Add("PurchaseExGL");
			Add("PurchaseLP");
			// createddate, Date, TaxDate and com_trn_date are DateTime, and DiscRate and DiscAmt
			// are doubles. Status, DiscountStr and RefCode are strings.
			Add("PurchaseR", "Amount:d,com_address_1,com_mode,com_name,com_note,com_period,com_total_price:d,com_total_tax:d," +
				"com_trn_date:t,createddate:t,Date:t,DiscAmt:d,DiscountStr,DiscRate:d,DocNbr,DriverId,FreNumber," +
				"InvoiceNbr,LastEditby,PLName,PPName,qty_request:d,RefCode,RefNo,Status,SubTotal:d,TaxAmount:d," +
				"TaxAmt00:d,TaxDate:t,Total:d,total_transport:d,TotalAmount:d,UserCode,VendorId,VendorName");
			Add("PurchaseReq");
			Add("PurchaseReqDetail");
			// InvoiceDate and ReceivedDate are DateTime, and Subtotal, Tax and TotalAmount are
			// doubles. Status, TaxStatus and Term are strings.
			Add("PurchaseView", "CheckBy,CurrencyCode,DepartmentCode,InvoiceDate:t,LocationCode,ProjectCode,ReceivedDate:t,RefNo," +
				"Status,Subtotal:d,Tax:d,TaxCurrency,TaxStatus,Term,TotalAmount:d,UserCode,VendorName");
			// QY_TRNS has no property and is reached by name through Tables, ReportTables or faym.
			Add("QY_TRNS");
			// _____A, _____B, _____D and _____E are column names as written and are strings.
			// Amount, PRICE, QTY and TOTAL_AMT are doubles, and Check is a bool, so an unset Check
			// reads DBNull rather than false.
			Add("RepairDetail", "_____A,_____B,_____D,_____E,_REFTYPE,Amount:d,AutoNum,BalanceField,Check:b,DueDateField,EDIT_COLUMN," +
				"FinishDateField,ITEM_REMARK_SAGA,ITEM_SEQ,ItemCode,LastCostField,Measure,MODEL_NAME,Name,PRICE:d," +
				"PRODUCT_CODE,QTY:d,ReceiveAmtField,ReceiveDateField,RefNoField,Remark,RepairDateField,SampCodeField," +
				"SCustomerCodeField,SOrderDateField,SOrderNoField,TOTAL_AMT:d");
			Add("RepairDetailR");
			// TimeStamp is a DateTime, and DELETED_FLAG and Check are bools. A filter such as
			// DELETED_FLAG = false therefore skips rows whose flag was never set and still holds
			// DBNull.
			Add("RepairInformation", "Check:b,COMMENT_SAGA,CUST_CODE,CustomerCode,DELETED_FLAG:b,Description,Employee,ITEM_NO,MODEL_CODE," +
				"RepairNo,TimeStamp:t");
			// Date and INVOICE_DATE are DateTime and the other declared columns are strings. This
			// table is separate from RepairInformation.
			Add("RepairInformationR", "COMMENT_SAGA,CUST_CODE,CustomerCode,Date:t,Description,Employee,INVOICE_DATE:t,ITEM_NO,MODEL_CODE," +
				"RepairNo");
			// Report and ReportMaster have no property and start bare; they are reached by name
			// through Tables, ReportTables or faym.
			Add("Report");
			Add("ReportMaster");
			// ExcPaperless, Locked and Process are bools. Printed has no type letter and is a
			// string, so a test on it compares text.
			Add("Requisition", "ClosingCode,Courier,Customer,DeliverID,Department,DepartmentID,Dept,DocNo,DocNumber,EmployeeID," +
				"ExcPaperless:b,ID,JobID,Locked:b,Memo,Printed,Process:b,Project,ProjectID,Ref_No,RefNo,Remark," +
				"RequisitionNo,SONo,Status");
			// FromLocation is an int column, so setting a value such as "A1" into it throws, and a
			// sort by it puts 2 before 10. The quantity, price and amount columns are doubles, and
			// Attached and Paperless are bools.
			Add("RequisitionDetail", "Amount:d,Attached:b,Courier,deliveredqty:d,Description,DocNo,DueDate:t,ExpectDate:t,FromLocation:i," +
				"InvStore,ite_Description,JobID,NetWeight,Paperless:b,por_Status,por_TotalPriceHome:d,Price:d," +
				"ProductNum,ProjectID,Qty:d,QtyAvailable:d,QTYOnHand:d,QTYOnR:d,QTYRead:d,Rate:d,ren_Date:t," +
				"ren_RequisitionNumber,RowID,Salesperson,StockCode,StockUnit,szItem_ID,szUnit,Total:d," +
				"TotalAmountIncTax:d,TxnDate:t,UnitNumber,Weight");
			Add("RequisitionDetail1");
			Add("RequisitionDetailR", "acNumber");
			// Process and Printed have no type letter here and are strings, while Locked is a
			// bool. Requisition declares its own Process as a bool, and because the tables are
			// separate, each keeps its own type.
			Add("RequisitionR", "Amount:d,Comment,Component,Courier,Customer,CustomPN,Date:t,DeliverID,DeliveryDate:t,Department," +
				"DepartmentDate:t,Dept,DocNumber,EmployeeID,ID,Job_Closed_Flag,JobDate:t,JobID,Locked:b,PrintDate:t," +
				"Printed,Process,ProdQty:d,ProductNum,ProductNum_Name,Project,ProjectID,Qty:d,RefNo,Remark,ReqDate:t," +
				"RowNum,Status,TotalIncTax:d,UnitNumber,Warehouse");
			// Flags such as Active, Cash, Closed, Hold, Posted, Printed and Shipped are bools, and
			// money, rate and credit figures are doubles. Dates such as InvoiceDate, Due_Date and
			// Tran_Date are DateTime, and the address, footer, header, code and user-field columns
			// are strings.
			Add("Sales", "Acc_Name,Acc_Payable:d,Active:b,ActivityCode,Add1,Add2,Add3,Add4,Address,Address1,Address2,Address3," +
				"Address4,Address5,Address6,Address7,Amount:d,amount_author:d,amount_grand_t:d,amount_limit:d," +
				"AnaLedID2,ap_account,ApplyAmt:d,Area,AreaNo,attention,BackCoverSideColour,Balance:d,BalanceAmt:d," +
				"Bank2,BankChargesAmount:d,BankChargesAmount2:d,BankIChangesID,BankName,BlanketRefNo,branch_code," +
				"BranchNo,Buyer,BuyerID,CartonNbr,Cash:b,Cash_Amount:d,Cash_Id,CashBuyer,CashID,CashMemo,CashPayer," +
				"CashReceiver,CashStock,CashTaker,CheckNow:b,ChequeDate:t,Chequeno,City,Closed:b,CN_Status,CNQtyPlan:d," +
				"Code,Code1,Commercial,Contact,contact_person,Cost:d,cost_estimate_amount:d,cost_from:d,CostCentreID," +
				"CountryKey,CountryKey2,CountryKey3,CreateUID,credit_mth:d,credit_period:d,CreditCardId,Currency0," +
				"Currency0Rate:d,Currency1,Currency2,currency_code,CurrencyId,CurrencyKey,CurrencyName,CurrencyNo," +
				"CurrencyRate:d,customer_code,customer_name,CustomerCode,DebtorNo,DelMan_Id,department_id,DepartmentKey," +
				"DepositAmount:d,DestinationNo,dim1_code,dim2_code,dim3_code,dim4_code,dim5_code,disc_percent_amt:d," +
				"Discount:d,discount_method:d,discount_rate:d,DiscountAccount_Id,DiscountApplied:d," +
				"Doc_SalesOrderNumber,DocAmt:d,DocNo,DocNoCom,DocumentNo,DONo,DOQuantity:d,Driver_Id,DriverMobile," +
				"Due_Date:t,email,email_address,Employee_ID,Enable:b,estimate_duration,exchange_rate:d,ExchangeRate:d," +
				"ExcRate:d,ExportDate:t,ExRate:d,ext_id,FactorId,Fax,fax_no,FOB,Footer1,Footer2,Footer3,Footer4," +
				"Footer5,FreightAmount:d,FreightType_Id,FreightUOM,FrontSideColour,GrossAmt:d,HeaderCode1,HeaderCode3," +
				"HeaderCode4,HeaderCode5,HeaderValue2,HeaderValue3,HeaderValue5,HeaderValue6,HeaderValue8,Hold:b,Id," +
				"inclusive_tax,InclusiveTax:b,InvAddress1,InvAddress2,InvAddress3,InvAddress4,InvCity,InvCountry,InvFax1," +
				"InvoiceAmount:d,InvoiceDate:t,InvoiceNbr,InvPhone1,InvPostalCode,InvState,Is_TaxInclusive:b,Is_ThermalPrint:b,J," +
				"LoadType,Location_Id,LocationID,LocationTo_Id,LotNbr,mailing_address,mailing_city,mailing_country," +
				"mailing_postal,mailing_state,ManualRemark,ManualRemark2,max_credit:d,Mobile,Narration,Net,NetAmount:d," +
				"NetAmount_NoTax:d,No,Note,NoussrRefNbr,o,OldInvNo2,Open_Sales_RTCS,OrderNumber,OthCharge,Paid_Amt:d," +
				"PanelColor,Payed:b,payment_method,payment_rule,PaymentAmount:d,PaymentAmount2:d,PaymentType," +
				"PaymentType2,PayNote,PayType,PersonInCharge,Phone3,phone_no,phone_no2,PointId,PostCode,Posted:b," +
				"price_class_id,Printed:b,PrintStatus,PRNbrLink1,project_id,project_no,q,Ref,ref_1,ref_2," +
				"reference_doc_date:t,reference_doc_no,ReferenceNbr,RegNo1,RegNo2,Remark,RemarkAddAmount:d," +
				"RemarkNoteKey,ResponsiblePerson,Revenue,RoadName,sale_id,salesarea_id,SalesBuyerReferenceNo," +
				"SalesCode1,SalesCode2,SalesCode3,SalesCode6,SalesCodeFive,SalesCodeOne,SalesComment,SalesCreditTerm:d," +
				"SalesCurrency,SalesCustomerAuth,SalesCustomerCode,SalesCustomerName,SalesCustomerNo,SalesD," +
				"SalesDateIssue:t,SalesDistrictCode,SalesDivision,SalesEmp,SalesExtraInfo1,SalesExtraInfo2," +
				"SalesExtraInfo3,SalesExtraInfo4,SalesExtraInfo5,SalesGrade,SalesKey,SalesNo,SalesNumber," +
				"SalesOrdTypeId,SalesPersonVoucher,salesrep_id,SalesSupplierCode,SalesTax:b,SalesTransporterCode," +
				"SalesUseRate:d,SaleTypeID,SDiscPercent:d,Seller,ShipAmt:d,ShipCost:d,ShipID,ShipNo,Shipped:b," +
				"ShippingAgent,ShipVia,ShortName,SignBoardSideColour,SignBoardTopColour,SiteId,SONumber,SpecialColour," +
				"SpecialPrint_Id,sub_id,SubTotal:d,Summary1,Summary2,SummaryAmt1:d,SummaryAmt2:d,Tax:d,Tax1," +
				"Tax_Amount:d,TaxAmount:d,TaxApply,TaxCode,TaxEnable:b,TaxID2,TaxID3,TaxID4,taxinc,taxinc_id," +
				"TaxInclusive:b,TaxNumber,TaxPrice:d,TaxSum:d,TaxType,TCS,telephone,TermID,TermOfPayment,Terms," +
				"Total:d,Total_Amount:d,Total_Cost:d,Total_Quantity:d,TotalTransAmt:d,Totalwithtax:d,Tran_Date:t,Tran_id," +
				"Tran_Total:d,TranDesc,TransTax,TransType,TxRec1,UnitPrice:d,user_code,UserField_1,UserField_2,UserField_3," +
				"UserField_4,UserField_5,UserField_6,UserField_7,UserField_8,UserFlg2,UserFlg6,UserName,value:d," +
				"VehicleNo,w,WHTRefNbr");
			// Sales1 is separate from Sales and has its own SalesDate, SalesTotal and SUnitPrice,
			// none of which Sales declares.
			Add("Sales1", "BalanceAmount:d,DeliveryDate:t,ExchangeRate:d,InvAddress1,NameC,SalesCode1,SalesCustomerCode," +
				"SalesCustomerName,SalesDate:t,SalesNo,SalesNumber,SalesTotal:d,SerialKey,SUnitPrice:d,TxRefNo");
			// Quantities, prices, costs, discounts and tax figures are doubles.
			// SalesDetailUnitFactor, SalesDetailUnitFactorTaxed, SUnitRatio, NetNoTax and
			// ST_LINE_DISC_VALUE have no type letter and are strings.
			Add("SalesDetail", "AccName,AccNo,Account_Id,ACNo,Amount:d,AmountNoTax:d,amTax:d,amTaxRate:d,BalSQuantity:d,BasePrice:d," +
				"BaseQty:d,BaseUOM:d,BatchNo,BlanketRefNo,CASHDCNTAMNT:d,CNLot,CNQtyFree:d,CNQtyPlan:d,Code1,Code2," +
				"COGSCurrencyKey,COGSUnitPrice:d,Cost:d,Cost1:d,CostCentreID,CostCtrId,CreditCardId,DCNoteID," +
				"DeliverDate:t,DeliveryDate:t,DeptNo,Description,DetailRemark,dexpirydate:t,DisA,Disc_Amt:d," +
				"disc_percent_amt:d,DiscAmt:d,Discount:d,DiscountPercent:d,DisP,DNCN,DOCode,DOQuantity:d,expiry_date:t," +
				"ExRate:d,ExtendedPrice:d,ExtraDescription,FIELD_B,formno,Free,FreeQty:d,GRDate:t,GRInventoryKey," +
				"GRQuantity:d,IC_NET_AMOUNT:d,IC_SIZE,iLineItemOrder,IM_DESC,Index,InvAmt:d,InventoryAna1," +
				"InventoryAna2,InventoryAna3,InventoryId,InventoryKey,InventorysPrice:d,Item_Id,Item_Name,ItemCode," +
				"ItemID,ItemNo,ItemTaxableAmount:d,ItemTaxAmount:d,ItemTotal:d,ItemTotalFC:d,ItemType,LocateNo," +
				"LocationID,Memo,ModifiedDate:t,ndiscount:d,NetAmount:d,NetAmt:d,NetNoTax,NetTotal:d,nLineDiscount:d," +
				"nQuantity:d,nSalesPrice:d,OrderNo,OrderNumber,OrgUnitPrice:d,Parent,Price:d,Price_Id,PriceBase:d," +
				"Product,ProductCode,ProductID,ProjectNo,ProTime,PurchaseID,Qty:d,QtyBase:d,Quantity:d,QUANTITY_:d," +
				"ReasonId,Receipt,RefNo,Remainder1,Remark,SalesDetailAmount:d,SalesDetailItemCode,SalesDetailItemName," +
				"SalesDetailLocationCode,SalesDetailPack,SalesDetailQuantity:d,SalesDetailRecord1,SalesDetailSRnumber," +
				"SalesDetailTaxRateF:d,SalesDetailUnitCost:d,SalesDetailUnitFactor,SalesDetailUnitFactorTaxed," +
				"SalesDetailUnitMargin,SalesDetailUnitPrice:d,SalesDetailUnitQuantity:d,SalesDetailUnitRate:d," +
				"SalesDetailUOMcode,SalesDetailWithTax,SalesDetailYear,SDiscPercent:d,SeqNo,Serial,serial_no,SerialKey," +
				"SerialNo,SiteId,Sort,ST_LINE_DISC_VALUE,StatusID,StockCode,StockID,SubTotal:d,SubTotal1:d," +
				"SUnitPrice:d,SUnitRatio,Symbol,szreference,Tax_Id,TAXAMNT:d,TaxAmount:d,TaxAmount1:d,TaxAmt:d,TaxCode," +
				"TaxGroupID,TaxGroupKey,TaxID3,TaxInvAmt:d,TaxTotal:d,TaxTxnId,TaxType,ToItem_Id,Total:d,TotalAmount:d," +
				"TOTALAMOUNT_:d,TotalBac:d,TotalCost:d,Totalwithtax:d,TranDesc,TtlLineCost:d,TxRec1,U:d,Unit,Unit_Id," +
				"UnitCost:d,UnitId,UnitOfMeasure,UnitPrice:d,UOM,V,value:d,WarehouseID,WarehouseNo");
			// SalesDetail1 is separate from SalesDetail. CreditYN and BaseUOM are doubles,
			// SettleYN is a string, and CNDate and SalesDetailSRdate are DateTime.
			Add("SalesDetail1", "Amount:d,AmountNoTax:d,AmtCollect:d,Balance:d,BalanceAmount:d,Barcode,BaseUOM:d,ButtonCollect,BuyerID," +
				"CNCollect,CNDate:t,CNNo,CreditYN:d,Customer,DeliveryDate:t,Description,DescriptionCode,DetailRemark," +
				"GroupCode,ItemCode,ModifiedDate:t,Name,PCSCollect,ProductCode,ProductID,Quantity:d,QuantityBalance:d," +
				"Reason,Remark,ReorderQTY:d,SalesCustomerName,SalesDetailAmount:d,SalesDetailItemCode," +
				"SalesDetailItemGroupName,SalesDetailPack,SalesDetailQuantity:d,SalesDetailSRdate:t," +
				"SalesDetailSRnumber,SalesDetailUnitFactor,SalesDetailUnitQuantity:d,SalesDetailYear,SalesmanID," +
				"SalesNo,SettledAmount:d,SettleYN,Size,SourceDocNo,StatusID,StyleCode,StyleDescription,SubCode," +
				"SUnitPrice:d,SUnitRatio,TaxID4,TaxTotal:d,TermID,TotalAmount:d,UnitA,UnitCost:d,UnitP,WarehouseID");
			// SalesDetailLogR and SalesDetailR start bare and take their columns from their Load.
			Add("SalesDetailLogR");
			Add("SalesDetailR");
			Add("SalesPack");
			Add("SalesPackDetail", "Description,DiscP:d,Price:d,Quantity:d");
			// FreeRate1 to FreeRate5, Cost and Price are doubles, while FreeAcc1 to FreeAcc5,
			// AccID, VatAccID and SPackID are strings.
			Add("SalesPackHead", "AccID,Cost:d,FreeAcc1,FreeAcc2,FreeAcc3,FreeAcc4,FreeAcc5,FreeRate1:d,FreeRate2:d,FreeRate3:d," +
				"FreeRate4:d,FreeRate5:d,Price:d,SPackID,SPackName,Type,VatAccID");
			// The ive_ amounts and ive_exchangerate are doubles, and ive_date, ModifiedDate and
			// TransDate are DateTime. Deposit and Outstanding have no type letter and are strings.
			Add("SalesR", "BranchId,CN_Status,Company,CuryTotalAmt:d,CuryTotalCost:d,CuryTotalQty:d,Customer,Deposit,DocNo,Id," +
				"ive_AccName,ive_AccType,ive_amount:d,ive_currency,ive_customer_name,ive_date:t,ive_exchangerate:d," +
				"ive_inbillno,ive_localgrossamount:d,ive_localnetamount:d,ive_narration,ModifiedDate:t,Outstanding," +
				"ReferenceNbr,RefNbrSalesOrder,SiteId,TaxAmount:d,TaxRate:d,TaxType,TransDate:t,wharemousername");
			Add("SalesRecord");
			Add("SalesRecordDetail");
			// Many totals are doubles, including TotalPage, TotalAmountInWords and TotalInWord,
			// while Page, PAGEN, sPage and sPageText are strings. DocDate, DueDate, sDocDate,
			// staDate and sTaxDate are DateTime.
			Add("SOReport", "_SRTL,acAccount,acBillno,acCost3:d,acCurrency,acDocDate:t,acRemark,acWarehouse,acWarehousecvSource," +
				"ADDRESS,ADDRESS1,Address2,Address3,Address4,AllocatedAmt:d,Amount:d,AmountNet:d,AmountNet2:d," +
				"AmountNet3:d,AmtBeforeTax:d,APAMNT,ATTENT,AttentionName,BilledAddr,BilledTo,BilledToCode," +
				"BilledZipCode,BusinessRegNo,ChequeNo,CITY,CN,Commission,CompanyID,CompanyK,CompanyName,COUNTRY," +
				"CREDITLIMITAMOUNT:d,cShip1,cShip2,cShipBusPhone,cShipCity,cshipcontact,cShipFax,cshipname,cShipState," +
				"cShipZip,CurrencyCode,CurrencyID,CUSTNAME,CUSTNMBR,CustomerCode,CustomerKey,CustomerName," +
				"CustomerSalesRepCode,CustomerStatus,DBTxtCaption3,DBTxtCaption4,DBTxtRemark,DEBTOR_ADDRESS_1," +
				"DEBTOR_ADDRESS_2,DEBTOR_ADDRESS_3,DEBTOR_ADDRESS_4,DEBTOR_SHIP_ADDR1,DEBTOR_SHIP_ADDR2,Discount:d," +
				"DocDate:t,DOCDSC2A:d,DOCDSCAMNT,DocKey,DueDate:t,EMAIL,FAX,Fax1,Fax2,FNetLocalAmt:d,HandPhone," +
				"Hyp_Link,InvoiceNo,LABatch,Level2,Level3,LineAmtSum:d,LocationKey,memoCurrencyRate:d,memoDocText," +
				"MonyTax,NAME,NetAdjAmt:d,NetLocalAmt:d,NetLocalAmt1:d,No,OurPoNo,Page,PAGEN,ParentAccountRef," +
				"PaymentTerm,PHONE1,PriceLevel,PrintOption,pTotalAmount:d,rDiscTotal:d,Remark1,Remark3,rGrand,Rounding," +
				"rRound:d,rTaxAmt:d,SA_ADD1,SA_ADD2,SA_ADD3,SA_COUNTRY,SA_POSTCODE,SalesCompanyK,SalesLocationK," +
				"SALSTERR,sCustCode,sDisc1,sDisTerm,sDocDate:t,sDocNo,sDocRemark,sDocTime,sInternal,sNotify,sPage," +
				"sPage1,sPageText,sProjNo,SPRSNDSC,sRef,sRefBy,sRemark,SrvNumber,sShipAddr1,sShipAddr12,sShipAddr13," +
				"sShipAddr2,sShipAddr3,sShipAttn,sShipCode,sShipName,sShipRemark,sSONo,staCurrency,staDate:t," +
				"staLocalInvM,staName,staNo,staPayTermD,staPFax,staPTel,STATE,sTaxDate:t,sTaxNo,sTermCode," +
				"stsRateStore:d,SubTotal:d,sUserID,TaxableAmt:d,TaxableLocalAmt:d,TAXAMNT:d,TaxAmount:d,TaxAmtTotal:d," +
				"TaxFileNo,TaxID,TEL2,Tel3,Terms,TOTAL1:d,TOTAL2:d,Total_Tax_Amt:d,TotalAll:d,TotalAmount:d," +
				"TotalAmountInWords:d,TotalHomeAmount:d,TotalInWord:d,TotalPage:d,TotalQty:d,TotalQuantity:d,TotalSN:d," +
				"TotalStockBalQty:d,TotalUnUsedCommison:d,TtlDiscAmt:d,TtlExclusiveTax,TtlInclusiveTax,TtlQty:d," +
				"TtlQty_Series:d,UserName,YourRef,zAmount:d,zGrossAmount:d,ZIP");
			// COUNT is a string column, so sorting StockCount by it orders "10" before "9".
			// Convert it first to compare counts as numbers.
			Add("StockCount", "CODE,COUNT,NAME");
			// TaxDataR is separate from TaxData in dsAccount. AmountB, DiscRate, QuantityChangeR2,
			// SalesDetailAmount, TaxAmount and TODALineAmount are doubles, and ReceiptDate,
			// SalesDetailSRdate and TaxDate are DateTime.
			Add("TaxDataR", "AmountB:d,Desc,Description,DirectCDBCR2,DiscRate:d,LastEditby,PurchaseNumber,QuantityChangeR2:d," +
				"ReceiptDate:t,ReceiptNumber2,Ref2,SalesCustomerName,SalesDetailAmount:d,SalesDetailItemCode," +
				"SalesDetailItemName,SalesDetailSRdate:t,SalesDetailSRnumber,SalesEnteredBy,TaxAmount:d,TaxDate:t," +
				"TaxType,TODALineAmount:d,UserName");
			// temp has no property and TotalTable has one; both start bare.
			Add("temp");
			Add("TotalTable");
		}
		/// <summary>
		/// Each property looks up its table by name on every call, so it returns whatever table
		/// holds that name at that moment. For a name missing from Tables the indexer returns null,
		/// so a renamed Add leaves the property returning null.
		/// </summary>
		public DataTable Archive => Tables["Archive"];
		public DataTable ChartTable => Tables["ChartTable"];
		public DataTable Commission => Tables["Commission"];
		public DataTable CommissionScheme => Tables["CommissionScheme"];
		public DataTable fauv => Tables["fauv"];
		public DataTable faux => Tables["faux"];
		public DataTable fauy => Tables["fauy"];
		public DataTable fava => Tables["fava"];
		public DataTable favb => Tables["favb"];
		public DataTable favc => Tables["favc"];
		public DataTable favi => Tables["favi"];
		public DataTable favo => Tables["favo"];
		public DataTable favp => Tables["favp"];
		public DataTable favs => Tables["favs"];
		public DataTable favw => Tables["favw"];
		public DataTable favx => Tables["favx"];
		public DataTable favy => Tables["favy"];
		public DataTable favz => Tables["favz"];
		public DataTable fawa => Tables["fawa"];
		public DataTable fawb => Tables["fawb"];
		public DataTable fawc => Tables["fawc"];
		public DataTable fawh => Tables["fawh"];
		public DataTable fawn => Tables["fawn"];
		public DataTable fawp => Tables["fawp"];
		public DataTable faxb => Tables["faxb"];
		public DataTable faxd => Tables["faxd"];
		public DataTable faxg => Tables["faxg"];
		public DataTable FGDetailR => Tables["FGDetailR"];
		public DataTable FinishedGoods => Tables["FinishedGoods"];
		public DataTable Import => Tables["Import"];
		/// <summary>
		/// This cast succeeds because the constructor adds Inventory as an InventoryDataTable. It
		/// throws InvalidCastException if a table of another type replaces it under that name.
		/// </summary>
		public InventoryDataTable Inventory => (InventoryDataTable)Tables["Inventory"];
		public DataTable InventoryAdjLog => Tables["InventoryAdjLog"];
		public DataTable InventoryBarcode => Tables["InventoryBarcode"];
		public DataTable InventoryBudget => Tables["InventoryBudget"];
		public DataTable InventoryCom => Tables["InventoryCom"];
		/// <summary>
		/// This cast, like those for InventoryLocationR, InventoryR and InventorySerial1, relies on
		/// the constructor making these tables with new TypedTable().
		/// </summary>
		public TypedTable InventoryCS => (TypedTable)Tables["InventoryCS"];
		public DataTable InventoryDetail => Tables["InventoryDetail"];
		public DataTable InventoryFG => Tables["InventoryFG"];
		public DataTable InventoryFGDetail => Tables["InventoryFGDetail"];
		public DataTable InventoryKit => Tables["InventoryKit"];
		public DataTable InventoryKitDis => Tables["InventoryKitDis"];
		public DataTable InventoryKitLog => Tables["InventoryKitLog"];
		public DataTable InventoryLocation => Tables["InventoryLocation"];
		public TypedTable InventoryLocationR => (TypedTable)Tables["InventoryLocationR"];
		public DataTable InventoryLotnumber => Tables["InventoryLotnumber"];
		public DataTable InventoryManyUnits => Tables["InventoryManyUnits"];
		public DataTable InventoryManyUnits1 => Tables["InventoryManyUnits1"];
		public DataTable InventoryPriceLevel => Tables["InventoryPriceLevel"];
		public DataTable InventoryPriceAdj => Tables["InventoryPriceAdj"];
		public DataTable InventoryPriceAdj1 => Tables["InventoryPriceAdj1"];
		public TypedTable InventoryR => (TypedTable)Tables["InventoryR"];
		public DataTable InventorySerial => Tables["InventorySerial"];
		public TypedTable InventorySerial1 => (TypedTable)Tables["InventorySerial1"];
		public DataTable InventorySerial2 => Tables["InventorySerial2"];
		public DataTable InventorySerialQ => Tables["InventorySerialQ"];
		public DataTable InventorySerialQ1 => Tables["InventorySerialQ1"];
		public DataTable InventorySerialQDetail => Tables["InventorySerialQDetail"];
		public DataTable InventoryDistinct => Tables["InventoryDistinct"];
		public DataTable InventoryTable => Tables["InventoryTable"];
		public DataTable InventoryTR => Tables["InventoryTR"];
		public DataTable InventoryTRDetail => Tables["InventoryTRDetail"];
		public DataTable InventoryUnit => Tables["InventoryUnit"];
		public DataTable ItemCodeTable => Tables["ItemCodeTable"];
		public DataTable ItemSet => Tables["ItemSet"];
		public DataTable ItemTable => Tables["ItemTable"];
		public DataTable LastPrice => Tables["LastPrice"];
		public DataTable Ledger => Tables["Ledger"];
		public DataTable MstTmpPlan => Tables["MstTmpPlan"];
		public DataTable OrderHistory => Tables["OrderHistory"];
		public DataTable POLastPrice => Tables["POLastPrice"];
		public DataTable POReport => Tables["POReport"];
		public DataTable Products => Tables["Products"];
		public DataTable ProductTable => Tables["ProductTable"];
		public DataTable Purchase => Tables["Purchase"];
		public DataTable PurchaseDetail => Tables["PurchaseDetail"];
		public DataTable PurchaseColR => Tables["PurchaseColR"];
		public DataTable PurchaseDetail1 => Tables["PurchaseDetail1"];
		public DataTable PurchaseDetailColR => Tables["PurchaseDetailColR"];
		public DataTable PurchaseDetailLog => Tables["PurchaseDetailLog"];
		public DataTable PurchaseDetailR => Tables["PurchaseDetailR"];
		public DataTable PurchaseDetailRep => Tables["PurchaseDetailRep"];
		public DataTable PurchaseEx => Tables["PurchaseEx"];
		public DataTable PurchaseExGL => Tables["PurchaseExGL"];
		public DataTable PurchaseLP => Tables["PurchaseLP"];
		public DataTable PurchaseR => Tables["PurchaseR"];
		public DataTable PurchaseReq => Tables["PurchaseReq"];
		public DataTable PurchaseReqDetail => Tables["PurchaseReqDetail"];
		public DataTable PurchaseView => Tables["PurchaseView"];
		public DataTable RepairDetail => Tables["RepairDetail"];
		public DataTable RepairDetailR => Tables["RepairDetailR"];
		public DataTable RepairInformation => Tables["RepairInformation"];
		public DataTable RepairInformationR => Tables["RepairInformationR"];
		public DataTable Requisition => Tables["Requisition"];
		public DataTable RequisitionDetail => Tables["RequisitionDetail"];
		public DataTable RequisitionDetail1 => Tables["RequisitionDetail1"];
		public DataTable RequisitionDetailR => Tables["RequisitionDetailR"];
		public DataTable RequisitionR => Tables["RequisitionR"];
		public DataTable Sales => Tables["Sales"];
		public DataTable Sales1 => Tables["Sales1"];
		public DataTable SalesDetail => Tables["SalesDetail"];
		public DataTable SalesDetail1 => Tables["SalesDetail1"];
		public DataTable SalesDetailLogR => Tables["SalesDetailLogR"];
		public DataTable SalesDetailR => Tables["SalesDetailR"];
		public DataTable SalesPack => Tables["SalesPack"];
		public DataTable SalesPackDetail => Tables["SalesPackDetail"];
		public DataTable SalesPackHead => Tables["SalesPackHead"];
		public DataTable SalesR => Tables["SalesR"];
		public DataTable SalesRecord => Tables["SalesRecord"];
		public DataTable SalesRecordDetail => Tables["SalesRecordDetail"];
		public DataTable SOReport => Tables["SOReport"];
		public DataTable StockCount => Tables["StockCount"];
		public DataTable TaxDataR => Tables["TaxDataR"];
		public DataTable TotalTable => Tables["TotalTable"];
		// Other names that callers give to Tables.
		public DataTableCollection ReportTables => Tables;
		/// <summary>
		/// faym and ReportTables return the Tables collection itself, not a copy, so adding or
		/// removing a table through either changes this data set.
		/// </summary>
		public DataTableCollection faym => Tables;
		/// <summary>
		/// InventoryDataTable adds nothing to TypedTable except a distinct type for the Inventory
		/// table. Because it is nested, code outside this class names it
		/// dsInventory.InventoryDataTable.
		/// </summary>
		public class InventoryDataTable : TypedTable { }
	}
}
