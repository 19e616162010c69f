// Typed DataSet dsBank (no XSD): the tables the code names, with the columns
// that it binds, sorts, filters, reads and writes; DataTable.Load(reader) adds the others. No keys,
// relations or typed rows: the code uses none.
using System.Data;

namespace LorveNia
{
	public class dsBank : TypedDataSet
	{
		/// <summary>
		/// The tables are added in this order, so Tables[0] is AgingCurrency. Each name must be
		/// unique, because a repeated name makes DataTableCollection.Add throw
		/// DuplicateNameException.
		/// </summary>
		public dsBank() : base("dsBank")
		{
			Add("AgingCurrency");
			Add("AgingCurrencyR");
			Add("BankDetail", "CheckAmt:d");
			Add("BankDetailR11");
			Add("BankDetailR12");
			Add("GLMastR1");
			Add("BankR", "AccNo,BaseAmt:d,CreateDate:t,CreditTerm:d,CurAmt:d,Date_:t,ModifiedDate:t,Ref_1,Ref_2,TrAmt:d,VouNo");
			Add("BankR1", "AccumulatedDepr_AmtHC:d,Amount_TRANBL:d,Amount_TRANBLR:d,BT_TYPEID,CreateDate:t,CUS_CUSTOMERId," +
				"Description,TransactionDate:t,TransactionNumber,UserId");
			Add("CashFlowProject");
			// Reconciled is a bool, so a new row holds DBNull there until it is set, and a filter
			// such as Reconciled = true matches only rows that hold true. The dates are DateTime,
			// so they compare as dates.
			Add("CheckDetail", "AC,Acc_ID,AccountID,Amount:d,CheckAmount:d,CheckDate:t,Customer,Date:t,MC,Note,QtyMC:d,Reconciled:b," +
				"ReconcileDate:t,UnitPriceMC:d,Xch");
			Add("CustomerAgeR");
			Add("OSDetail");
			Add("Outstanding", "Code");
			// OutstandingPS fixes every money field as a double and CheckClear and CheckDelivery
			// as bools before any Load. Codes such as TransID and FlowType stay strings.
			Add("OutstandingPS", "Amount:d,AmountCur:d,AmountMC:d,Balance:d,CashAccountNo,CheckBF,CheckClear:b,CheckDelivery:b," +
				"DocDate:t,DueDate:t,ExchangeRateMC:d,FlowType,Payment:d,PivotAmount:d,Rate:d,Remark,TransID,Type," +
				"VendorName");
		}
		/// <summary>
		/// A property returns null if its name is missing from Tables, because the indexer does not
		/// throw for an unknown name.
		/// </summary>
		public DataTable AgingCurrency => Tables["AgingCurrency"];
		public DataTable AgingCurrencyR => Tables["AgingCurrencyR"];
		public DataTable BankDetail => Tables["BankDetail"];
		public DataTable BankDetailR11 => Tables["BankDetailR11"];
		public DataTable BankDetailR12 => Tables["BankDetailR12"];
		public DataTable GLMastR1 => Tables["GLMastR1"];
		public DataTable BankR => Tables["BankR"];
		public DataTable BankR1 => Tables["BankR1"];
		public DataTable CashFlowProject => Tables["CashFlowProject"];
		public DataTable CheckDetail => Tables["CheckDetail"];
		public DataTable CustomerAgeR => Tables["CustomerAgeR"];
		public DataTable OSDetail => Tables["OSDetail"];
		public DataTable Outstanding => Tables["Outstanding"];
		public DataTable OutstandingPS => Tables["OutstandingPS"];
	}
}
