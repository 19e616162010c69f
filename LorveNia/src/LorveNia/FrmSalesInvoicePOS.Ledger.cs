/*
 * Saves a point-of-sale receipt and posts its general-ledger journal, and also handles form events
 * for customer lookup, batch lookup and set-item rows. SaveReceipt fills the shared receipt header
 * command from the selected payment type, either one method or a split across cash, card, voucher
 * and other, and then writes one detail row. PostGeneralLedger debits the payment accounts;
 * credits the receivable, any adjustment, any charge and, in perpetual mode, GST per tax code; and
 * reuses one journal command for every line. Every write runs only while postingEnabled is true,
 * and a failed write is passed to ReportPostingError without stopping the writes after it. The
 * set-item handlers share flags: a cell change arms the text-change handler, which then writes one
 * row and disarms itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        /// <summary>
        /// Writes the receipt header for the current receipt row and then its detail row. The
        /// header command is filled in one of two ways: a single payment method, where the whole
        /// receiptAmount goes to one amount column, or a split, where four amounts are read from
        /// the split fields. The detail row is written whatever the payment type, including when no
        /// type is selected.
        /// </summary>
        void SaveReceipt()
        {
            // The header, detail and stock-ledger commands in this file are bound to
            // FrmMain.pTransaction, so they commit or roll back with the rest of that transaction.
            cmdReceiptHeader.Transaction = FrmMain.pTransaction;

            int paymentType;
            // Index 0 fills Cash_amt, 1 fills Other_amt, 2 fills Credit_Card_amt, 3 fills
            // Voucher_amt, and 4 fills all four from the split fields. SelectedIndex is -1 when
            // nothing is chosen.
            paymentType = comboBox12.SelectedIndex;
            string cashId;
            cashId = "";
            // The current row is read again here so that POS_ID, Receipt_No, Bus_Doc_No and
            // Master_ID come from the receipt the form is showing now.
            currentReceipt = (DataRowView)this.BindingContext[receiptHeaderView].Current;

            // With no selection (-1), neither header branch runs and no header is written, but the
            // detail row below is still posted.
            if (paymentType >= 0 & paymentType != 4)
            {
                try
                {
                    // If the payment account combo has no selection, calling ToString on the null
                    // SelectedValue throws, and cashId keeps its empty value.
                    cashId = cboPaymentAccount.SelectedValue.ToString();
                }
                catch
                {
                }
                // Each case sets all ten payment parameters. This clears values that an earlier
                // receipt left on the shared command, so only the chosen method carries an amount.
                switch (paymentType)
                {
                    // The whole receiptAmount is booked as cash against cashAccountId. The account
                    // picked in the combo is not used here.
                    case 0:
                        cmdReceiptHeader.Parameters["@Cash_type_ID"].Value = "";
                        cmdReceiptHeader.Parameters["@Cash_Account_ID"].Value = cashAccountId;
                        cmdReceiptHeader.Parameters["@Cash_amt"].Value = receiptAmount;
                        cmdReceiptHeader.Parameters["@Credit_Card_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Voucher_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Other_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Credit_Card_Number"].Value = "";
                        cmdReceiptHeader.Parameters["@Voucher_No"].Value = "";
                        cmdReceiptHeader.Parameters["@Other_Payment_ID"].Value = "";
                        cmdReceiptHeader.Parameters["@Other_Credit_Account"].Value = "";
                        break;
                    // The payment reference text is stored as Cash_type_ID, and the amount goes to
                    // Other_amt against otherAccountId.
                    case 1:
                        cmdReceiptHeader.Parameters["@Cash_type_ID"].Value = txtPaymentReference.Text;
                        cmdReceiptHeader.Parameters["@Cash_Account_ID"].Value = otherAccountId;
                        cmdReceiptHeader.Parameters["@Cash_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Credit_Card_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Voucher_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Other_amt"].Value = receiptAmount;
                        cmdReceiptHeader.Parameters["@Credit_Card_Number"].Value = "";
                        cmdReceiptHeader.Parameters["@Voucher_No"].Value = "";
                        cmdReceiptHeader.Parameters["@Other_Payment_ID"].Value = "";
                        cmdReceiptHeader.Parameters["@Other_Credit_Account"].Value = "";
                        break;
                    // The selected account is written twice, as Cash_Account_ID and as
                    // Other_Payment_ID. The reference text becomes the card number.
                    case 2:
                        cmdReceiptHeader.Parameters["@Cash_type_ID"].Value = "";
                        cmdReceiptHeader.Parameters["@Cash_Account_ID"].Value = cashId;
                        cmdReceiptHeader.Parameters["@Cash_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Credit_Card_amt"].Value = receiptAmount;
                        cmdReceiptHeader.Parameters["@Voucher_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Other_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Credit_Card_Number"].Value = txtPaymentReference.Text;
                        cmdReceiptHeader.Parameters["@Voucher_No"].Value = "";
                        cmdReceiptHeader.Parameters["@Other_Payment_ID"].Value = cashId;
                        cmdReceiptHeader.Parameters["@Other_Credit_Account"].Value = "";
                        break;
                    // The selected account is written as Cash_Account_ID and as
                    // Other_Credit_Account. The reference text becomes the voucher number.
                    case 3:
                        cmdReceiptHeader.Parameters["@Cash_type_ID"].Value = "";
                        cmdReceiptHeader.Parameters["@Cash_Account_ID"].Value = cashId;
                        cmdReceiptHeader.Parameters["@Cash_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Credit_Card_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Voucher_amt"].Value = receiptAmount;
                        cmdReceiptHeader.Parameters["@Other_amt"].Value = 0;
                        cmdReceiptHeader.Parameters["@Credit_Card_Number"].Value = "";
                        cmdReceiptHeader.Parameters["@Voucher_No"].Value = txtPaymentReference.Text;
                        cmdReceiptHeader.Parameters["@Other_Payment_ID"].Value = "";
                        cmdReceiptHeader.Parameters["@Other_Credit_Account"].Value = cashId;
                        break;
                }

                // These fields are common to every single-method case. Currency_id is fixed to
                // "HKD", while the transaction currency and fx rate come from currencyId and
                // fxRate.
                cmdReceiptHeader.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                cmdReceiptHeader.Parameters["@Batch_ID"].Value = txtBatchId.Text;
                cmdReceiptHeader.Parameters["@POS_ID"].Value = currentReceipt["POS_ID"];
                cmdReceiptHeader.Parameters["Receipt_No"].Value = currentReceipt["Receipt_No"];
                cmdReceiptHeader.Parameters["@Receipt_Date"].Value = dtpReceiptDate.Value.Date;
                cmdReceiptHeader.Parameters["@Source"].Value = txtSource.Text;
                cmdReceiptHeader.Parameters["@Transaction_amt"].Value = receiptAmount;
                cmdReceiptHeader.Parameters["@Transaction_currency_ID"].Value = currencyId;
                cmdReceiptHeader.Parameters["@Database_ID"].Value = "LORVENIA";
                cmdReceiptHeader.Parameters["@Approved"].Value = true;
                cmdReceiptHeader.Parameters["@Transaction_fx_rate"].Value = fxRate;
                cmdReceiptHeader.Parameters["@Bus_Doc_Date"].Value = dtpBusDocDate.Value.Date;
                cmdReceiptHeader.Parameters["Bus_Doc_No"].Value = currentReceipt["Bus_Doc_No"];
                cmdReceiptHeader.Parameters["@Currency_id"].Value = "HKD";
                cmdReceiptHeader.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;

                // When postingEnabled is false, the parameters are filled but nothing is sent.
                try
                {
                    if (postingEnabled == true)
                    {
                        cmdReceiptHeader.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    // The error is reported and the method goes on, so the detail row is still
                    // attempted after a failed header.
                    ReportPostingError(ex.Message);
                }
            }
            else if (paymentType == 4)
            {
                // In split mode, every amount starts at 0 and stays 0 unless its field parses. For
                // example, a blank card field gives creditCardAmt 0.
                double cashAmt;
                double creditCardAmt;
                double voucherAmt;
                double otherAmt;
                cashAmt = 0;
                creditCardAmt = 0;
                voucherAmt = 0;
                otherAmt = 0;
                string cardId;
                cardId = "";
                string voucherId;
                voucherId = "";
                try
                {
                    // The card and voucher accounts come from their own split combos. An empty
                    // combo leaves the id as an empty string.
                    cardId = cboSplitCardAccount.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    voucherId = cboSplitVoucherAccount.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    cashAmt = double.Parse(txtSplitCashAmount.Text);
                }
                catch
                {
                }
                try
                {
                    creditCardAmt = double.Parse(txtSplitCardAmount.Text);
                }
                catch
                {
                }
                try
                {
                    voucherAmt = double.Parse(txtSplitVoucherAmount.Text);
                }
                catch
                {
                }
                try
                {
                    otherAmt = double.Parse(txtSplitOtherAmount.Text);
                }
                catch
                {
                }
                // Transaction_amt below is still receiptAmount, whatever the split fields add up
                // to. For example, split amounts of 60 and 30 on a receipt of 100 still record 100
                // as the transaction amount.
                cmdReceiptHeader.Parameters["@Cash_type_ID"].Value = txtSplitOtherType.Text;
                cmdReceiptHeader.Parameters["@Cash_Account_ID"].Value = otherAccountId;
                cmdReceiptHeader.Parameters["@Cash_amt"].Value = cashAmt;
                cmdReceiptHeader.Parameters["@Credit_Card_amt"].Value = creditCardAmt;
                cmdReceiptHeader.Parameters["@Voucher_amt"].Value = voucherAmt;
                cmdReceiptHeader.Parameters["@Other_amt"].Value = otherAmt;
                cmdReceiptHeader.Parameters["@Credit_Card_Number"].Value = txtSplitCardNumber.Text;
                cmdReceiptHeader.Parameters["@Voucher_No"].Value = txtSplitVoucherNumber.Text;
                // The card account goes into Other_Payment_ID and the voucher account into
                // Other_Credit_Account, the same slots that single-method cases 2 and 3 use.
                cmdReceiptHeader.Parameters["@Other_Payment_ID"].Value = cardId;
                cmdReceiptHeader.Parameters["@Other_Credit_Account"].Value = voucherId;

                cmdReceiptHeader.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                cmdReceiptHeader.Parameters["@Batch_ID"].Value = txtBatchId.Text;
                cmdReceiptHeader.Parameters["@POS_ID"].Value = currentReceipt["POS_ID"];
                cmdReceiptHeader.Parameters["Receipt_No"].Value = currentReceipt["Receipt_No"].ToString();
                // The split branch takes its receipt date from the split date picker, not from
                // dtpReceiptDate.
                cmdReceiptHeader.Parameters["@Receipt_Date"].Value = dtpSplitReceiptDate.Value.Date;
                cmdReceiptHeader.Parameters["@Source"].Value = txtSource.Text;
                cmdReceiptHeader.Parameters["@Transaction_amt"].Value = receiptAmount;
                cmdReceiptHeader.Parameters["@Transaction_currency_ID"].Value = currencyId;
                cmdReceiptHeader.Parameters["@Database_ID"].Value = "LORVENIA";
                cmdReceiptHeader.Parameters["@Approved"].Value = true;
                cmdReceiptHeader.Parameters["@Transaction_fx_rate"].Value = fxRate;
                cmdReceiptHeader.Parameters["@Bus_Doc_Date"].Value = dtpBusDocDate.Value.Date;
                cmdReceiptHeader.Parameters["Bus_Doc_No"].Value = currentReceipt["Bus_Doc_No"];
                cmdReceiptHeader.Parameters["@Currency_id"].Value = "HKD";
                cmdReceiptHeader.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (postingEnabled == true)
                    {
                        cmdReceiptHeader.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    ReportPostingError(ex.Message);
                }
            }

            // Tax_amt and Transaction_amt are both set to receiptAmount. Credit_amt is passed as
            // the raw text of txtDetailAmount, not as a parsed number.
            cmdReceiptDetail.Transaction = FrmMain.pTransaction;
            cmdReceiptDetail.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
            cmdReceiptDetail.Parameters["Master_ID"].Value = currentReceipt["Master_ID"];
            // This is the same GetWord key that PostGeneralLedger uses for its line descriptions.
            cmdReceiptDetail.Parameters["@Account_ID"].Value = FrmMain.GetWord("1282763");
            cmdReceiptDetail.Parameters["Tax_amt"].Value = receiptAmount;
            cmdReceiptDetail.Parameters["@Transaction_amt"].Value = receiptAmount;
            cmdReceiptDetail.Parameters["@Database_ID"].Value = "LORVENIA";
            cmdReceiptDetail.Parameters["@Transaction_fx_rate"].Value = fxRate;
            cmdReceiptDetail.Parameters["@Credit_amt"].Value = txtDetailAmount.Text;
            cmdReceiptDetail.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (postingEnabled == true)
                {
                    cmdReceiptDetail.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                ReportPostingError(ex.Message);
            }
        }


        /// <summary>
        /// Posts the journal for the current receipt through the shared cmdJournalLine command. The
        /// order is: payment debits, the receivable credit, an optional adjustment line, an
        /// optional charge line, and then GST lines in perpetual mode. Each block sets all twelve
        /// journal parameters before it executes, because the command is reused and any value left
        /// unset would carry over from the line before.
        /// </summary>
        void PostGeneralLedger()
        {
            int count;

            FrmSalesInvoicePOS me = this;
            me.currentReceipt = (DataRowView)this.BindingContext[receiptHeaderView].Current;
            // This value becomes the Line_description of every journal line, sometimes followed by
            // a reference. It is never used as an account.
            string AR_PT_AccountId = FrmMain.GetWord("1282763");

            bool found;
            // Groups the sales lines by trimmed GST_Tax_Code into ten slots at first; the arrays
            // grow when more distinct codes are found.
            double[] taxAmt = new double[10];
            string[] taxCode = new string[10];
            int rateTableIdx;
            double gstAmt;

            // rateTableIdx points to the last filled slot. It stays -1 when there are no sales
            // lines.
            rateTableIdx = -1;
            gstAmt = 0;
            // totalGstAmount is a field. It is reset here so that repeated calls do not add up,
            // and it later drives both the GST debit and the early return.
            totalGstAmount = 0;
            for (count = 0; count < salesLinesView.Count; count++)
            {
                try
                {
                    // The unboxing cast works only when the column holds a double. DBNull or any
                    // other boxed type goes to the catch and counts as 0.
                    gstAmt = (double)salesLinesView[count]["GST_Amt"];
                }
                catch
                {
                    gstAmt = 0;
                }
                totalGstAmount = totalGstAmount + gstAmt;
                found = false;
                // Unfilled slots hold null. A trimmed ToString result is never null, so only
                // filled slots can match.
                for (int i = 0; i < taxCode.Length; i++)
                {
                    if (taxCode[i] == salesLinesView[count]["GST_Tax_Code"].ToString().Trim())
                    {
                        found = true;
                        try
                        {
                            // Accumulates the GST amount per code, for example two lines
                            // with code X at 5 each give taxAmt 10 for X. This value is later
                            // credited as-is.
                            taxAmt[i] = taxAmt[i] + gstAmt;
                        }
                        catch
                        {
                        }
                        break;
                    }
                }

                if (found == false)
                {
                    rateTableIdx++;
                    // The arrays double when the next free index equals the length. For example,
                    // the 11th distinct code gives rateTableIdx 10, so both arrays grow to 20.
                    if (rateTableIdx == taxCode.Length)
                    {
                        Array.Resize(ref taxCode, taxCode.Length * 2);
                        Array.Resize(ref taxAmt, taxAmt.Length * 2);
                    }
                    // Codes are trimmed, so "A " and "A" share one slot. A blank code gets its own
                    // slot holding "", which later maps to the default tax account.
                    taxCode[rateTableIdx] = salesLinesView[count]["GST_Tax_Code"].ToString().Trim();
                    try
                    {
                        taxAmt[rateTableIdx] = gstAmt;
                    }
                    catch
                    {
                    }
                }
            }

            // The split fields are parsed again here, separately from SaveReceipt, with the same
            // rule that an unparsable field counts as 0.
            double cashAmt = 0;
            double creditCardAmt = 0;
            double voucherAmt = 0;
            double otherAmt = 0;
            string cashId = "";
            try
            {
                cashAmt = double.Parse(txtSplitCashAmount.Text);
            }
            catch
            {
            }
            try
            {
                creditCardAmt = double.Parse(txtSplitCardAmount.Text);
            }
            catch
            {
            }
            try
            {
                voucherAmt = double.Parse(txtSplitVoucherAmount.Text);
            }
            catch
            {
            }
            try
            {
                otherAmt = double.Parse(txtSplitOtherAmount.Text);
            }
            catch
            {
            }


            // The comparison is made in decimal, so tiny double rounding does not matter. For
            // example, split fields of 60 and 40 against a receipt of 100 post per-method debits.
            // Any other difference posts one debit for the whole receipt instead. When no split is
            // entered, all four amounts are 0, so this branch is taken only if receiptAmount is also 0.
            if ((decimal)cashAmt + (decimal)creditCardAmt + (decimal)voucherAmt + (decimal)otherAmt == (decimal)receiptAmount)
            {
                // Only methods with a positive amount post a line, so a zero or negative split
                // amount produces no journal entry.
                if (cashAmt > 0)
                {
                    cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                    cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                    cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                    cmdJournalLine.Parameters["@Account_ID"].Value = cashAccountId;
                    cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = cashCustSuppId;
                    cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId;
                    cmdJournalLine.Parameters["@DR_amt"].Value = cashAmt;
                    cmdJournalLine.Parameters["@CR_amt"].Value = 0;
                    cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                    cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                    cmdJournalLine.Parameters["@Department_ID"].Value = "";
                    cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (postingEnabled == true)
                        {
                            cmdJournalLine.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ReportPostingError(ex.Message);
                    }
                }
                if (creditCardAmt > 0)
                {
                    try
                    {
                        // cashId is reused for the card account. If the card combo has no
                        // selection, the id stays empty.
                        cashId = cboSplitCardAccount.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                    cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                    cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                    cmdJournalLine.Parameters["@Account_ID"].Value = cashId;
                    cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = "";
                    cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId + "/ " + txtSplitCardNumber.Text;
                    cmdJournalLine.Parameters["@DR_amt"].Value = creditCardAmt;
                    cmdJournalLine.Parameters["@CR_amt"].Value = 0;
                    cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                    cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                    cmdJournalLine.Parameters["@Department_ID"].Value = "";
                    cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (postingEnabled == true)
                        {
                            cmdJournalLine.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ReportPostingError(ex.Message);
                    }
                }
                if (voucherAmt > 0)
                {
                    try
                    {
                        // If the voucher combo has no selection, cashId keeps its earlier value:
                        // the card account when the card block set one, otherwise empty.
                        cashId = cboSplitVoucherAccount.SelectedValue.ToString();
                    }
                    catch
                    {
                    }
                    cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                    cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                    cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                    cmdJournalLine.Parameters["@Account_ID"].Value = cashId;
                    cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = "";
                    cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId + "/ " + txtSplitVoucherNumber.Text;
                    cmdJournalLine.Parameters["@DR_amt"].Value = voucherAmt;
                    cmdJournalLine.Parameters["@CR_amt"].Value = 0;
                    cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                    cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                    cmdJournalLine.Parameters["@Department_ID"].Value = "";
                    cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (postingEnabled == true)
                        {
                            cmdJournalLine.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ReportPostingError(ex.Message);
                    }
                }
                if (otherAmt > 0)
                {
                    cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                    cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                    cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                    cmdJournalLine.Parameters["@Account_ID"].Value = otherAccountId;
                    cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = otherCustSuppId;
                    cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId + "/ " + txtSplitOtherType.Text;
                    cmdJournalLine.Parameters["@DR_amt"].Value = otherAmt;
                    cmdJournalLine.Parameters["@CR_amt"].Value = 0;
                    cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                    cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                    cmdJournalLine.Parameters["@Department_ID"].Value = "";
                    cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (postingEnabled == true)
                        {
                            cmdJournalLine.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ReportPostingError(ex.Message);
                    }
                }
            }
            else
            {
                // When the split does not match receiptAmount, a single debit is posted for the
                // whole receipt. For index 4 or no selection, no case matches and cashId keeps its
                // empty initial value.
                switch (comboBox12.SelectedIndex)
                {
                    case 0:
                        cashId = cashAccountId;
                        break;
                    case 1:
                        cashId = otherAccountId;
                        break;
                    case 2:
                    case 3:
                        try
                        {
                            cashId = cboPaymentAccount.SelectedValue.ToString();
                        }
                        catch
                        {
                        }
                        break;
                }
                cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                cmdJournalLine.Parameters["@Account_ID"].Value = cashId;
                cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = "";
                cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId + "/ " + txtPaymentReference.Text;
                cmdJournalLine.Parameters["@DR_amt"].Value = receiptAmount;
                cmdJournalLine.Parameters["@CR_amt"].Value = 0;
                cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                cmdJournalLine.Parameters["@Department_ID"].Value = "";
                cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (postingEnabled == true)
                    {
                        cmdJournalLine.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    ReportPostingError(ex.Message);
                }
            }



            // The receivable credit is always posted, whichever payment branch ran above.
            cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
            cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
            cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];

            string arCustomerId;
            try
            {
                // A blank or missing Cust_Supp_ID on the receipt sends the credit to arAccountId
                // with arCustSuppId. Otherwise the customer id itself is used as the account.
                arCustomerId = currentReceipt["Cust_Supp_ID"].ToString().Trim();
            }
            catch
            {
                arCustomerId = "";
            }
            if (string.IsNullOrEmpty(arCustomerId))
            {
                cmdJournalLine.Parameters["@Account_ID"].Value = arAccountId;
                cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = arCustSuppId;
            }
            else
            {
                cmdJournalLine.Parameters["@Account_ID"].Value = arCustomerId;
                cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = "";
            }
            cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId;
            cmdJournalLine.Parameters["@DR_amt"].Value = 0;
            // Charge and adjustment are taken out of the receivable credit, because they post
            // their own credits below. For example, a receipt of 100 with charge 5 and adjustment
            // 3 gives a receivable credit of 92, which with the 5 and the 3 makes 100.
            cmdJournalLine.Parameters["@CR_amt"].Value = receiptAmount - chargeAmount - adjustmentAmount;
            cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
            cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
            cmdJournalLine.Parameters["@Department_ID"].Value = "";
            cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (postingEnabled == true)
                {
                    cmdJournalLine.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                ReportPostingError(ex.Message);
            }


            // Any nonzero adjustment posts a line. A negative adjustment raises the receivable
            // credit above and is offset here by a debit.
            if (adjustmentAmount != 0)
            {
                cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                cmdJournalLine.Parameters["@Account_ID"].Value = adjustmentAccountId;
                cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = adjustmentCustSuppId;
                cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId;
                // A positive adjustment becomes a credit and a negative one a debit of its
                // absolute value. For example, an adjustment of -3 posts DR 3 and CR 0.
                cmdJournalLine.Parameters["@DR_amt"].Value = adjustmentAmount < 0 ? -adjustmentAmount : 0;
                cmdJournalLine.Parameters["@CR_amt"].Value = adjustmentAmount > 0 ? adjustmentAmount : 0;
                cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                cmdJournalLine.Parameters["@Department_ID"].Value = "";
                cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (postingEnabled == true)
                    {
                        cmdJournalLine.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    ReportPostingError(ex.Message);
                }
            }

            // Only a positive charge posts a line.
            if (chargeAmount > 0)
            {
                cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                cmdJournalLine.Parameters["@Account_ID"].Value = chargeAccountId;
                cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = "";
                cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId + "/ " + txtPaymentReference.Text;
                cmdJournalLine.Parameters["@DR_amt"].Value = 0;
                cmdJournalLine.Parameters["@CR_amt"].Value = chargeAmount;
                cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                cmdJournalLine.Parameters["@Department_ID"].Value = "";
                cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (postingEnabled == true)
                    {
                        cmdJournalLine.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    ReportPostingError(ex.Message);
                }
            }

            // With no GST on any line, the method ends here, after the receivable, adjustment and
            // charge lines have already posted.
            if (totalGstAmount == 0)
            {
                return;
            }


            // When pbPerpetual is false, no GST lines are posted even if the sales lines carry
            // GST.
            if (FrmMain.pbPerpetual == true)
            {
                cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                cmdJournalLine.Parameters["@Account_ID"].Value = gstAccountId;
                cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = gstCustSuppId;
                cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId;
                // One debit for the total GST is balanced by the per-code credits below. Each
                // line's GST was added both to the total and to exactly one slot, so the credits
                // sum to this debit.
                cmdJournalLine.Parameters["@DR_amt"].Value = totalGstAmount;
                cmdJournalLine.Parameters["@CR_amt"].Value = 0;
                cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                cmdJournalLine.Parameters["@Department_ID"].Value = "";
                cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (postingEnabled == true)
                    {
                        cmdJournalLine.ExecuteNonQuery();
                    }
                }
                catch (System.Exception ex)
                {
                    ReportPostingError(ex.Message);
                }
                // One credit is posted per distinct code. For example, lines coded A at 5 and 5
                // and B at 3 give a debit of 13 and credits of 10 for A and 3 for B.
                for (count = 0; count <= rateTableIdx; count++)
                {
                    cmdJournalLine.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
                    cmdJournalLine.Parameters["@Source"].Value = "LORVENIA";
                    cmdJournalLine.Parameters["@Bus_Doc_Date"].Value = currentReceipt["Receipt_Date"];
                    if (string.IsNullOrEmpty(taxCode[count]))
                    {
                        cmdJournalLine.Parameters["@Account_ID"].Value = defaultTaxAccountId;
                        cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = defaultTaxCustSuppId;
                    }
                    else
                    {
                        // A non-blank tax code is used directly as the account id, and its account
                        // name as Cust_Supp_ID.
                        cmdJournalLine.Parameters["@Account_ID"].Value = taxCode[count];
                        cmdJournalLine.Parameters["@Cust_Supp_ID"].Value = FrmMain.GetAccountName(taxCode[count]);
                    }
                    cmdJournalLine.Parameters["@Line_description"].Value = AR_PT_AccountId;
                    cmdJournalLine.Parameters["@DR_amt"].Value = 0;
                    cmdJournalLine.Parameters["@CR_amt"].Value = taxAmt[count];
                    cmdJournalLine.Parameters["@Transaction_fx_rate"].Value = fxRate;
                    cmdJournalLine.Parameters["Pymt_Type"].Value = currentReceipt["Pymt_Type"];
                    cmdJournalLine.Parameters["@Department_ID"].Value = "";
                    cmdJournalLine.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (postingEnabled == true)
                        {
                            cmdJournalLine.ExecuteNonQuery();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        ReportPostingError(ex.Message);
                    }
                }
            }
        }


        /// <summary>
        /// Adds amt to the stock column and to Transaction_amt of an existing general-ledger detail
        /// row for busDocNo. The stock column is chosen by stockColumnNo. If no row matches,
        /// nothing is written. Only the first row the query returns is read, and the update is
        /// limited to that row's Line_no.
        /// </summary>
        void UpdateLedgerStockAmount(double amt, string busDocNo)
        {
            double lineAmt;
            double totalTaxAmt;
            double taxAmt;
            int lineNo;
            string stockId;
            bool found;
            lineAmt = 0;
            totalTaxAmt = 0;
            taxAmt = 0;
            lineNo = 0;
            found = false;
            // The column name is built from stockColumnNo. For example, 3 gives "STK3". The name
            // is placed straight into both SQL texts.
            stockId = "STK" + stockColumnNo.ToString();
            // Single quotes in busDocNo are doubled so the value stays inside its SQL string
            // literal.
            cmdLedgerQuery.CommandText = "Select Transaction_amt, Tax_amt, " + stockId + ", Line_no from JT_Generalledger_D where Bus_Doc_No='" + busDocNo.Replace("'", "''") + "'";
            cmdLedgerQuery.Transaction = FrmMain.pTransaction;
            ledgerReader = cmdLedgerQuery.ExecuteReader();
            // Only the first returned row is read. Each field that fails to parse keeps its 0
            // default.
            if (ledgerReader.HasRows == true && ledgerReader.Read())
            {
                try
                {
                    lineAmt = double.Parse(ledgerReader["Transaction_amt"].ToString());
                }
                catch
                {
                }
                try
                {
                    totalTaxAmt = double.Parse(ledgerReader["Tax_amt"].ToString());
                }
                catch
                {
                }
                try
                {
                    // Despite its name, taxAmt holds the current value of the stock column, not
                    // Tax_amt.
                    taxAmt = double.Parse(ledgerReader[stockId].ToString());
                }
                catch
                {
                }
                try
                {
                    lineNo = int.Parse(ledgerReader["Line_no"].ToString());
                }
                catch
                {
                }
                found = true;
            }
            // The reader is closed before the early return and before the update, so the
            // connection is free for the next command.
            ledgerReader.Close();

            if (found == false)
            {
                return;
            }
            cmdLedgerUpdate.Transaction = FrmMain.pTransaction;
            cmdLedgerUpdate.CommandText = "Update JT_Generalledger_D set " + stockId + "=@Stock_amt,Tax_amt=@Tax_amt,Transaction_amt=@Transaction_amt WHERE Bus_Doc_No=@Bus_Doc_No and Line_no=@Line_no";
            cmdLedgerUpdate.Parameters["@Counter_ID"].Value = FrmMain.psEmployee_id;
            // With amt 50, a stock column of 30 and Transaction_amt 200, the row becomes 80 and
            // 250.
            cmdLedgerUpdate.Parameters["STK"].Value = amt + taxAmt;
            // Tax_amt is written back with the value just read, so it does not change.
            cmdLedgerUpdate.Parameters["Tax_amt"].Value = totalTaxAmt;
            cmdLedgerUpdate.Parameters["Transaction_amt"].Value = amt + lineAmt;
            cmdLedgerUpdate.Parameters["Bus_Doc_No"].Value = busDocNo;
            cmdLedgerUpdate.Parameters["Line_no"].Value = lineNo;
            cmdLedgerUpdate.Parameters["Database_TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                if (postingEnabled == true)
                {
                    cmdLedgerUpdate.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                ReportPostingError(ex.Message);
            }
        }


        /// <summary>
        /// When the customer id changes in add or edit mode, leaving the box fills address and
        /// attention from the customer list. If the id has not changed since the last leave,
        /// nothing happens.
        /// </summary>
        void OnCustomerIdLeave(object sender, System.EventArgs e)
        {
            if ((isAdding == true | isEditing == true) & customerChanged == true)
            {
                FrmSalesInvoicePOS me = this;
                // The flag is cleared before the lookup, so an id that is not found also uses up
                // the change, and leaving again does nothing until the text changes.
                me.customerChanged = false;
                int idx;
                // DataView.Find searches on the view's sort key and returns -1 when no row
                // matches. In that case the address fields keep their current text.
                idx = customersView.Find(txtCustomerId.Text);
                if (idx == -1)
                {
                    return;
                }
                txtAddress.Text = customersView[idx]["Address1"].ToString().Trim();
                txtAttention.Text = customersView[idx]["Attention"].ToString().Trim();
                // Focus passes through the address and attention boxes and ends on txtSource.
                txtAddress.Focus();
                txtAttention.Focus();
                txtSource.Focus();
            }
        }


        /// <summary>
        /// Text changes made outside add or edit mode leave the flag untouched, so leaving the box
        /// afterwards does not trigger a lookup.
        /// </summary>
        void OnCustomerIdTextChanged(object sender, System.EventArgs e)
        {
            if (isAdding == true | isEditing == true)
            {
                customerChanged = true;
            }
        }


        /// <summary>
        /// The sort and filter are cleared so that the popup under txtBatchId shows the whole list,
        /// and the cursor is put in its search box.
        /// </summary>
        void OnBatchLookupClick(object sender, System.EventArgs e)
        {
            lookupView.Sort = "";
            lookupView.RowFilter = "";
            lookupPopup.Show(txtBatchId);
            lookupForm.txtSearch.Focus();
        }


        /// <summary>
        /// Checks every sales line whose SellType is exactly "1365828" and shows a message for each
        /// failing line. It returns false if any line failed, and true otherwise, including when
        /// there are no lines. The loop does not stop at the first failure.
        /// </summary>
        bool ValidateSetItems()
        {
            bool proceed;
            proceed = true;
            string item;
            item = "";
            double qty;
            bool selection;
            selection = proceed;
            for (int Row = 0; Row < salesLinesView.Count; Row++)
            {
                bool sellType;
                // This is an exact string comparison on the untrimmed value, so a padded SellType
                // is not checked.
                sellType = salesLinesView[Row]["SellType"].ToString() == "1365828";
                if (sellType)
                {
                    try
                    {
                        // A quantity that is not a boxed double counts as 0, so that line goes to
                        // the description check below.
                        qty = (double)salesLinesView[Row]["Sold_Qty_2"];
                    }
                    catch
                    {
                        qty = 0;
                    }

                    item = salesLinesView[Row]["SellType"].ToString().Trim();
                    string stockId;
                    stockId = salesLinesView[Row]["Item_ID"].ToString();

                    // With a quantity above 1, the line needs exactly that many set-item rows.
                    if ((item == "1365828" | item == "1283041" | item == "1365517") & qty > 1)
                    {
                        // This filter stays on setItemsView after the method returns, showing the
                        // rows of the last set that was checked.
                        setItemsView.RowFilter = "Set_Stock_ID='" + stockId.Replace("'", "''") + "'";
                        // The comparison is exact. For example, qty 3 needs 3 rows, and a
                        // fractional qty such as 2.5 never matches.
                        if (qty == double.Parse(setItemsView.Count.ToString()))
                        {
                            continue;
                        }
                        selection = false;
                        MessageBox.Show(FrmMain.GetWord("1282598") + " " + stockId + "/ ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        continue;
                    }

                    // A quantity of 1 or less passes only when the line has a non-blank
                    // description.
                    if (!string.IsNullOrEmpty(salesLinesView[Row]["Item_Description"].ToString().Trim()))
                    {
                        continue;
                    }
                    selection = false;
                    MessageBox.Show(FrmMain.GetWord("1282573") + " " + stockId + "/ ", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            return selection;
        }


        /// <summary>
        /// Writes the typed set stock id into the set-item row at the current binding position. It
        /// does this only while set items are active, after a cell change has armed it, and for
        /// rows past setItemRowLimit. The sender is cast to TextBox, so this handler must be
        /// attached only to text boxes.
        /// </summary>
        void OnSetStockTextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox tb;
            tb = (System.Windows.Forms.TextBox)sender;
            string AnotherString;
            AnotherString = tb.Text;
            int aPosition;
            aPosition = this.BindingContext[setItemsView].Position;
            string setA;
            setA = AnotherString;
            int aRow;
            aRow = aPosition;
            // All three conditions are evaluated. Rows at or below setItemRowLimit are never
            // written here.
            if (setItemsActive == true & setItemCellEntered == true & setItemRowLimit < aRow)
            {
                // Disarming on the first change means only the text present at that first change
                // is written. Later typing in the same cell is not written until
                // OnSetItemsCurrentCellChanged arms the handler again.
                setItemCellEntered = false;
                lastSetItemRow = aRow;
                setItemsView[aRow]["Set_Stock_ID"] = setA;
                setItemsView[aRow]["Item_ID"] = currentItemId;
                setItemsView[aRow]["Database_TimeStamp"] = DateTime.Now;
                // EndEdit commits the row's new Set_Stock_ID, Item_ID and timestamp to the
                // underlying data.
                setItemsView[aRow].EndEdit();
            }
        }


        /// <summary>
        /// Arms OnSetStockTextChanged for the next text change and records which grid cell is
        /// current.
        /// </summary>
        void OnSetItemsCurrentCellChanged(object sender, System.EventArgs e)
        {
            setItemCellEntered = true;
            currentSetItemCell = dgSetItems.CurrentCell;
        }
    }
}
