/*
 * Rebuilds the journal lines for the current bank payment or receipt record by emptying the asxz
 * list and appending rows to it through the form's BindingContext. Amounts come from the current
 * row of asrg, the form's numeric fields (asua, asud, astv, astw, astx, asty, astz, asuc), several
 * text and combo controls, and each row of asrf. Every line carries the same header values (PDMNo,
 * BPCNo, dates, description, currency, rate, bank name) plus either a Received or a Paid amount,
 * and a zero amount adds no line. The bank line is added first, then the received-side lines, then
 * the paid-side lines, then local tax pairs per asrf row. The current asrg row is also updated
 * when its Amount is positive, and asrj is left pointing at the last line added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace LorveNia
{
    public partial class FrmBankPayRec : MDIForm
    {
		/// <summary>
		/// Reads the positions of asrg and asxc as they stand, so the caller must have moved both
		/// to the record being posted before calling; the journal for any other record is discarded
		/// by the clear below.
		/// </summary>
		private void FillJournalEntries()
        {
			// Clearing the backing table, not just the list, makes the rebuild start from no rows;
			// this is skipped when the list is already empty.
			if (this.asxz.Count > 0)
			{
				DataTable dataTable = this.asxz.Table;
				dataTable.Clear();
			}
			// Currency falls back to assx and the rate to atge's text; the currency is replaced by
			// the current asxc row's CurrencyCode when asxc has a position (-1 means no current
			// row).
			string currencyCode = this.assx;
			string exchangeRate = this.atge.Text;
			if (this.BindingContext[this.asxc].Position != -1)
			{
				currencyCode = this.asxc[this.BindingContext[this.asxc].Position]["CurrencyCode"].ToString();
			}
			double amount = 0.0;
			double bankAmount = 0.0;
			double bankCharge = 0.0;
			double bankChargeTax = 0.0;
			double localTax = 0.0;
			double adjustment = 0.0;
			// Each read from the current asrg row swallows any failure and leaves 0, which then
			// suppresses that line; a DBNull cell fails the unboxing, and so does a number stored
			// as another type such as decimal.
			try
			{
				amount = (double)this.asrg[this.BindingContext[this.asrg].Position]["Amount"];
			}
			catch
			{
			}
			try
			{
				bankChargeTax = (double)this.asrg[this.BindingContext[this.asrg].Position]["BankChargeTax"];
			}
			catch
			{
			}
			try
			{
				bankCharge = (double)this.asrg[this.BindingContext[this.asrg].Position]["BankCharge"];
			}
			catch
			{
			}
			if (this.astv != 0.0 || this.astw != 0.0 || this.astx != 0.0)
			{
				// The bank line takes off astw + astx, which adjustment keeps with its sign. For
				// example, asua 1000, astw -30 and astx 10 give adjustment -20 and a bank line of
				// 1020. The -20 is then posted as a paid line of 20 to assm further down, and a
				// positive adjustment as a received line. If only astv is non-zero, astw + astx is
				// 0 and the result equals asua.
				bankAmount = this.asua - (this.astw + this.astx);
				adjustment = this.astw + this.astx;
			}
			else
			{
				bankAmount = this.asua;
			}
			// The description is read once so every line written below shares the same text.
			string description = this.atgq.Text;
			// The bank line is added unconditionally and always first; its account number comes
			// from atha's EditValue while its name is looked up from atha's displayed text.
			this.BindingContext[this.asxz].AddNew();
			// AddNew makes the new row Current on the list's currency manager; asrj captures it
			// and the row stays pending until EndEdit commits it. Every block below repeats this
			// AddNew, Current, fill, EndEdit sequence.
			this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
			this.asrj["PDMNo"] = this.atgt.Text;
			this.asrj["BPCNo"] = this.asrq;
			// This line stores aswi's date without its time part; the later lines store aswi.Value
			// as it is, time included.
			this.asrj["TransDate"] = this.aswi.Value.Date;
			this.asrj["AccNo"] = this.atha.EditValue;
			this.asrj["AccName"] = FrmMain.GetAccountName(this.atha.Text);
			this.asrj["Description"] = description;
			this.asrj["Received"] = bankAmount;
			this.asrj["Paid"] = 0;
			this.asrj["CurrencyCode"] = currencyCode;
			this.asrj["ExchangeRate"] = exchangeRate;
			this.asrj["BankName"] = this.aswq.Text;
			this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
			this.asrj.EndEdit();
			// A positive asud adds a received line against the AccNo column of the current asrg
			// row.
			if (this.asud > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.asrg[this.BindingContext[this.asrg].Position]["AccNo"].ToString();
				this.asrj["AccName"] = FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position]["AccNo"].ToString());
				this.asrj["Description"] = description;
				this.asrj["Received"] = this.asud;
				this.asrj["Paid"] = 0;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// The sign of bankChargeTax picks the side: positive goes to Received, negative goes
			// to Paid with the sign flipped, and 0 adds nothing. The account is whatever the asrg
			// row holds in its InterestRate column.
			if (bankChargeTax > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.asrg[this.BindingContext[this.asrg].Position]["InterestRate"].ToString();
				this.asrj["AccName"] = FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position]["InterestRate"].ToString());
				this.asrj["Description"] = description;
				this.asrj["Received"] = bankChargeTax;
				this.asrj["Paid"] = 0;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// For example, bankChargeTax -15 gives a line with Received 0 and Paid 15.
			if (bankChargeTax < 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.asrg[this.BindingContext[this.asrg].Position]["InterestRate"].ToString();
				this.asrj["AccName"] = FrmMain.GetAccountName(this.asrg[this.BindingContext[this.asrg].Position]["InterestRate"].ToString());
				this.asrj["Description"] = description;
				this.asrj["Received"] = 0;
				this.asrj["Paid"] = bankChargeTax * -1.0;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// A negative astv is posted as a received line to assl with its sign flipped, e.g. -50
			// gives Received 50; a positive astv goes to the paid side further down.
			if (this.astv < 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.assl;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.assl);
				this.asrj["Description"] = description;
				this.asrj["Received"] = this.astv * -1.0;
				this.asrj["Paid"] = 0;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// A positive adjustment (astw + astx) is a received line to assm; the negative case is
			// posted near the end as paid.
			if (adjustment > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.assm;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.assm);
				this.asrj["Description"] = description;
				this.asrj["Received"] = adjustment;
				this.asrj["Paid"] = 0;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// currentRow is the asrg row that is written back below; it is only committed when
			// amount is positive.
			DataRowView currentRow = (DataRowView)this.BindingContext[this.asrg].Current;
			if (amount > 0.0)
			{
				// Combo index 5 splits the payment into up to five paid lines from the misc fields
				// instead of one line of amount to assw.
				if (this.comboBox12.SelectedIndex == 5)
				{
					new MiscTable();
					double miscAmount1 = 0.0;
					double miscAmount2 = 0.0;
					double miscAmount3 = 0.0;
					double miscAmount4 = 0.0;
					double miscAmount5 = 0.0;
					string miscAccount1 = "";
					string miscAccount2 = "";
					string miscAccount3 = "";
					// Each selection defaults to an empty string when its combo has no
					// SelectedValue, since calling ToString on a null throws and the throw is
					// swallowed.
					try
					{
						miscAccount1 = this.aszs.SelectedValue.ToString();
					}
					catch
					{
					}
					try
					{
						miscAccount2 = this.aszr.SelectedValue.ToString();
					}
					catch
					{
					}
					try
					{
						miscAccount3 = this.asze.SelectedValue.ToString();
					}
					catch
					{
					}
					// Amounts that are blank or don't parse under the current culture stay 0;
					// since only positive amounts add a line, an empty field simply drops its
					// line.
					try
					{
						miscAmount1 = double.Parse(this.aszq.Text);
					}
					catch
					{
					}
					try
					{
						miscAmount2 = double.Parse(this.aszp.Text);
					}
					catch
					{
					}
					try
					{
						miscAmount3 = double.Parse(this.aszo.Text);
					}
					catch
					{
					}
					try
					{
						miscAmount4 = double.Parse(this.aszn.Text);
					}
					catch
					{
					}
					try
					{
						miscAmount5 = double.Parse(this.aszf.Text);
					}
					catch
					{
					}
					// The five amounts map in order to assg, aszs's account, aszr's account, assb
					// and asze's account.
					if (miscAmount1 > 0.0)
					{
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = this.assg;
						this.asrj["AccName"] = FrmMain.GetAccountName(this.assg);
						this.asrj["Description"] = description;
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = miscAmount1;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
					}
					if (miscAmount2 > 0.0)
					{
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = miscAccount1;
						this.asrj["AccName"] = FrmMain.GetAccountName(miscAccount1);
						this.asrj["Description"] = description;
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = miscAmount2;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
					}
					if (miscAmount3 > 0.0)
					{
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = miscAccount2;
						this.asrj["AccName"] = FrmMain.GetAccountName(miscAccount2);
						this.asrj["Description"] = description;
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = miscAmount3;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
					}
					if (miscAmount4 > 0.0)
					{
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = this.assb;
						this.asrj["AccName"] = FrmMain.GetAccountName(this.assb);
						this.asrj["Description"] = description;
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = miscAmount4;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
					}
					if (miscAmount5 > 0.0)
					{
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = miscAccount3;
						this.asrj["AccName"] = FrmMain.GetAccountName(miscAccount3);
						this.asrj["Description"] = description;
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = miscAmount5;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
					}
					// In this branch the asrg row gets its bank name from aszi instead of aswq and
					// CreditAccNo set to assb. The foreign and local amounts, rate, cost centres
					// and currency keep their existing values.
					currentRow["BankName"] = this.aszi.Text;
					currentRow["CreditAccNo"] = this.assb;
				}
				else
				{
					// A single paid line of the full asrg Amount goes to assw.
					this.BindingContext[this.asxz].AddNew();
					this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
					this.asrj["PDMNo"] = this.atgt.Text;
					this.asrj["BPCNo"] = this.asrq;
					this.asrj["TransDate"] = this.aswi.Value;
					this.asrj["AccNo"] = this.assw;
					this.asrj["AccName"] = FrmMain.GetAccountName(this.assw);
					this.asrj["Description"] = description;
					this.asrj["Received"] = 0;
					this.asrj["Paid"] = amount;
					this.asrj["CurrencyCode"] = currencyCode;
					this.asrj["ExchangeRate"] = exchangeRate;
					this.asrj["BankName"] = this.aswq.Text;
					this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
					this.asrj.EndEdit();
					// After the line, the asrg row's debit, credit and rate columns are zeroed and
					// its cost centres and currency emptied.
					currentRow["BankName"] = this.aswq.Text;
					currentRow["CreditAccNo"] = this.assw;
					currentRow["Debit_Foreign"] = 0;
					currentRow["Credit_Foreign"] = 0;
					currentRow["Debit_Local"] = 0;
					currentRow["Credit_Local"] = 0;
					currentRow["Exchange_Rate"] = 0;
					currentRow["Cost_Centre_1"] = "";
					currentRow["Cost_Centre_2"] = "";
					currentRow["Cost_Centre_3"] = "";
					currentRow["Cost_Centre_4"] = "";
					currentRow["Currency_Code"] = "";
				}
				// Commits the write-back to the asrg row; when amount is 0 or less the row is left
				// unedited.
				currentRow.EndEdit();
			}
			// A positive asty is a paid line to assp.
			if (this.asty > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.assp;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.assp);
				this.asrj["Description"] = description;
				this.asrj["Received"] = 0;
				this.asrj["Paid"] = this.asty;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// A positive astz is paid back to the same account as the first bank line, so that
			// account then appears on both sides.
			if (this.astz > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.atha.EditValue;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.atha.Text);
				this.asrj["Description"] = description;
				this.asrj["Received"] = 0;
				this.asrj["Paid"] = this.astz;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// The bank charge account number is taken from the text of athc, and its name is
			// looked up from that same text.
			if (bankCharge > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.athc.Text;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.athc.Text);
				this.asrj["Description"] = description;
				this.asrj["Received"] = 0;
				this.asrj["Paid"] = bankCharge;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// A non-zero asuc only switches these lines on; the amounts posted come from the
			// RAccountAmt and RAccountAmt1 columns of the asrg row.
			if (this.asuc != 0.0)
			{
				double otherAmount = 0.0;
				try
				{
					// A DBNull or non-double RAccountAmt leaves otherAmount at 0.
					otherAmount = (double)currentRow["RAccountAmt"];
				}
				catch
				{
				}
				// Unlike the second line, this one is added whenever asuc is non-zero, even when
				// RAccountAmt reads as 0; it then takes the received branch with the column's raw
				// value.
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["Description"] = description;
				// Account choice: ROtherAccNo when it is non-empty; otherwise asse when the
				// current asxc row's NRAccount equals boxed true; otherwise assf. A false, DBNull
				// or no asxc position all fall through to assf.
				if (!string.IsNullOrEmpty(currentRow["ROtherAccNo"].ToString()))
				{
					this.asrj["AccNo"] = currentRow["ROtherAccNo"];
					this.asrj["AccName"] = FrmMain.GetAccountName(currentRow["ROtherAccNo"].ToString());
				}
				else if (this.BindingContext[this.asxc].Position != -1 && object.Equals(this.asxc[this.BindingContext[this.asxc].Position]["NRAccount"], true))
				{
					this.asrj["AccNo"] = this.asse;
					this.asrj["AccName"] = FrmMain.GetAccountName(this.asse);
				}
				else
				{
					this.asrj["AccNo"] = this.assf;
					this.asrj["AccName"] = FrmMain.GetAccountName(this.assf);
				}
				// The column value is written unchanged on either side, so RAccountAmt -40 is
				// stored as Received -40, not 40, unlike the flipped negatives elsewhere.
				if (otherAmount > 0.0)
				{
					this.asrj["Received"] = 0;
					this.asrj["Paid"] = currentRow["RAccountAmt"];
				}
				else
				{
					this.asrj["Received"] = currentRow["RAccountAmt"];
					this.asrj["Paid"] = 0;
				}
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
				// Reset so that a failed read of RAccountAmt1 gives 0 instead of carrying over the
				// first amount.
				otherAmount = 0.0;
				try
				{
					otherAmount = (double)currentRow["RAccountAmt1"];
				}
				catch
				{
				}
				// The second line is added only when RAccountAmt1 is non-zero, using ROtherAccNo1
				// in the same fallback order as the first.
				if (otherAmount != 0.0)
				{
					this.BindingContext[this.asxz].AddNew();
					this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
					this.asrj["PDMNo"] = this.atgt.Text;
					this.asrj["BPCNo"] = this.asrq;
					this.asrj["TransDate"] = this.aswi.Value;
					this.asrj["Description"] = description;
					if (!string.IsNullOrEmpty(currentRow["ROtherAccNo1"].ToString()))
					{
						this.asrj["AccNo"] = currentRow["ROtherAccNo1"];
						this.asrj["AccName"] = FrmMain.GetAccountName(currentRow["ROtherAccNo1"].ToString());
					}
					else if (this.BindingContext[this.asxc].Position != -1 && object.Equals(this.asxc[this.BindingContext[this.asxc].Position]["NRAccount"], true))
					{
						this.asrj["AccNo"] = this.asse;
						this.asrj["AccName"] = FrmMain.GetAccountName(this.asse);
					}
					else
					{
						this.asrj["AccNo"] = this.assf;
						this.asrj["AccName"] = FrmMain.GetAccountName(this.assf);
					}
					if (otherAmount > 0.0)
					{
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = currentRow["RAccountAmt1"];
					}
					else
					{
						this.asrj["Received"] = currentRow["RAccountAmt1"];
						this.asrj["Paid"] = 0;
					}
					this.asrj["CurrencyCode"] = currencyCode;
					this.asrj["ExchangeRate"] = exchangeRate;
					this.asrj["BankName"] = this.aswq.Text;
					this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
					this.asrj.EndEdit();
				}
			}
			// A positive astv is a paid line to assl, mirroring the received line for a negative
			// astv above.
			if (this.astv > 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.assl;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.assl);
				this.asrj["Description"] = description;
				this.asrj["Received"] = 0;
				this.asrj["Paid"] = this.astv;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// A negative adjustment is paid to assm with its sign flipped; with astw -30 and astx
			// 10, Paid is 20.
			if (adjustment < 0.0)
			{
				this.BindingContext[this.asxz].AddNew();
				this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
				this.asrj["PDMNo"] = this.atgt.Text;
				this.asrj["BPCNo"] = this.asrq;
				this.asrj["TransDate"] = this.aswi.Value;
				this.asrj["AccNo"] = this.assm;
				this.asrj["AccName"] = FrmMain.GetAccountName(this.assm);
				this.asrj["Description"] = description;
				this.asrj["Received"] = 0;
				this.asrj["Paid"] = adjustment * -1.0;
				this.asrj["CurrencyCode"] = currencyCode;
				this.asrj["ExchangeRate"] = exchangeRate;
				this.asrj["BankName"] = this.aswq.Text;
				this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
				this.asrj.EndEdit();
			}
			// For each asrf row whose GST flag is false and whose LocalTaxAmount and Amount are
			// both positive, two lines are added: the tax received to asss and the same tax paid
			// to asst, so each pair nets to zero.
			for (int index = 0; index < this.asrf.Count; index++)
			{
				if (!(bool)this.asrf[index]["GST"])
				{
					// Both values are reset on every row so a failed read gives 0 rather than the
					// previous row's value; amount is reused here, but its header value is no
					// longer needed at this point.
					localTax = 0.0;
					amount = 0.0;
					try
					{
						localTax = (double)this.asrf[index]["LocalTaxAmount"];
					}
					catch
					{
					}
					try
					{
						amount = (double)this.asrf[index]["Amount"];
					}
					catch
					{
					}
					// A row with tax but a zero or missing Amount adds no pair.
					if (localTax > 0.0 && amount > 0.0)
					{
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = this.asss;
						this.asrj["AccName"] = FrmMain.GetAccountName(this.asss);
						this.asrj["Description"] = description;
						this.asrj["Received"] = localTax;
						this.asrj["Paid"] = 0;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
						this.BindingContext[this.asxz].AddNew();
						this.asrj = (DataRowView)this.BindingContext[this.asxz].Current;
						this.asrj["PDMNo"] = this.atgt.Text;
						this.asrj["BPCNo"] = this.asrq;
						this.asrj["TransDate"] = this.aswi.Value;
						this.asrj["AccNo"] = this.asst;
						this.asrj["AccName"] = FrmMain.GetAccountName(this.asst);
						this.asrj["Description"] = description;
						this.asrj["Received"] = 0;
						this.asrj["Paid"] = localTax;
						this.asrj["CurrencyCode"] = currencyCode;
						this.asrj["ExchangeRate"] = exchangeRate;
						this.asrj["BankName"] = this.aswq.Text;
						this.asrj["BankPaidReceivedDate"] = this.aswr.Value.Date;
						this.asrj.EndEdit();
					}
				}
			}
        }
	}
}
