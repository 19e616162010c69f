// Typed DataSet dsAccount (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsAccount : TypedDataSet
	{
		/// <summary>
		/// The Add calls fix the table order, so Tables[0] is AccBalance and Tables[12] is
		/// PO_iPurchase_Tax. Each name must stay distinct, because DataTableCollection.Add throws
		/// DuplicateNameException on a repeated name.
		/// </summary>
		public dsAccount() : base("dsAccount")
		{
			Add("AccBalance", "Account_ID,Account_Number,Group_Flag");
			Add("AccInformation", "Acc_ID,Acc_Name,AccountName,AccountParentID,AccountPriority,BankAccount,BNK_BANKID,Code,CompanyID," +
				"CompanyName,Description,GLAccID,VOUCHER,yCONTROLACC");
			Add("AccountDate", "DateEnd:t,DateLast:t");
			// period has no type letter, so it is a string, while AnnBudget, quantity and
			// TotalCost are doubles. A sort on AnnBudget therefore puts 9 before 10, but a sort on
			// period puts "10" before "9".
			Add("AccPeriod", "AnnBudget:d,period,quantity:d,TotalCost:d");
			Add("BFRecords", "account_id,currency_id,description,foreign_amt:d,local_amt:d,minus_invoice_yesno");
			// BFRecords1 is made as a TypedTable so the cast in its property holds and exposes
			// Count. A plain DataTable put in its place under the same name would make that cast
			// throw InvalidCastException.
			Add(new TypedTable(), "BFRecords1", "account_name,currency_id,foreign_amt:d,local_amt:d");
			Add("elql");
			Add("FixedAssets");
			Add("GLMast");
			Add("GLTran", "Credit:d,Debit:d,xINTERNALID");
			Add("mstAcc");
			Add("PeriodDetail", "DateEnd:t,DateStart:t,YearPeriod");
			// PO_iPurchase_Tax has no property below and is reached as Tables["PO_iPurchase_Tax"].
			Add("PO_iPurchase_Tax", "dtDate:t,iPage,sFinal_Code");
			Add("Recur", "Description,Journal,rcrDate:t");
			Add("TaxData", "ACCOUNT_ID,Account_Name,AccountID,AccountTo,AMOUNT:d,BRANCH_ID,CREATE_BY,CREATE_DATE:t,Credit:d," +
				"CUST_CODE,CustomerCode,CustomerName,DebitAccount_Id,Description,Discount:d,DocAmountEx:d,DocRefDate:t," +
				"DocRefNumber,DocRefTransType,DueDate:t,Employee_Id,ExtraDescription,Item_Id,LineNo,LocalSubTotal:d," +
				"LocalTaxAmt:d,NAME,OtherAccount_Id,PERIOD_NUMBER,Quantity:d,Rate:d,Reg_Date:t,RowID,SalesInvoiceNo," +
				"Tax_Id,TAX_TYPE,TaxAmount:d,TaxAmt:d,TaxBaseAmount:d,TaxCode,TaxRate:d,TaxRefNumber,TaxTxnNo,Total:d," +
				"TotalAmount:d,TotalFC:d,TranAmount:d,TranNoPGG,TxDate:t,TxRefNo,VAT_AMOUNT:d,VOUCHER,VOUCHER_DATE:t," +
				"WTaxAmount:d,WTaxRate:d");
		}
		/// <summary>
		/// Each property looks up its table by name on every call, and the indexer returns null for
		/// a name that is not in Tables.
		/// </summary>
		public DataTable AccBalance => Tables["AccBalance"];
		public DataTable AccInformation => Tables["AccInformation"];
		public DataTable AccountDate => Tables["AccountDate"];
		public DataTable AccPeriod => Tables["AccPeriod"];
		public DataTable BFRecords => Tables["BFRecords"];
		public TypedTable BFRecords1 => (TypedTable)Tables["BFRecords1"];
		public DataTable elql => Tables["elql"];
		public DataTable FixedAssets => Tables["FixedAssets"];
		public DataTable GLMast => Tables["GLMast"];
		public DataTable GLTran => Tables["GLTran"];
		public DataTable mstAcc => Tables["mstAcc"];
		public DataTable PeriodDetail => Tables["PeriodDetail"];
		public DataTable Recur => Tables["Recur"];
		public DataTable TaxData => Tables["TaxData"];
	}
}
