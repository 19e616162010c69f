// Typed DataSet dsInventory, written from its callers (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsInventory : TypedDataSet
	{
		public dsInventory() : base("dsInventory")
		{
			Add("Archive");
			Add("ChartTable");
			Add("Commission", "ScanCode");
			Add("CommissionScheme", "Checked:b,FirstMoney:d,FirstMoney1:d,FirstMoney2:d,FirstMoney3:d,FirstMoney4:d,FirstMoney5:d," +
				"FirstMoney6:d,FirstMoney7:d,FirstMoney8:d,FirstMoney9:d,FirstRate:d,FirstRate1:d,FirstRate2:d," +
				"FirstRate3:d,FirstRate4:d,FirstRate5:d,FirstRate6:d,FirstRate7:d,FirstRate8:d,FirstRate9:d,Fixed:b," +
				"ItemCode,PurchaseUnitCom:d,SalesUnitCom:d,UseLimit:b");
			Add("DataTable1");
			Add("dtInventory");
			Add("faux");
			Add("fauy");
			Add("fava");
			Add("favb");
			Add("favi");
			Add("favo");
			Add("favp");
			Add("favw");
			Add("favx");
			Add("favy");
			Add("favz");
			Add("fawa");
			Add("fawb");
			Add("fawc");
			Add("fawh");
			Add("faxb");
			Add("faxd");
			Add("faxg");
			Add("FinishedGoods", "AccountID,Credit:d,Debit:d,Description,InventoryFGDetailID,LocationID");
			Add("Import");
			Add(new InventoryDataTable(), "Inventory", "AdjAccCode,AdjNo,Amount:d,AssetValue,BARCODE,baseunit_rate:d,brand,C_MONEY:d,C_NO,Card_Typ," +
				"ChargeRate:d,Class,CLASS_CODE,CoAccCode,Code,Color,ConsumedAmt:d,ConvertFactor:d,cost_method:d," +
				"costPrice:d,CurrencyID,CurrID,CurrRate:d,D_ORDINARY,Department,Descr,Description,DESCRP,engDesc," +
				"ExtraInfo,F_COST:d,GLItemNumber,ID,IM_PRICE:d,inKitValue:d,InventoryCode,InventoryID,InventoryKey," +
				"InvoiceType,InvStore,InvtID,isKit:b,it_name,it_name2,item_code,ITEM_DESC,Item_Id,ITEM_NO,ItemCode," +
				"ItemDesc,ItemID,ITEMNO,ItemNumber,LngID,Name,Number,origin,ParItemNo,parKitValue:d,PmtTrmLngID,prodid," +
				"ProductCode,ProductCostMethod:d,ProductNum,Quantity:d,QuantityEqual:d,QUANTITYF:d,QuantityInKit:d," +
				"RefInvoiceType,RowID,sales_cost:d,Sequence,SeriesUOM,Size,sLineDesc,SO_UN_UOM_id_exc,SO_UN_UOM_id_inc," +
				"SO_Unitary_Ratio,SO_UOM_id,sSalesCode,staff_sales_price:d,stock_Doc_No,Stock_id,StockCode,StockUOMID," +
				"str_COSTMETHOD,Symbol,szCustomerJob,szItem_ID,TaxableExRate:d,TaxAdjusted,TransactionID,TrnNo," +
				"UnifyUnit1,UnifyUnit2,unit_code,Unit_Of_Measurement,UnitCode,UnitOfMeasure,UOFM,UOM,ward_id,ward_name," +
				"Warehouse,WH_UNIT");
			Add("inventory_tr", "doc_number");
			Add("InventoryAdjLog", "AmountAdj:d,LogDate:t,Name,Number,QtyAdj:d,Type,UserName");
			Add("InventoryBarcode", "ALT_CODE,BARCODE_QTY,INV_CODE,PART_NUM");
			Add("InventoryBudget", "Apr,Aug,CoAccCode,Dec,description,engDesc,Feb,function_code1,function_code2,Jul,Jun,kind1,kind2,Mar," +
				"May,Nov,Oct,Sep,stock_id,year");
			Add("InventoryCom", "ExtraInfo,Item_id,OptTax,PurchaseUnitCom:d,SalesUnitCom:d,UnitCom,uuid:i");
			Add("InventoryCS", "_aiden,_saleiden,Amount:d,Category,ComponentKey,ContractID,cost:d,Courier,CSCode1,CSCode2,deleted_at," +
				"Description,doc_line_no,doc_number,DocNumber,DOCode,fQuantity_Requested:d,FromBin,ID," +
				"InventoryCSAttributeCode,InventoryCSlocationCode,InventoryKey,Item,item_code,itemamount:d,ItemCode," +
				"ITEMID_,ItemNo,ItemNumber2,JobID,LineAmountR2:d,location,location_code,location_id,LocationCodeOut," +
				"LocationID,MoveCode,Non,ORD_QTY:d,OwnerAccountID,OwnerCS,Price:d,prod_code,prodid,product_id," +
				"PROPERTY_,Qty:d,QTYOnR:d,Quantity:d,QUANTITY_:d,Rate:d,rowid,sales_invoice_detail_id," +
				"SalesDetailQuantity:d,SalesDetailUnitFactorR,SerialNumber,StockID,SubCategory,SUnitRatio,Symbol," +
				"szDepartment_ID,szItem_ID,szlocreference,szUnit,szWarehouse_ID,TaxGroup,ToBin,UDF_TaxClass,Unit," +
				"unit_cost:d,unit_measr,uom_code,UPPER,warecode,Warehouse");
			Add("InventoryDetail", "CatalogID,PackageUnitName,RowID");
			Add("InventoryFG", "CustomerID,DocDate:t,InventoryFGDate:t,InventoryFGDetailID,LocationID,PurchaseOrderID,WarehouseID");
			Add("InventoryFGDetail", "Description,ExpiryDate:t,InventoryID,LocationID,Memo,ProductDescription,Quantity:d,SerialNo,UOM");
			Add("InventoryKit", "CurrID,EstValue:d,GLItemNumber,KitItemID,ParItemNo,Qty:d,qtyInStock:d,Quantity:d,RefNo,Total:d," +
				"totalCost:d,TrnSatus,unit,unrealizedQty:d");
			Add("InventoryKitDis", "LngID,Name,Qty:d,RefNo");
			Add("InventoryKitLog", "CboItemCode.Name,CurrID,deleted:b,EstValue:d,GLItemNumber,invoiceNumber,IsKit:b,ItemCode,ITEMNO," +
				"KitValue:d,LngID,Qty:d,qtyInStock:d,UnitPrice:d,username");
			Add("InventoryLocation");
			Add(new TypedTable(), "InventoryLocationR");
			Add("InventoryLotnumber", "bClosed:b,dDueDate:t,scItem,szName");
			Add("InventoryManyUnits");
			Add("InventoryPart", "ITEMID_");
			Add("InventoryPriceAdj", "AdjustedUnitCost:d,CompanyID,CurrencyID,InventoryControl,InventoryLocationID,InventoryQuantity:d," +
				"ItemAdjustmentID,NewAverageUnitCost:d,NewQuantity:d,NewUnitCost:d,SalesTypeID,UnitCost:d");
			Add("InventoryPriceAdj1", "AdjustedUnitCost:d,CompanyID,EffectivePeriodFrom:t,InventoryItemID,InventoryLocationID," +
				"NewAverageUnitCost:d,NewUnitCost:d,SalesTypeID");
			Add("InventoryPrint");
			Add(new TypedTable(), "InventoryR", "Amount:d,AmountPerQty:d,CategoryCode,CostCode,CostID,Desc,Description,DetailRemark,DirectCD,FreightRD," +
				"GrossP,ID,InventoryKey,ItemCode,ItemNo,ItemNumber,ItemNumber2,LineAmountR2:d,Location,LocationCode," +
				"LocationID,Name,NameC,NetAmt:d,NetP,nQTY:d,NumbR2,Order,Order1,Position,ProductCode,ProjectID," +
				"Quantity:d,SalesCurrency,SalesCurrentStatusName,SalesCustomerName,SalesDate:t,SalesNumber," +
				"SalesStatusName,SalesTax,SalesTotal:d,SalesTotalInvoice:d,SalesTotalR:d,SalesVolume,scItem,scLocation," +
				"StockCode,SUnitPrice:d,SUnitRatio,Symbol,szName,TaxGroupKey,TaxGroupKey2,TaxGroupKey3,Total:d," +
				"TotalAmount:d,UnitCost:d,UOMCode,UserName,Warehouse,WarehouseID");
			Add("InventorySerial", "@Whs,__ISVALID:b,AllowModify,Attached:b,AvgPrice:d,bClosed:b,Check:b,Checked:b,CheckTimes,ClearDate:t," +
				"Cost:d,Courier,dDueDate:t,deliveredqty:d,DelNumberQty:d,Description,DocKey,DocRef,DueDate:t," +
				"ExpectDate:t,Expiry,ExpiryDate:t,FromLocation,Inventory_Code,InventoryKey,InventorySerialNumber," +
				"IsCheck:b,Item,ItemCode,ItemNumber,JobID,Loc,LocationID,Lot_No,Memo,Modified_TS,Note,NumberOfSPPrints," +
				"NumbR2,OItemName,OName,Order,OrderNo,Print:b,ProductNum,ProTime,QCState,Qty:d,QualityReason," +
				"Quantity:d,Reconcile,Reference,Released:b,Remark,Remarks,SalesDetailItemCode,SalesDetailSRnumber," +
				"SalesQty:d,scItem,scLocation,Selected:b,Selection,Serial,Serial_No,SerialCode,SerialKey,SerialLotNo," +
				"SerialNo,SerialNumber,Sn_Key,SoldDate:t,StockCode,Subtotal:d,Supplier,SWhsCode,szName,ToLocation," +
				"TxnDate:t,UDF_C,UnitNumber,UOM,Updated:t,Warehouse,WarehouseID,Warranty");
			Add(new TypedTable(), "InventorySerial1", "@Whs,AvgPrice:d,ClearDate:t,Description,DocKey,InventorySerialNumber,ItemCode,Loc,Lot_No,Qty:d," +
				"Remarks,Serial,SerialKey,SerialLotNo,SerialNo,SerialNumber,Sn_Key,SWhsCode,Symbol,UOM,Updated:t");
			Add("InventorySerial2", "FromLocation,Item,OrderNo,Serial,Supplier,ToLocation,TxnDate:t");
			Add("InventorySerialQ", "Balance:d,Quantity:d,scItem,scLocation,SerialNo,szName,Warehouse");
			Add("InventorySerialQ1", "FromLocation,Item,OrderNo,ProductNum,QtyAvailable:d,Reference,SerialNo");
			Add("InventorySerialQDetail", "Balance:d,BalQty:d,FromLocation,InventoryQty:d,IsCheck:b,Item,Modify,OrderNo,ProductNum,Qty:d," +
				"QtyAvailable:d,Quantity:d,Reference,Selected:b,SerialCode,SerialNo,StockCode,SysTimeStamp,ToLocation," +
				"Warehouse");
			Add("InventoryTable");
			Add("InventoryTR");
			Add("InventoryTRDetail", "doc_number,EXPIRY_DATE:t,F_AMOUNT:d,F_QUANTITY:d,F_RATE:d,ITEM_NO,LOT_NO,ORD_QTY:d,POS_TYPE," +
				"TRANS_STATUS,WH_UNIT");
			Add("InventoryUnit", "Code,InventoryUnitCode");
			Add("ItemCodeTable");
			Add("ItemSet", "item_code,LngID,misc_code");
			Add("ItemTable");
			Add("LastPrice", "InventoryID,InventoryUnitPrice:d,ItemNo,PriceInclusive:d,PriceListKey");
			Add("Ledger");
			Add("mst_item", "item_code");
			Add("MstTmpPlan");
			Add("OrderHistory", "Amount:d,Buyer,COGSCurrencyKey,COGSUnitPrice:d,CurrencyKey,Doc_Document,Document,ExRate:d," +
				"ForeignAmount:d,Free,GRDate:t,GRInventoryKey,InventoryKey,LocationKey,LocationKey1,Name,OperationCode," +
				"OrderDate:t,Quantity:d,TaxAmount:d,TaxPolicyKey,TransactionKey,UnitPrice:d");
			Add("POLastPrice");
			Add("POReport", "cShip1,cShip2,cShipBusPhone,cShipCity,cshipcontact,cShipFax,cshipname,cShipState,cShipZip," +
				"CTotalAmount:d,cus_chn,cus_no,date:t,Email,emp_no,ggs_name,isnumber,LABatch,Level2,Level3,memo_no," +
				"npTaxAmt:d,otax_risk_amt:d,ParentAccountRef,PriceLevel,SA_ADD1,SA_ADD2,SA_ADD3,SA_COUNTRY,SA_POSTCODE," +
				"SumQuantity:d,tax_amt:d,TaxID,TaxMoney2:d,total:d,TotalUnUsedCommison:d");
			Add("Product", "product_id");
			Add("Products");
			Add("ProductTable");
			Add("Purchase", "AccountType,Advertise,AreaID,arr_date:t,AssemblyRate:d,Attention,AuthorizeBy,AuthorizeNo,Cancelled:b," +
				"CityID,Closed:b,com_address_1,com_mode,com_name,com_note,com_period,com_total_price:d,com_total_tax:d," +
				"com_trn_date:t,Commited,CompanyRef,Contact,Contact1,Contact2,Contact3,Contact4,Contact5,Converted," +
				"CreditAmount:d,CreditDays:d,cur_code,CurrencyCode,cus_chn,cus_no,date:t,date_d:t,date_m:t,date_y:t," +
				"DeliveryDate:t,DeliveryNo,Department2,Department3,Department4,DepartmentCode,DepartmentID,Description," +
				"Detail,Detail2,DiscGroup,DiscGroupPercent,Discount:d,DiscPct:d,DocAgainstRef,DocNbr,DOCNO,DocNumber," +
				"DocumentationNo,emp_no,End,ExchangeRate:d,ExportDocNumber,ExportNo,fax,Freight,FreNumber,ggs_name," +
				"GrossAmount:d,IncType,IncValue,Inheritance,inv_date:t,inv_no,InvoiceNbr,IsClosed:b,IsTaxInclusive:b," +
				"KeyedIn,LineAmount:d,LocationCode,Memo,memo_no,Name,NetTotal:d,NetWeight,Note,Notes,Number,OntopBill," +
				"otax_risk_amt:d,pay_code,PaymentDate:t,PaymentEmployeeID,PaymentTermKey,PayToAgent,PLName," +
				"POORDERBASECOST:d,POORDERBASETOTAL:d,POORDERCOST:d,POORDERNO,POORDERTOTAL:d,PostingDate:t,PPName," +
				"PropID,PurchaseNumber,qty_request:d,Received,ReceiveEmployeeID,ref_no,RefNo,RefundID,Remark,RONbr," +
				"RowID,Ship,ShipAddr,ShipAddr3,ShipAddrID,ShipContact,ShipName,ShipOthAttn,ShipPhone,SlsperId,source," +
				"StockQty:d,Subtotal:d,SuppLevel,Tag,Tax:d,tax_amt:d,TaxCalcLevel,TaxCatId,TaxCurrency,Taxed:b,TaxID00," +
				"TaxIDSales,TaxIncl,TaxOption1,TaxOption2,TaxRate:d,TaxRate4:d,tel,TermName,TermRef,Total:d," +
				"total_insurance:d,total_transport:d,TotalAmount:d,TotalPackage:d,TotalQty:d,TotalUnit,TradingModeID," +
				"TradingPartnerID,UDF1,UDF_CV_TaxCCode,UDF_CV_TaxFDate:t,UDF_CV_TaxTDate:t,UDF_OwingAmt:d," +
				"UDF_PaymentCurrency,UDF_PaymentMethod,UDF_ShipCity,UDF_ShipCountry,UDF_ShipPostcode,UDF_ShipState," +
				"UDF_ShipStreet0,UDF_ShipStreet1,UDF_TaxClass,Unit,UnitDescr,UserCode,VatRate:d,VendID,VendorCode," +
				"VendorDefLocId,VendorID,VendorKey");
			Add("PurchaseDetail", "Account,Amount:d,AmtGross:d,AmtNet:d,AmtNon:d,C_NO,Cancelled:b,ChangeDate:t,Code,Comment,CostCode," +
				"CostPerUnit,CostPrice:d,Counted:b,CpnyId,CtlTaxID,CurrencyID,Desc,Descr,Description,DirectCDBCR2," +
				"Disc1Amt:d,DiscGroup,DiscGroupMoney:d,DiscGroupPercent,DISCOUNT:d,Discount_A:d,Discount_P:d," +
				"DiscTotal:d,DisplayAccountID,DocDesc,DocRefNumber,ExpireDate:t,ExpiryD,FreightR,FreightRD," +
				"InventoryCode,InvtID,it_code,it_name,it_Qty:d,ItemGroup,ItemID,ItemNumber,ItemRef1,ItemType," +
				"LineAmount:d,LineAmountR2:d,LineDiscountAmount:d,LineDiscountPercent:d,LineRef,LocationCode," +
				"LooseQty:d,money:d,Name,NET:d,Notes,Number,NumbR2,ObjectName,OrderDate:t,Origin_A:d,Packing,PackQty:d," +
				"Price:d,PriceCost:d,Qty:d,QtyOrd:d,QtyRecd:d,Quantity:d,QuantityBonus:d,QuantityChange:d," +
				"QuantityOrder:d,QuantityPerPackage:d,RcvdQty:d,RcvRefDetailRecID,ReceiptNumber,Ref2,ReferenceDate:t," +
				"ReferenceNo,RefNbr,RefNo,Remark,ReqDate:t,RONbr,Selected:b,serial_mode,SerialNo,ShipAddrID,spec," +
				"StkUnit,sub_quantity:d,SubQuantity:d,TaskID,Tax:d,TAX_AMOUNT:d,tax_money:d,TaxCalcLevel,TaxIDSales," +
				"Total:d,TranAmt:d,TRANS_TAX,UDF1,UDF2,UDF_C,UNCODE,unit_code,UnitCost:d,UnitCostBCR2:d,UnitCostBCR3:d," +
				"UnitDisc:d,Unknown2,VAT:d,VATRateID,warehouse");
			Add("PurchaseDetail1");
			Add("PurchaseDetailLog", "DETAIL_ID,ID,j_id,jd_amt:d,LotNumber,numl_QTY:d,numm_FEE:d,pricing_sale:d,QtyBalance:d,QUANTITY:d," +
				"ReceiveDate:t,SALESPRICE:d,sod_qty:d,SOLDQTY:d,USEDQTY:d");
			Add("PurchaseDetailR", "AKModelNo,AKPartNo,AKShelfNo,AKShelfQty:d,AKStockDate:t,AKStockNo,AKTransDocNoDesc,AKTransLocation," +
				"AKTransRemark1,AKTransSCodeTo,CVMaster.Desc,DirectCDBCR2,ItemNumber,LineAmountR2:d,OwingAmtR2:d," +
				"QuantityChange:d,ReceiptDate:t,ReceiptNumber,Ref2,TotalBCR:d");
			Add("PurchaseDetailRep");
			Add("PurchaseEx", "Account,AccountID,Amount:d,AuthorizeNo,CFrom,CreditCode,CurrencyID,CuryMultDiv,Description,DetTaxType," +
				"DocRefDate:t,DrCr,InvtID,IsDiscount1Inclusive:b,ItemGroupID,LineRef,Name,Packing,Posted:b,Quantity:d," +
				"QuantityBonus:d,RefundID,TaskID,TaxAmt00:d,TaxIDSales,TranAmt:d,TranDate:t,UnitID,VendID,VendorID," +
				"WTaxAmount:d");
			Add("PurchaseR", "Amount:d,com_address_1,com_mode,com_name,com_note,com_period,com_total_price:d,com_total_tax:d," +
				"com_trn_date:t,createddate:t,Date:t,DiscAmt:d,DiscountStr,DiscRate:d,DocNbr,DriverId,FreNumber," +
				"InvoiceNbr,LastEditby,PLName,PPName,qty_request:d,RefCode,RefNo,Status,SubTotal:d,TaxAmount:d," +
				"TaxAmt00:d,TaxDate:t,Total:d,total_transport:d,TotalAmount:d,UserCode,VendorId,VendorName");
			Add("PurchaseView", "CheckBy,CurrencyCode,DepartmentCode,InvoiceDate:t,LocationCode,ProjectCode,ReceivedDate:t,RefNo," +
				"Status,Subtotal:d,Tax:d,TaxCurrency,TaxStatus,Term,TotalAmount:d,UserCode,VendorName");
			Add("QY_TRNS");
			Add("RepairDetail", "_____A,_____B,_____D,_____E,_REFTYPE,Amount:d,AutoNum,BalanceField,Check:b,DueDateField,EDIT_COLUMN," +
				"FinishDateField,ITEM_REMARK_SAGA,ITEM_SEQ,ItemCode,LastCostField,Measure,MODEL_NAME,Name,ParentCode," +
				"PRICE:d,PRODUCT_CODE,QTY:d,ReceiveAmtField,ReceiveDateField,RefNoField,Remark,RepairDateField," +
				"SampCodeField,SCustomerCodeField,SOrderDateField,SOrderNoField,TOTAL_AMT:d,Type");
			Add("RepairDetailR");
			Add("RepairInformation", "Check:b,COMMENT_SAGA,CUST_CODE,CustomerCode,Date:t,DELETED_FLAG:b,Description,Employee,INVOICE_DATE:t," +
				"ITEM_NO,MODEL_CODE,RepairNo,TimeStamp:t");
			Add("RepairInformationR", "COMMENT_SAGA,CUST_CODE,CustomerCode,Date:t,Description,Employee,INVOICE_DATE:t,ITEM_NO,MODEL_CODE," +
				"RepairNo");
			Add("Report");
			Add("ReportMaster");
			Add("Requisition", "acAmnt,acCurrency,acDocDate:t,acID,acNumber,acRemark,acWarehouse,acWarehousecvDestination,ClosingCode," +
				"Courier,Currency_id,Customer,DeliverID,Department,DepartmentID,Dept,DocDate:t,DocNo,DocNumber," +
				"duedate:t,EmployeeID,ETD,Exchange_Rate:d,ExcPaperless:b,ID,JobID,Locked:b,Memo,Printed,Process," +
				"Project,ProjectID,Ref_No,RefNo,Remark,RequisitionDate:t,RequisitionNo,Sales_Term_id,Ship_Via_id," +
				"SO_Amount:d,SO_Doc_No_2,SO_id,SONo,Status,Supplier_id");
			Add("RequisitionDetail", "acContraLine,acContraWhs,acLine,acNetL,acQnty,acSerial,acStkItem,Amount:d,Attached:b," +
				"bAllowDuplicate:b,Comment,Cost_Price:d,Courier,deliveredqty:d,Description,DocNo,DueDate:t," +
				"ExpectDate:t,FromLocation:i,InvStore,IsLarge:b,ite_Description,Item,ItemNo,JobID,memoNet,memoQnty," +
				"NetWeight,PackQty:d,Paperless:b,por_Status,por_TotalPriceHome:d,Price:d,ProductNum,Project_Code," +
				"ProjectID,Qty:d,QtyAvailable:d,QTYOnHand:d,QTYOnR:d,QTYRead:d,Rate:d,ren_Date:t,ren_RequisitionNumber," +
				"RowID,Salesperson,SalesUnit,SO_DT,Stock_id,Stock_Variance,StockCode,StockUnit,szItem_ID,szProcessType," +
				"szUnit,Tax_Amt:d,Total:d,TotalAmountIncTax:d,TxnDate:t,TxnType,UnitNumber,UOM,Weight");
			Add("RequisitionDetail1");
			Add("RequisitionDetailR", "acContraLine,acContraWhs,acInventory,acLine,acNetL,acNumber,acQnty,acSerial,acStkItem,memoNet," +
				"memoQnty");
			Add("RequisitionR", "acAmnt,acCurrency,acDocDate:t,acID,acNumber,acRemark,acWarehouse,acWarehousecvDestination,Amount:d," +
				"Comment,Component,Courier,Customer,CustomPN,Date:t,DeliverID,DeliveryDate:t,Department," +
				"DepartmentDate:t,Dept,DocNumber,EmployeeID,ID,Job_Closed_Flag,JobDate:t,JobID,Locked:b,PrintDate:t," +
				"Printed,Process,ProdQty:d,ProductNum,ProductNum_Name,Project,ProjectID,Qty:d,RefNo,Remark,ReqDate:t," +
				"RowNum,Status,TotalIncTax:d,UnitNumber,Warehouse");
			Add("Sales", "Acc_Name,Acc_Payable:d,Active,ActivityCode,Add1,Add2,Add3,Add4,ADDRESS,Address1,Address2,Address3," +
				"Address4,Address5,Address6,Address7,AllocatedAmt:d,Amount:d,amount_author:d,amount_grand_t:d," +
				"amount_limit:d,AnaLedID2,ap_account,ApplyAmt:d,Area,AreaNo,ATTENT,attention,BackCoverSideColour," +
				"Balance:d,BalanceAmt:d,Bank2,BankChargesAmount:d,BankChargesAmount2:d,BankIChangesID,BankName," +
				"BilledTo,BlanketRefNo,branch_code,BranchNo,bTaxIncl:b,BusinessRegNo,Buyer,BuyerID,CartonNbr,Cash," +
				"Cash_Amount:d,Cash_Id,CashBuyer,CashID,CashMemo,CashPayer,CashReceiver,CashStock,CashTaker,CheckNow," +
				"ChequeDate:t,ChequeNo,CITY,Closed:b,CN,CN_Status,CNQtyPlan:d,Code,Code1,Commercial,Commission," +
				"CompanyID,CompanyK,CompOnNetAmt:b,Contact,contact_person,Cost:d,cost_estimate_amount:d,cost_from:d," +
				"CostCentreID,COUNTRY,CountryKey,CountryKey2,CountryKey3,CreateUID,Credit:i,credit_mth:d," +
				"credit_period:d,CreditCardId,Currency0,Currency0Rate:d,Currency1,Currency2,currency_code,CurrencyCode," +
				"CurrencyID,CurrencyKey,CurrencyName,CurrencyNo,CurrencyRate:d,CUSTNAME,CUSTNMBR,customer_code," +
				"customer_name,Customer_Supplier_ID,CustomerCode,CustomerKey,CustomerName,CustomerSalesRepCode," +
				"DebtorNo,DelMan_Id,department_id,DepartmentKey,DepositAmount:d,DestinationNo,dim1_code,dim2_code," +
				"dim3_code,dim4_code,dim5_code,disc_percent_amt:d,Discount:d,discount_method:d,discount_rate:d," +
				"DiscountAccount_Id,DiscountApplied:d,Doc_SalesOrderNumber,DocAmt:d,DOCDSC2A:d,DOCDSCAMNT,DocKey,DocNo," +
				"DocNoCom,DocumentNo,DONo,DOQuantity:d,Driver_Id,DriverMobile,Due_Date:t,email,email_address," +
				"Employee_ID,Enable,estimate_duration,Exchange_rate:d,ExchangeRate:d,ExcRate:d,ExportDate:t,ExRate:d," +
				"ext_id,FactorId,FAX,fax_no,FOB,Footer1,Footer2,Footer3,Footer4,Footer5,FreightAmount:d,FreightType_Id," +
				"FreightUOM,FrontSideColour,GrossAmt:d,HeaderCode1,HeaderCode3,HeaderCode4,HeaderCode5,HeaderValue2," +
				"HeaderValue3,HeaderValue5,HeaderValue6,HeaderValue8,Hold,Hyp_Link,Id,inclusive_tax,InclusiveTax," +
				"InvAddress1,InvAddress2,InvAddress3,InvAddress4,InvCountry,InvFax1,InvoiceAmount:d,INVOICEDT," +
				"InvoiceNbr,InvoiceNo,InvPhone1,InvPostalCode,InvState,Is_TaxInclusive:b,Is_ThermalPrint:b,J,Key_Code," +
				"LoadType,Location_Id,LocationID,LocationKey,LocationTo_Id,LotNbr,mailing_address,mailing_city," +
				"mailing_country,mailing_postal,mailing_state,ManualRemark,ManualRemark2,max_credit:d,Mobile,Module_id," +
				"Narration,Net,NetAdjAmt:d,NetAmount:d,NetAmount_NoTax:d,NetLocalAmt:d,No,Note,NoussrRefNbr,o," +
				"OldInvNo2,Open_Sales_RTCS,OrderNumber,OthCharge,OurPoNo,Paid_Amt:d,PanelColor,Pay_date:t,Payed," +
				"payment_method,payment_rule,PaymentAmount:d,PaymentAmount2:d,PaymentTerm,PaymentType,PaymentType2," +
				"PayNote,PayType,PersonInCharge,PHONE1,Phone3,phone_no,phone_no2,PointId,PostCode,Posted:b,PRCLEVEL:b," +
				"price_class_id,Printed,PrintOption,PrintStatus,PRNbrLink1,project_id,project_no,q,Reason_Type,Ref," +
				"ref_1,ref_2,reference_doc_date:t,reference_doc_no,ReferenceNbr,RegNo1,RegNo2,Remark,Remark1," +
				"RemarkAddAmount:d,RemarkNoteKey,ResponsiblePerson,Revenue,rGrand,RoadName,Rounding,rRound:d,rTaxAmt:d," +
				"Sale_date:t,sale_id,salesarea_id,SalesBuyerReferenceNo,SalesCode1,SalesCode2,SalesCode3,SalesCode6," +
				"SalesCodeFive,SalesCodeOne,SalesComment,SalesCreditTerm:d,SalesCurrency,SalesCustomerAuth," +
				"SalesCustomerCode,SalesCustomerName,SalesCustomerNo,SalesD,SalesDateIssue:t,SalesDistrictCode," +
				"SalesDivision,SalesEmp,SalesExtraInfo1,SalesExtraInfo2,SalesExtraInfo3,SalesExtraInfo4," +
				"SalesExtraInfo5,SalesGrade,SalesKey,SalesNo,SalesNumber,SalesOrdTypeId,SalesPersonVoucher,salesrep_id," +
				"SalesSupplierCode,SalesTax,SalesTransporterCode,SalesUseRate:d,SaleTypeID,SALSTERR,sCustCode,sDisc1," +
				"SDiscPercent:d,sDisTerm,sDocDate:t,sDocNo,sDocRemark,sDocTime,Seller,ShipAmt:d,ShipCost:d,ShipID," +
				"ShipNo,Shipped,ShippingAgent,ShipVia,SignBoardSideColour,SignBoardTopColour,sInternal,SiteId,sNotify," +
				"SONumber,SpecialColour,SpecialPrint_Id,sProjNo,SPRSNDSC,sRef,sRefBy,sRemark,sShipAddr12,sShipAddr13," +
				"sShipAddr3,sShipAttn,sShipCode,sShipRemark,sSONo,staCurrencyName,staIsPrice:b,staName,staPayTermN:i," +
				"staPFax,staPTel,STATE,Status,sTermCode,stsRateStore:d,sub_id,SubTotal:d,Summary1,Summary2," +
				"SummaryAmt1:d,SummaryAmt2:d,sUserID,Tax:d,Tax1,Tax_Amount:d,TAXAMNT:d,TaxAmount:d,TaxApply,TaxCode," +
				"TaxEnable,TaxFileNo,TaxID2,TaxID3,TaxID4,taxinc,taxinc_id,TaxInclusive:b,TaxNumber,TaxPrice:d," +
				"TaxSum:d,TaxType,TCS,telephone,TermID,TermOfPayment,Terms,Total_Amount:d,Total_Cost:d," +
				"Total_Quantity:d,TotalTransAmt:d,Totalwithtax:d,Tran_Date:t,Tran_id,Tran_Total:d,TranDesc,TransTax," +
				"TtlDiscAmt:d,TtlExclusiveTax,TtlInclusiveTax,TtlTaxableAmt:d,TtlTaxAmt:d,TxRec1,UnitPrice:d,user_code," +
				"UserField_1,UserField_2,UserField_3,UserField_4,UserField_5,UserField_6,UserField_7,UserField_8," +
				"UserFlg2,UserFlg6,UserName,value:d,VehicleNo,w,WHTRefNbr,ZIP");
			Add("Sales1", "BalanceAmount:d,DeliverDate:t,DeliveryDate:t,ExchangeRate:d,InvAddress1,NameC,SalesCode1," +
				"SalesCustomerCode,SalesCustomerName,SalesDate:t,SalesNo,SalesNumber,SalesTotal:d,SerialKey," +
				"SUnitPrice:d,TxRefNo");
			Add("SalesDetail", "_aiden:i,AccName,AccNo,Account_ID,ACNo,amLineDiscountPercent:d,Amount:d,AmountNoTax:d,amTax:d," +
				"amTaxRate:d,AutoID,BalSQuantity:d,BasePrice:d,BaseQty:d,BaseUOM:d,BatchNo,BlanketRefNo,bphb:d," +
				"CASHDCNTAMNT:d,Check_Type,CNLot,CNQtyFree:d,CNQtyPlan:d,Code1,Code2,COGSCurrencyKey,COGSUnitPrice:d," +
				"Computation_Code,Contact_Code,Contact_Name,Contact_Type,converttobase:b,Cost:d,Cost1:d,CostCentreID," +
				"CostCtrId,CREDITACCOUNTID_:d,CreditCardId,Currency_Code:d,CurrencyCode,CurrencyID," +
				"Customer_Classification_Code,DCNoteID,DeliverDate:t,DeliveryDate:t,DeptNo,Description,DetailRemark," +
				"dexpirydate:t,DisA,Disc_Amt:d,disc_percent_amt:d,DiscAmt:d,Discount:d,DISCOUNT1_:d,DiscountPercent:d," +
				"DISCPRCNT:d,DisP,DNCN,DOCode,DocQty:d,DOQuantity:d,Exchange_Rate:d,expiry_date:t,ExRate:d," +
				"ExtendedPrice:d,ExtraDescription,FIELD_B,formno,Free,FreeQty:d,fu,fv:b,GRDate:t,GRInventoryKey," +
				"GRQuantity:d,H:d,IC_AMOUNT:d,IC_NET_AMOUNT:d,IC_REF_TYPE,IC_SIZE,iItemType,iLineItemOrder,IM_DESC," +
				"IM_ITEM,Index,InvAmt:d,Inventory_Code,InventoryAna1,InventoryAna2,InventoryAna3,InventoryCode," +
				"InventoryId,InventoryKey,InventorysPrice:d,InvLUOM,Is_Base_Rate:b,item_code,Item_Id,Item_Name," +
				"itemamount:d,ItemCode,ItemID,ITEMID_,ItemNo,ItemTaxableAmount:d,ItemTaxAmount:d,ItemTotal:d," +
				"ItemTotalFC:d,ItemType,LocalAmount:d,LocateNo,LocationCode,LocationID,LOCATIONID_,Memo,mode," +
				"ModifiedDate:t,ndiscount:d,NetAmount:d,NetAmt:d,NetNoTax,NetTotal:d,nLineDiscount:d,nQuantity:d," +
				"nQuantityPeritem:d,nSalesPrice:d,nTotalGross:d,objecttype,OrderNo,OrderNumber,OrderQty:d," +
				"OrgUnitPrice:d,OriginalExchRate:d,Parent,Parent_Code,Price:d,PRICE_:d,Price_Id,PriceBase:d,prodid," +
				"Product,product_id,ProductCode,ProductID,ProjectNo,ProTime,PurchaseID,QrtyBalance:d,Qty:d,QtyBase:d," +
				"Quantity:d,QUANTITY_:d,r:d,rate:d,ReasonId,Receipt,Reference_No,RefNo,Remainder1,Remark,Sale_Price:d," +
				"sales_invoice_detail_id:i,SalesDetailAmount:d,SalesDetailItemCode,SalesDetailItemName," +
				"SalesDetailLocationCode,SalesDetailPack,SalesDetailQuantity:d,SalesDetailRecord1,SalesDetailSRnumber," +
				"SalesDetailTaxRateF:d,SalesDetailUnitCost:d,SalesDetailUnitFactor,SalesDetailUnitFactorTaxed," +
				"SalesDetailUnitMargin,SalesDetailUnitPrice:d,SalesDetailUnitQuantity:d,SalesDetailUnitRate:d," +
				"SalesDetailUOMcode,SalesDetailWithTax,SalesDetailYear,sCode,SDiscPercent:d,Selected:b,SeqNo,Serial," +
				"serial_no,SerialKey,SerialNo,SerialType,sir_group_item,SiteId,Sort,sParentItemCode,ST_LINE_DISC_VALUE," +
				"StatusID,StockCode,StockID,SubSeries_Str,SubTotal:d,SubTotal1:d,SUnitPrice:d,SUnitRatio,Symbol," +
				"szreference,TAX1_:d,Tax_Id,TAXAMNT:d,TaxAmount:d,TaxAmount1:d,TaxAmt:d,TaxCode,TaxGroupID,TaxGroupKey," +
				"TaxID3,TaxInvAmt:d,TAXPRCNT:d,TaxTotal:d,TaxTxnId,TaxType,ToItem_Id,Total:d,TotalAmount:d," +
				"TOTALAMOUNT_:d,TotalBac:d,TotalCost:d,Totalwithtax:d,TranDesc,Transaction_no,Transaction_Type," +
				"TtlLineCost:d,TxRec1,U:d,Unit,Unit_Id,Unit_Of_Measurement,Unit_Price:d,UnitCode,UnitCost:d,UnitId," +
				"UnitOfMeasure,UnitPrice:d,UNTPRC:d,UOM,UseBaseUnit:b,V,value:d,WarehouseID,WarehouseNo");
			Add("SalesDetail1", "Amount:d,AmountNoTax:d,AmtCollect:d,Balance:d,BalanceAmount:d,Barcode,BaseUOM:d,ButtonCollect,BuyerID," +
				"CNCollect,CNDate:t,CNNo,CreditYN:d,Customer,DeliveryDate:t,Description,DescriptionCode,DetailRemark," +
				"GroupCode,ItemCode,ModifiedDate:t,Name,PCSCollect,ProductCode,ProductID,Quantity:d,QuantityBalance:d," +
				"Reason,Remark,ReorderQTY:d,SalesCustomerName,SalesDetailAmount:d,SalesDetailItemCode," +
				"SalesDetailItemGroupName,SalesDetailPack,SalesDetailQuantity:d,SalesDetailSRdate:t," +
				"SalesDetailSRnumber,SalesDetailUnitFactor,SalesDetailUnitQuantity:d,SalesDetailYear,SalesmanID," +
				"SalesNo,SettledAmount:d,SettleYN,Size,SourceDocNo,StatusID,StyleCode,StyleDescription,SubCode," +
				"SUnitPrice:d,SUnitRatio,TaxID4,TaxTotal:d,TermID,TotalAmount:d,UnitA,UnitCost:d,UnitP,WarehouseID");
			Add("SalesDetailLogR");
			Add("SalesDetailR");
			Add("SalesPack");
			Add("SalesPackDetail", "Description,DiscP:d,Price:d,Quantity:d");
			Add("SalesPackHead", "AccID,Cost:d,FreeAcc1,FreeAcc2,FreeAcc3,FreeAcc4,FreeAcc5,FreeRate1:d,FreeRate2:d,FreeRate3:d," +
				"FreeRate4:d,FreeRate5:d,Pong_id:i,Price:d,SPackID,SPackName,Type,VatAccID");
			Add("SalesR", "BranchId,CN_Status,Company,CuryTotalAmt:d,CuryTotalCost:d,CuryTotalQty:d,Customer,Deposit,DocNo,Id," +
				"ive_AccName,ive_AccType,ive_amount:d,ive_currency,ive_customer_name,ive_date:t,ive_exchangerate:d," +
				"ive_inbillno,ive_localgrossamount:d,ive_localnetamount:d,ive_narration,ModifiedDate:t,Outstanding," +
				"ReferenceNbr,RefNbrSalesOrder,SiteId,TaxAmount:d,TaxRate:d,TaxType,TransDate:t,wharemousername");
			Add("SalesRecord");
			Add("SalesRecordDetail");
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
			Add("StockCount", "AC_QTY:d,CODE,COUNT,NAME");
			Add("TaxDataR", "AmountB:d,Desc,Description,DirectCDBCR2,DiscRate:d,LastEditby,memo_no,PurchaseNumber," +
				"QuantityChangeR2:d,ReceiptDate:t,ReceiptNumber2,Ref2,SalesCustomerName,SalesDetailAmount:d," +
				"SalesDetailItemCode,SalesDetailItemName,SalesDetailSRdate:t,SalesDetailSRnumber,SalesEnteredBy," +
				"TaxAmount:d,TaxDate:t,TaxType,TODALineAmount:d,UserName");
			Add("temp");
			Add("TotalTable");
		}
		public DataTable Archive => Tables["Archive"];
		public DataTable ChartTable => Tables["ChartTable"];
		public DataTable Commission => Tables["Commission"];
		public DataTable CommissionScheme => Tables["CommissionScheme"];
		public DataTable faux => Tables["faux"];
		public DataTable fauy => Tables["fauy"];
		public DataTable fava => Tables["fava"];
		public DataTable favb => Tables["favb"];
		public DataTable favi => Tables["favi"];
		public DataTable favo => Tables["favo"];
		public DataTable favp => Tables["favp"];
		public DataTable favw => Tables["favw"];
		public DataTable favx => Tables["favx"];
		public DataTable favy => Tables["favy"];
		public DataTable favz => Tables["favz"];
		public DataTable fawa => Tables["fawa"];
		public DataTable fawb => Tables["fawb"];
		public DataTable fawc => Tables["fawc"];
		public DataTable fawh => Tables["fawh"];
		public DataTable faxb => Tables["faxb"];
		public DataTable faxd => Tables["faxd"];
		public DataTable faxg => Tables["faxg"];
		public DataTable FinishedGoods => Tables["FinishedGoods"];
		public DataTable Import => Tables["Import"];
		public InventoryDataTable Inventory => (InventoryDataTable)Tables["Inventory"];
		public DataTable InventoryAdjLog => Tables["InventoryAdjLog"];
		public DataTable InventoryBarcode => Tables["InventoryBarcode"];
		public DataTable InventoryBudget => Tables["InventoryBudget"];
		public DataTable InventoryCom => Tables["InventoryCom"];
		public DataTable InventoryCS => Tables["InventoryCS"];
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
		public DataTable InventoryPriceAdj => Tables["InventoryPriceAdj"];
		public DataTable InventoryPriceAdj1 => Tables["InventoryPriceAdj1"];
		public TypedTable InventoryR => (TypedTable)Tables["InventoryR"];
		public DataTable InventorySerial => Tables["InventorySerial"];
		public TypedTable InventorySerial1 => (TypedTable)Tables["InventorySerial1"];
		public DataTable InventorySerial2 => Tables["InventorySerial2"];
		public DataTable InventorySerialQ => Tables["InventorySerialQ"];
		public DataTable InventorySerialQ1 => Tables["InventorySerialQ1"];
		public DataTable InventorySerialQDetail => Tables["InventorySerialQDetail"];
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
		public DataTable PurchaseDetail1 => Tables["PurchaseDetail1"];
		public DataTable PurchaseDetailLog => Tables["PurchaseDetailLog"];
		public DataTable PurchaseDetailR => Tables["PurchaseDetailR"];
		public DataTable PurchaseDetailRep => Tables["PurchaseDetailRep"];
		public DataTable PurchaseEx => Tables["PurchaseEx"];
		public DataTable PurchaseR => Tables["PurchaseR"];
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
		public DataTableCollection ReportTables => Tables;
		public DataTableCollection faym => Tables;
		public class InventoryDataTable : TypedTable { }
	}
}
