// Typed DataSet dsCommon, written from its callers (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsCommon : TypedDataSet
	{
		public dsCommon() : base("dsCommon")
		{
			Add("AccInformation", "Acc_ID,Acc_no,AccName,AccNameEN,Misc_type,txtValue,Type");
			Add("AccPeriod", "AccPeriod,DateBegin:t,DateEnd:t,IsLocked:b,PeriodAC,PeriodFrom,PeriodTo");
			Add("AuxTable");
			Add(new BankDataTable(), "Bank", "AC,Acc_ID,AccNo,Account,Account_Name,Account_Number,AccountID,AccumulatedDepr_AmtHC:d,Amount:d," +
				"Amount_TRANBLR:d,AmtCur:d,Bank_Account,BankCode,BaseAmt:d,BNK_BANKID,BT_TYPEID,CheckAmount:d," +
				"CheckDate:t,Code,Code_Number,ControlAccId,Country,CurAmt:d,Currency,CustomerCode,CustomerGroup,Date:t," +
				"Description,ExcAmt:d,ExcAmtAlt:d,ExcAmtHome:d,fAmount:d,imChequeAmt:b,imRemittance,imWithdraw," +
				"Information,Location,MC,Note,Opening,Post:b,Qty:d,Reconciled:b,ReconcileDate:t,Ref_1,Ref_4,Remark," +
				"Remarks,Revised,SaleAccount,Select:b,Ship,TotalCharge:d,TrAmt:d,TransactionNumber,TransDate:t,VatID," +
				"VouNo,WhseCode,Xch,yIssued:t,yVat,yWithholding:d");
			Add("BankDetail", "AccNo,Amount_TRAN:d,Amount_TRANBL:d,BaseAmt:d,Code,Description,fAmount:d,imWithdraw,InAmount:d," +
				"TotalCharge:d,TrAmt:d,TransactionNumber,xBankDetailIN,xINTERNALID,yIndex");
			Add("BankDetail1");
			Add("BankDetailR");
			Add("BankDetailR1");
			Add("BankR", "Code,ConfirmedBy,fAmount:d,fRate:d,LastModified:t,RefDate:t,RefNo,Remark,Type,xINTERNALID,yVat," +
				"yWithholding:d");
			Add("BankR1", "BBH_NAME,BDR_AMOUNT_LOCAL:d,BDR_BASE:d,BDR_DISCOUNT:d,BDR_NETEXVAT:d,BDR_NETINCVAT:d,BDR_REMARK," +
				"BDR_VAT_AMT_BAHT:d,BDR_VAT_RATE:d,BDR_VAT_TYPE,BKR_ID,CHR_CODE,LCB_CODE_CURRENT,PLM_CODE,PLM_COST:d");
			Add("BillingNotice", "BankTypeID,i_AccountID,i_Narration,i_ref,ive_alias,ive_ModeOfPayment");
			Add("BillingNoticeDetail", "billeffectiveamount:d,ive_amount:d,ive_date:t,ive_debit_amount:d,ive_inbillno,ive_narration,ive_time");
			Add("BillingNoticeR", "ive_balance_amount:d,ive_credit_amount:d,ive_currency,ive_customer_name,ive_date:t,ive_debit_amount:d," +
				"ive_narration,ive_nature");
			Add("BillingReport");
			Add(new BuyerDataTable(), "Buyer", "AccountID,address1,address2,address3,Address_1,Address_2,Address_3,Address_4,attention,AttentionName," +
				"Buyer,BuyerCode,BuyerID,BuyerN,BuyerName,BuyerNo,BuyerReference,Cbal_no,city,Code,CompName,Cost1:d," +
				"country,Country_id,CreditLimit:d,CREDITLIMITAMOUNT:d,currency_id,current_balance:d,cust_id,Customer," +
				"DEBTOR_ADDRESS_1,DEBTOR_ADDRESS_2,DEBTOR_ADDRESS_3,DEBTOR_ADDRESS_4,DEBTOR_SHIP_ADDR1," +
				"DEBTOR_SHIP_ADDR2,Description,discount_comp:d,discount_per:d,E_mail_add,EMAIL,Employee_Id," +
				"Employee_Name,EmployeeID,EmployeeName,Exempt,Fax1,Fax2,Fax_no,Gross,HandPhone,ItemCode,Name," +
				"Old_Supplier_Code,Pager_no,pax_per,payment_metd,picture_file,postal,Price1:d,PricePurchaseTran:d," +
				"PriceSalesTran:d,sales_id,SalesDisc:d,SiteId,SourceCode,state,State_id,Status,Supplier_Code," +
				"Supplier_RegNo,Symbol,tax_id,tax_type,Taxable,TEL2,Tel3,Tel_no,Term_id,user_define01,ward_id," +
				"xxx_wh_location,zip");
			Add("CodeTable");
			Add("CommonTable");
			Add("CompanyTable");
			Add("ControlDef", "ControlName,ID");
			Add("ControlPara", "PNoteInfo,PText");
			Add("CurrencyTable", "BUYING_RATE:d,Code,CUR_CODE,curr_rate:d,Description,ID,inv_curr_rate:d,SELLING_RATE:d");
			Add("CurrencyTable1", "curr_rate:d,effec_date:t,inv_curr_rate:d");
			Add("Customer", "AccountID,AccountName,Addr1,Addr2,Addr3,Code,ControlAccId,cp_code,cp_name_e,CUST_CODE,CUST_NAME," +
				"CUSTOMER,CustomerCode,CustomerName,Description,FaxNo,FullName,Name,PLM_CODE,PLM_NAME," +
				"SCustomerCodeField,Tel");
			Add("CustomerDef", "ac1address2,ac1address3,ac1address4,ac1address5,ac1name1,area_id,Customer_id,CustomerTermsType_id," +
				"salesman_id");
			Add("CustomerR", "BDR_DATE:t,BKR_DATE_CHEQUE:t,BKR_REF_INV,CST_NAME,EXE_NIK_NAME,EXG_NAME,E效果,LOO_BALANCE:d,MAPPING," +
				"PLM_CODE,PLM_COST:d,PLM_NAME,PLM_SUEB");
			Add("dataGroupMenu");
			Add("DetailTable");
			Add("Employee", "BillAddr,BillName,BillZipCode,code,Country_Code,Department_ID,Department_No,District,Email2,Employee," +
				"Employee_ID,Employee_Name,Employee_Order,Employee_Password,Extra_Address,Fax,Freelance:b,Home_Address," +
				"ID:i,Is_Cost:b,Is_Discount:b,Is_Hide_Price:b,Is_Price:b,IsLocal:b,IsManPower:b,Note,Passport,Passward," +
				"Passworde,Position_Id,Post_Address,Province_Code,Remark,sAddr1,sAddr2,Salary_Record,Sex,sName," +
				"Start_Date:t,Termination,Termination_Date:t,Zip_Code");
			Add("eugm");
			Add("eugo");
			Add("euho", "Col_Date:t,TrnNo:i");
			Add("euil");
			Add("euin");
			Add("euje");
			Add("ExpensesHistory", "BCP_CUSTAMT:d,BKR_ID,BKR_REF_DOC,BTM_CODE,BTM_PAID,DAT_DATE:t,PLM_CODE,PLM_CODE_WHT,PLM_COST:d," +
				"PLM_NAME,PPG_CODE,REF_DATE:t");
			Add("FormLabel", "ID,Label,MsgText,MsgTextEN");
			Add("GeneralA4");
			Add("GLMast");
			Add("GLMastR");
			Add("InventoryBarcode", "Barcode,IV_ITEM_ID");
			Add("InventoryDetail", "Val");
			Add("InventoryManyUnits", "Description,ITEM_SET_QTY:d,ItemID,IV_BARCODE,IV_DESC_EN,IV_ITEM_ID,Price:d,Unit:d,UnitOfMeasure");
			Add("InventoryVolDis", "amount_flag:b,benefit:b,currencyid,customer_code,disc_percent_amt:d,exclusive:b,free:b,item_code," +
				"itemamount:d,location_id,method:b,ndiscount:d,product_id,promo_by_arg:b,promo_by_buy:b," +
				"promo_payback:b,qty:d,qtyordiscount:b,quantity:d,UPPER,value:d,ward_id,ward_name,xxx_Alcohol," +
				"xxx_conv_rate:d,xxx_forbidden,xxx_no,xxx_quantity:d,xxx_rate:d,xxx_unit,xxx_unit_set:b," +
				"xxx_wh_location");
			Add("KeyTable");
			Add("LocationTable");
			Add("LookupTable");
			Add("ManualAttendance", "active_flag,att_date:t,emp_name,emp_no,leave_time,meet_date:t,real_time");
			Add("MemberTable", "GIAITHICH,GIAITHICHV");
			Add("MenuEmployee");
			Add("MenuTemplate");
			Add("MiscTable", "CODE,Code17,CompanyName,CostCode,CpnyID,CUSTNO,DataCondition,descr,Description,Description2," +
				"description_ch,Description_T,DescriptionVie,engDesc,fchr1124,fchrCode,fchrDesc1,fchrVoucherNumber," +
				"Field,FieldClassName,GLAccID,GLCOA,GroupName,ID:i,Inactive:b,Index,ItemNo,ListTag,localDesc,MainType," +
				"MasterCode,MasterGroup,Misc_Code,Misc_id:i,Misc_name,Misc_no,misc_status,MiscCode,MiscType,MiscTypeID," +
				"MiscValue,ModuleKey,Name,name_eng,No,number,OrderBy,parent_code,parent_viet_name,ParentSymbol,pkint:i," +
				"PropID,Register_Id,ROW,RowID,SeqNo,serial_no,Source,TableID,TableName,TaxPolicyKey,TrnMode," +
				"TrnTypeCode,txtValue,Type,TypeID,viet_name,ward_id,ward_type,wrd_reg");
			Add("ParameterTable");
			Add("PeriodTable", "FROMDATE:t,ISSURE:b,TERMID,TODATE:t");
			Add("PlanTable");
			Add("ProjectMaster");
			Add("ReportSum", "Description");
			Add("ReportTemplate");
			Add("SalesTable");
			Add("SaleType");
			Add("SecondaryKeyTable");
			Add("sysPeriod");
			Add("t_CUST");
			Add("t_Other");
			Add("t_PG");
			Add("t_PG_Sec");
			Add("t_PRODUCT");
			Add("t_SUPP");
			Add("t_VAT");
			Add("t_VAT_HeadMono");
			Add("TaxData", "date:t,ledgcode:i,name,SalesDetailAmount:d,SalesDetailItemName,SalesDetailRecord5,SalesDetailTaxCode," +
				"SalesDetailUnitMargin,SalesDetailUnitQuantity:d,tax_amount:d,tax_approve_date:t,tax_due_date:t,tax_id," +
				"tax_invoice_number,tax_modified_date:t");
			Add("TaxData1", "DISCOUNT RATIO:d,EXCISE NAME,EXCISE TYPE,EXCISE VALUE,G/L CAPTION,G/L COST CENTER,G/L INDICATOR," +
				"G/L NUMBER,STOCK NO,TAX FORMULA,TAX NUMBER,TAX ROUNDING,TAX TYPE,TAX VALUE");
			Add(new TaxReportDataTable(), "TaxReport");
			Add("TaxTable", "acc_no,ActionFlg,cCode,Code,CostCode,CpnyID,Descr,Description,fJobRate:d,ID:i,Index,No,PropID," +
				"Set_By_Program,TAX_AMOUNT:d,tax_name,Tax_Num,tax_rate:d,TaxCode,TaxPolicyKey,TotalV_Tax:d,Type,yVat");
			Add("ValuationTable");
			Add("Vendor", "AccountName,CostPrice:d,CurrencyCode,DepartmentCode,Desc,InvoiceDate:t,LocationCode,Name,RefNo,RowID," +
				"Ship,SlsPrice:d,TotalAmount:d,UserCode,UserName,VendID,Vendor,VendorCode,VendorID,VendorKey," +
				"VendorName");
			Add("ZipCode", "city,Country_Code,ct_state,Province_Code,state_code,Zip_Code,zip_id");
		}
		public DataTable AccInformation => Tables["AccInformation"];
		public DataTable AccPeriod => Tables["AccPeriod"];
		public DataTable AuxTable => Tables["AuxTable"];
		public BankDataTable Bank => (BankDataTable)Tables["Bank"];
		public DataTable BankDetail => Tables["BankDetail"];
		public DataTable BankDetail1 => Tables["BankDetail1"];
		public DataTable BankDetailR => Tables["BankDetailR"];
		public DataTable BankDetailR1 => Tables["BankDetailR1"];
		public DataTable BankR => Tables["BankR"];
		public DataTable BankR1 => Tables["BankR1"];
		public DataTable BillingNotice => Tables["BillingNotice"];
		public DataTable BillingNoticeDetail => Tables["BillingNoticeDetail"];
		public DataTable BillingNoticeR => Tables["BillingNoticeR"];
		public DataTable BillingReport => Tables["BillingReport"];
		public BuyerDataTable Buyer => (BuyerDataTable)Tables["Buyer"];
		public DataTable CodeTable => Tables["CodeTable"];
		public DataTable CommonTable => Tables["CommonTable"];
		public DataTable CompanyTable => Tables["CompanyTable"];
		public DataTable ControlDef => Tables["ControlDef"];
		public DataTable ControlPara => Tables["ControlPara"];
		public DataTable CurrencyTable => Tables["CurrencyTable"];
		public DataTable CurrencyTable1 => Tables["CurrencyTable1"];
		public DataTable Customer => Tables["Customer"];
		public DataTable CustomerDef => Tables["CustomerDef"];
		public DataTable CustomerR => Tables["CustomerR"];
		public DataTable dataGroupMenu => Tables["dataGroupMenu"];
		public DataTable DetailTable => Tables["DetailTable"];
		public DataTable Employee => Tables["Employee"];
		public DataTable eugm => Tables["eugm"];
		public DataTable eugo => Tables["eugo"];
		public DataTable euho => Tables["euho"];
		public DataTable euil => Tables["euil"];
		public DataTable euin => Tables["euin"];
		public DataTable euje => Tables["euje"];
		public DataTable ExpensesHistory => Tables["ExpensesHistory"];
		public DataTable FormLabel => Tables["FormLabel"];
		public DataTable GeneralA4 => Tables["GeneralA4"];
		public DataTable GLMast => Tables["GLMast"];
		public DataTable GLMastR => Tables["GLMastR"];
		public DataTable InventoryBarcode => Tables["InventoryBarcode"];
		public DataTable InventoryDetail => Tables["InventoryDetail"];
		public DataTable InventoryManyUnits => Tables["InventoryManyUnits"];
		public DataTable InventoryVolDis => Tables["InventoryVolDis"];
		public DataTable KeyTable => Tables["KeyTable"];
		public DataTable LocationTable => Tables["LocationTable"];
		public DataTable LookupTable => Tables["LookupTable"];
		public DataTable ManualAttendance => Tables["ManualAttendance"];
		public DataTable MemberTable => Tables["MemberTable"];
		public DataTable MenuEmployee => Tables["MenuEmployee"];
		public DataTable MenuTemplate => Tables["MenuTemplate"];
		public DataTable MiscTable => Tables["MiscTable"];
		public DataTable ParameterTable => Tables["ParameterTable"];
		public DataTable PeriodTable => Tables["PeriodTable"];
		public DataTable PlanTable => Tables["PlanTable"];
		public DataTable ProjectMaster => Tables["ProjectMaster"];
		public DataTable ReportSum => Tables["ReportSum"];
		public DataTable ReportTemplate => Tables["ReportTemplate"];
		public DataTable SalesTable => Tables["SalesTable"];
		public DataTable SaleType => Tables["SaleType"];
		public DataTable SecondaryKeyTable => Tables["SecondaryKeyTable"];
		public DataTable sysPeriod => Tables["sysPeriod"];
		public DataTable t_CUST => Tables["t_CUST"];
		public DataTable t_Other => Tables["t_Other"];
		public DataTable t_PG => Tables["t_PG"];
		public DataTable t_PG_Sec => Tables["t_PG_Sec"];
		public DataTable t_PRODUCT => Tables["t_PRODUCT"];
		public DataTable t_SUPP => Tables["t_SUPP"];
		public DataTable t_VAT => Tables["t_VAT"];
		public DataTable t_VAT_HeadMono => Tables["t_VAT_HeadMono"];
		public DataTable TaxData => Tables["TaxData"];
		public DataTable TaxData1 => Tables["TaxData1"];
		public TaxReportDataTable TaxReport => (TaxReportDataTable)Tables["TaxReport"];
		public DataTable TaxTable => Tables["TaxTable"];
		public DataTable ValuationTable => Tables["ValuationTable"];
		public DataTable Vendor => Tables["Vendor"];
		public DataTable ZipCode => Tables["ZipCode"];
		public class BankDataTable : TypedTable { }
		public class BuyerDataTable : TypedTable { }
		public class TaxReportDataTable : TypedTable { }
	}
}
