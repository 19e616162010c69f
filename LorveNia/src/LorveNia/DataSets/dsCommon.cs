// Typed DataSet dsCommon (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	/// <summary>
	/// Holds the program's shared tables in one DataSet; most columns are typed here so bindings
	/// and filters can find them before any data arrives, and a table with no spec starts with no
	/// columns.
	/// </summary>
	public class dsCommon : TypedDataSet
	{
		/// <summary>
		/// Adds every table once, in order; a second Add with a name already used would make
		/// Tables.Add throw DuplicateNameException, and a column name repeated inside one spec
		/// would throw on Columns.Add.
		/// </summary>
		public dsCommon() : base("dsCommon")
		{
			// Columns without a suffix are strings, so this table gets five string columns, from
			// Acc_ID to Type.
			Add("AccInformation", "Acc_ID,Acc_no,Misc_type,txtValue,Type");
			Add("AccPeriod");
			Add("AuxTable");
			// Passes a BankDataTable instead of a plain table so the Bank property can cast it
			// back; suffixes pick the type, e.g. Amount:d becomes double, CheckDate:t DateTime and
			// Opening:b bool.
			Add(new BankDataTable(), "Bank", "AC,Acc_ID,AccNo,Account,Account_Name,Account_Number,AccountID,AccumulatedDepr_AmtHC:d,Amount:d," +
				"Amount_TRANBLR:d,AmtCur:d,BankCode,BaseAmt:d,BNK_BANKID,BT_TYPEID,CheckAmount:d,CheckDate:t,Code," +
				"ControlAccId,Country,CurAmt:d,Currency,CustomerCode,Date:t,Description,ExcAmt:d,ExcAmtAlt:d," +
				"ExcAmtHome:d,fAmount:d,imWithdraw,Information,MC,Note,Opening:b,Post:b,Reconciled:b,ReconcileDate:t," +
				"Ref_1,Ref_4,Remark,Remarks,Revised:b,SaleAccount,Select:b,Ship,TotalCharge:d,TrAmt:d," +
				"TransactionNumber,TransDate:t,VatID,VouNo,Xch,yVat,yWithholding:d");
			// Mixes types in one spec: Amount_TRAN:d is double while yIndex, with no suffix, stays
			// a string.
			Add("BankDetail", "AccNo,Amount_TRAN:d,Amount_TRANBL:d,BaseAmt:d,Code,Description,fAmount:d,imWithdraw,TotalCharge:d," +
				"TrAmt:d,TransactionNumber,xINTERNALID,yIndex");
			Add("BankCreditCardDetail");
			Add("BankDetail1");
			Add("BankDetailR");
			Add("BankDetail2");
			Add("HistoryPOR");
			Add("HistorySOR");
			Add("POItemDetail");
			Add("ReceiptReport");
			Add("SOItemDetail");
			Add("BankDetailR1");
			// LastModified and RefDate are DateTime and fAmount, fRate and yWithholding are
			// double; yVat has no suffix and stays a string.
			Add("BankR", "Code,ConfirmedBy,fAmount:d,fRate:d,LastModified:t,RefDate:t,RefNo,Remark,Type,yVat,yWithholding:d");
			Add("BankR1", "BBH_NAME,BDR_AMOUNT_LOCAL:d,BDR_BASE:d,BDR_DISCOUNT:d,BDR_NETEXVAT:d,BDR_NETINCVAT:d,BDR_REMARK," +
				"BDR_VAT_AMT_BAHT:d,BDR_VAT_RATE:d,BDR_VAT_TYPE,BKR_ID,CHR_CODE,LCB_CODE_CURRENT,PLM_CODE,PLM_COST:d");
			// ive_ModeOfPayment:b is the only typed column here, so it holds bool values; the
			// other five are strings.
			Add("BillingNotice", "BankTypeID,i_AccountID,i_Narration,i_ref,ive_alias,ive_ModeOfPayment:b");
			Add("BillingNoticeDetail", "billeffectiveamount:d,ive_amount:d,ive_date:t,ive_debit_amount:d,ive_inbillno,ive_narration,ive_time");
			Add("BillingNoticeDetailR");
			Add("BillingNoticeR", "ive_balance_amount:d,ive_credit_amount:d,ive_currency,ive_customer_name,ive_date:t,ive_debit_amount:d," +
				"ive_narration,ive_nature");
			Add("BillingReport");
			// Registers a BuyerDataTable under "Buyer", which the Buyer property's cast needs;
			// only CreditLimit:d is typed, and Gross, though it sounds numeric, is a string.
			Add(new BuyerDataTable(), "Buyer", "AccountID,Buyer,BuyerCode,BuyerID,BuyerN,BuyerName,BuyerNo,BuyerReference,Code,CompName,CreditLimit:d," +
				"Customer,Description,Employee_Id,Employee_Name,EmployeeID,EmployeeName,Gross,Name,SiteId,Status," +
				"Symbol,ward_id");
			Add("CodeTable");
			Add("CommonTable");
			Add("CompanyTable");
			Add("ControlDef", "ID");
			Add("ControlPara");
			// curr_rate and inv_curr_rate are doubles, and CurrencyTable1 repeats them with an
			// effec_date DateTime.
			Add("CurrencyTable", "Code,CUR_CODE,curr_rate:d,Description,inv_curr_rate:d");
			Add("CurrencyTable1", "curr_rate:d,effec_date:t,inv_curr_rate:d");
			Add("Customer", "AccountID,AccountName,Code,Company,ContactOnly,ControlAccId,cp_name_e,CUST_CODE,CUST_NAME,CUSTOMER,CustomerCode," +
				"CustomerName,Description,Name,PLM_CODE,PLM_NAME,SCustomerCodeField");
			Add("CustomerDef", "ac1address2,ac1address3,ac1address4,ac1address5,ac1name1,area_id,Customer_id,CustomerTermsType_id," +
				"salesman_id");
			Add("CustomerR", "BDR_DATE:t,BKR_DATE_CHEQUE:t,BKR_REF_INV,CST_NAME,EXE_NIK_NAME,EXG_NAME,E效果,LOO_BALANCE:d,MAPPING," +
				"PLM_CODE,PLM_COST:d,PLM_NAME,PLM_SUEB");
			Add("dataGroupMenu");
			Add("DetailTable");
			// Start_Date and Termination_Date are DateTime; Freelance, IsLocal, IsManPower and
			// Termination are bool; the rest are strings.
			Add("Employee", "code,Country_Code,Department_ID,District,Email2,Employee,Employee_ID,Employee_Name,Employee_Order," +
				"Extra_Address,Fax,Freelance:b,Home_Address,IsLocal:b,IsManPower:b,Note,Passport,Passward,Post_Address," +
				"Province_Code,Remark,Salary_Record,Sex,Start_Date:t,Termination:b,Termination_Date:t,Zip_Code");
			Add("eugm");
			Add("eugo");
			Add("euhf");
			Add("euhg");
			// TrnNo:i is one of only two int columns in this set, the other being ID in TaxTable.
			Add("euho", "Col_Date:t,TrnNo:i");
			Add("euil");
			Add("euin");
			Add("ExpensesHistory", "BCP_CUSTAMT:d,BKR_ID,BKR_REF_DOC,BTM_CODE,BTM_PAID,DAT_DATE:t,PLM_CODE,PLM_CODE_WHT,PLM_COST:d," +
				"PLM_NAME,PPG_CODE,REF_DATE:t");
			Add("FormLabel", "ID");
			Add("GeneralA4");
			Add("GLMast");
			Add("GLMastR");
			Add("InventoryBarcode", "Barcode");
			Add("InventoryDetail", "Val");
			Add("InventoryManyUnits", "ItemID,IV_BARCODE,Unit:d");
			Add("InventoryVolDis", "item_code,product_id,UPPER,ward_id,ward_name,xxx_Alcohol,xxx_conv_rate:d,xxx_forbidden,xxx_quantity:d," +
				"xxx_rate:d,xxx_unit,xxx_wh_location");
			Add("KeyTable");
			Add("LocationTable");
			Add("LookupTable");
			Add("ManualAttendance", "att_date:t,emp_name,emp_no,leave_time,meet_date:t,real_time");
			Add("MemberTable", "GIAITHICH,GIAITHICHV");
			Add("MenuEmployee");
			Add("MenuTemplate");
			// The widest spec in the set; only Inactive:b is typed, so every other column, Index
			// and SeqNo included, holds strings.
			Add("MiscTable", "CODE,Code17,CompanyName,CostCode,CpnyID,CUSTNO,DataCondition,descr,Description,fchr1124,fchrCode," +
				"fchrDesc1,fchrVoucherNumber,Field,FieldClassName,GLAccID,GLCOA,GROUPID,GroupName,ID,Inactive:b,Index,ItemNo," +
				"ListTag,MainType,MasterCode,MasterGroup,Misc_code,Misc_name,Misc_no,misc_status,MiscCode,MiscType," +
				"MiscTypeID,MiscValue,ModuleKey,Name,No,OrderBy,parent_code,parent_viet_name,ParentSymbol,PropID," +
				"Register_Id,ROW,RowID,SeqNo,serial_no,Source,TableID,TableName,TaxPolicyKey,TrnMode,TrnTypeCode," +
				"txtValue,Type,TypeID,viet_name,ward_id,ward_type,wrd_reg");
			Add("ParameterTable");
			// FROMDATE and TODATE are DateTime and ISSURE is bool; TERMID stays a string.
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
			Add("TaxData", "date:t,name,SalesDetailAmount:d,SalesDetailItemName,SalesDetailRecord5,SalesDetailTaxCode," +
				"SalesDetailUnitMargin,SalesDetailUnitQuantity:d,tax_amount:d,tax_approve_date:t,tax_due_date:t,tax_id," +
				"tax_invoice_number,tax_modified_date:t");
			// Column names here contain spaces and slashes; Add splits only on ',' and ':', so
			// "DISCOUNT RATIO:d" becomes a double column named DISCOUNT RATIO, and filter or sort
			// expressions must put such names in brackets.
			Add("TaxData1", "DISCOUNT RATIO:d,EXCISE NAME,EXCISE TYPE,EXCISE VALUE,G/L CAPTION,G/L COST CENTER,G/L INDICATOR," +
				"G/L NUMBER,STOCK NO,TAX FORMULA,TAX NUMBER,TAX ROUNDING,TAX TYPE,TAX VALUE");
			// Registers a TaxReportDataTable with no columns of its own, which the TaxReport
			// property's cast needs.
			Add(new TaxReportDataTable(), "TaxReport");
			// ID:i makes ID an int column; tax_rate:d is double while TaxRate and Tax_Num, with no
			// suffix, stay strings.
			Add("TaxTable", "ActionFlg,cCode,Code,CostCode,CpnyID,Descr,Description,ID:i,Index,No,PropID,Set_By_Program:b,tax_name," +
				"Tax,Tax_Num,tax_rate:d,TaxCode,TaxName,TaxPolicyKey,TaxRate,Type,yVat");
			Add("ValuationTable");
			Add("Vendor", "AccountName,CostPrice:d,CurrencyCode,DepartmentCode,Desc,InvoiceDate:t,LocationCode,Name,RefNo,RowID," +
				"Ship,SlsPrice:d,TotalAmount:d,UserCode,UserName,VendID,Vendor,VendorCode,VendorID,VendorKey," +
				"VendorName");
			// modify_dt is the only DateTime column; Zip_Code, Province_Code and Country_Code are
			// strings.
			Add("ZipCode", "city,Country_Code,ct_state,modify_dt:t,Province_Code,state_code,Zip_Code");
		}
		/// <summary>
		/// Each property looks its table up by name on every call, so it returns null if the table
		/// has been removed from Tables or renamed.
		/// </summary>
		public DataTable AccInformation => Tables["AccInformation"];
		public DataTable AccPeriod => Tables["AccPeriod"];
		public DataTable AuxTable => Tables["AuxTable"];
		/// <summary>
		/// The cast works only because the constructor added a BankDataTable under "Bank"; a plain
		/// DataTable there would make this getter throw InvalidCastException.
		/// </summary>
		public BankDataTable Bank => (BankDataTable)Tables["Bank"];
		public DataTable BankDetail => Tables["BankDetail"];
		public DataTable BankCreditCardDetail => Tables["BankCreditCardDetail"];
		public DataTable BankDetail1 => Tables["BankDetail1"];
		public DataTable BankDetailR => Tables["BankDetailR"];
		public DataTable BankDetail2 => Tables["BankDetail2"];
		public DataTable HistoryPOR => Tables["HistoryPOR"];
		public DataTable HistorySOR => Tables["HistorySOR"];
		public DataTable POItemDetail => Tables["POItemDetail"];
		public DataTable ReceiptReport => Tables["ReceiptReport"];
		public DataTable SOItemDetail => Tables["SOItemDetail"];
		public DataTable BankDetailR1 => Tables["BankDetailR1"];
		public DataTable BankR => Tables["BankR"];
		public DataTable BankR1 => Tables["BankR1"];
		public DataTable BillingNotice => Tables["BillingNotice"];
		public DataTable BillingNoticeDetail => Tables["BillingNoticeDetail"];
		public DataTable BillingNoticeDetailR => Tables["BillingNoticeDetailR"];
		public DataTable BillingNoticeR => Tables["BillingNoticeR"];
		public DataTable BillingReport => Tables["BillingReport"];
		/// <summary>
		/// Like Bank, this relies on the constructor having added a BuyerDataTable under "Buyer".
		/// </summary>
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
		public DataTable euhf => Tables["euhf"];
		public DataTable euhg => Tables["euhg"];
		public DataTable euho => Tables["euho"];
		public DataTable euil => Tables["euil"];
		public DataTable euin => Tables["euin"];
		// ChildPage05's load reads a table of it by name.
		public DataTableCollection euje => Tables;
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
		/// <summary>
		/// Like Bank, this relies on the constructor having added a TaxReportDataTable under
		/// "TaxReport".
		/// </summary>
		public TaxReportDataTable TaxReport => (TaxReportDataTable)Tables["TaxReport"];
		public DataTable TaxTable => Tables["TaxTable"];
		public DataTable ValuationTable => Tables["ValuationTable"];
		public DataTable Vendor => Tables["Vendor"];
		public DataTable ZipCode => Tables["ZipCode"];
		/// <summary>
		/// Nested only to give these three tables a distinct type; each adds nothing to TypedTable
		/// beyond its Count.
		/// </summary>
		public class BankDataTable : TypedTable { }
		public class BuyerDataTable : TypedTable { }
		public class TaxReportDataTable : TypedTable { }
	}
}
