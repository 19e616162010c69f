/*
 * Posts a sales invoice's ledger entries and runs the form's supporting handlers. ComputeTotals
 * groups the grid rows in auhu by Description and by Tax_id. It then reuses the one command auhi
 * to write a debit for auio, a credit for each tax group, credits for auis plus auit and for auir,
 * and, with perpetual inventory, a cost debit and per-description credits. AddMiscellaneous adds
 * an amount to an existing TransBalance row. Every write runs only while auic is true, and
 * MessageError clears auic and rolls back FrmMain.pTransaction, so the first failure skips every
 * later write in that run. The remaining handlers fill invoice numbers from lists, keep due dates
 * and report combos in step, color the focused grid cell, open the report designer, and track the
 * maximize state so aukw is shown again after a resize.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia
{

    public partial class FrmSalesInvoiceOnlyC : LorveNia.MDIForm
    {
        /// <summary>
        /// WM_SYSCOMMAND command values that WndProc compares against the masked wParam.
        /// </summary>
        private const int SC_RESTORE = 0xF120;
        private const int SC_MAXIMIZE = 0xF030;

        /// <summary>
        /// Builds the invoice's ledger postings from the rows of auhu and writes each one through
        /// auhi inside FrmMain.pTransaction. Credits per tax group are adjusted by a rounding
        /// difference, so together they equal auio minus auir, auis and auit.
        /// </summary>
        private void ComputeTotals()
        {
            string cust = "";
            // Every posting is dated with this value, except the perpetual cost debit, which uses
            // the row's IssueDate.
            DateTime currentDate = auno.Value.Date;
            // auhv is the current row of auli. It supplies the customer, the SaleTax_id and the
            // Employee_id for every posting below.
            auhv = (DataRowView)this.BindingContext[auli].Current;
            // Read from aunl even while checkBox1_CheckedChanged has hidden it.
            string description = aunl.Text;
            // These arrays hold 10 distinct Descriptions and 15 distinct tax groups at first and
            // grow when they are full.
            var amountMiscBySale = new double[10];
            var saleID = new string[10];
            var amountBySale = new double[15];
            var taxDesc = new string[15];
            var itemDescription = "";
            int saleIndex = -1;
            int otherDescIndex = -1;
            int otherTaxIdx = -1;
            double amount = 0;
            // auiu becomes the sum of all Amount values and is the debit of the perpetual cost
            // posting.
            auiu = 0;
            for (int i = 0; i < auhu.Count; i++)
            {
                // Unboxing to double succeeds only when the cell holds a double, so DBNull or
                // another numeric type counts as 0 here.
                try { amount = (double)auhu[i]["Amount"]; } catch { amount = 0; }
                auiu += amount;

                itemDescription = auhu[i]["Description"].ToString().Trim();
                bool found = false;

                // The scan covers the whole array, including unused null slots. A trimmed string
                // never equals null, so only filled slots can match, and an empty Description gets
                // a slot of its own.
                for (int k = 0; k < saleID.Length; k++)
                {
                    if (saleID[k] == itemDescription)
                    {
                        found = true;
                        try { amountMiscBySale[k] += (double)auhu[i]["Amount"]; } catch { }
                        break;
                    }
                }
                if (!found)
                {
                    saleIndex++;
                    // saleIndex is the last used slot. When it reaches the length, both parallel
                    // arrays double together, for example from 10 to 20, before the new
                    // description is stored.
                    if (saleIndex == saleID.Length)
                    {
                        Array.Resize(ref saleID, saleID.Length * 2);
                        Array.Resize(ref amountMiscBySale, amountMiscBySale.Length * 2);
                    }
                    saleID[saleIndex] = itemDescription;
                    // A failed cast leaves the new slot at its default of 0.
                    try { amountMiscBySale[saleIndex] = (double)auhu[i]["Amount"]; } catch { }
                }
            }

            double amount1 = 0;
            double amount2 = 0;
            double amount3 = 0;

            for (int i = 0; i < auhu.Count; i++)
            {
                amount1 = 0;
                amount2 = 0;
                amount3 = 0;
                // Each of these three values stays 0 when the cell is not a double.
                try { amount1 = (double)auhu[i]["Times"]; } catch { }
                try { amount2 = (double)auhu[i]["Discount"]; } catch { }
                try { amount3 = (double)auhu[i]["Tax"]; } catch { }
                bool found = false;
                double otherAmount;
                // When checkBox1 is checked, Tax is not subtracted. With Times 100, Discount 10,
                // Tax 5 and auiv 1, the net is 90 when checked and 85 when unchecked, rounded to
                // FrmMain.piDecimal places with the FrmMain.pMRound mode.
                if (checkBox1.Checked)
                {
                    otherAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((amount1 - amount2) * auiv), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    otherAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((amount1 - amount2 - amount3) * auiv), FrmMain.piDecimal, FrmMain.pMRound));
                }

                // itemDescription is reused here and now holds the row's tax group.
                itemDescription = auhu[i]["Tax_id"].ToString().Trim();
                // The check runs before a possible insert. When otherDescIndex is 14 with 15
                // slots, both arrays become 30 long, so the slot at 15 exists.
                if (otherDescIndex == taxDesc.Length - 1)
                {
                    Array.Resize(ref taxDesc, taxDesc.Length * 2);
                    Array.Resize(ref amountBySale, amountBySale.Length * 2);
                }
                if (!string.IsNullOrEmpty(itemDescription))
                {
                    for (int k = 0; k < taxDesc.Length; k++)
                    {
                        if (taxDesc[k] == itemDescription)
                        {
                            found = true;
                            // Each addition is rounded again, so the running group total stays at
                            // FrmMain.piDecimal places.
                            amountBySale[k] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(amountBySale[k] + otherAmount), FrmMain.piDecimal, FrmMain.pMRound));
                            break;
                        }
                    }
                    if (!found)
                    {
                        otherDescIndex++;
                        taxDesc[otherDescIndex] = itemDescription;
                        amountBySale[otherDescIndex] = otherAmount;
                    }
                }
                else
                {
                    // All rows with a blank Tax_id share one slot, labeled auix. The slot is
                    // created on the first such row, and otherTaxIdx remembers where it is.
                    if (otherTaxIdx == -1)
                    {
                        otherDescIndex++;
                        otherTaxIdx = otherDescIndex;
                        taxDesc[otherTaxIdx] = auix;
                    }
                    amountBySale[otherTaxIdx] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(amountBySale[otherTaxIdx] + otherAmount), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }

            // First posting: a debit for the invoice total auio.
            auhi.Parameters["PostedUser_id"].Value = FrmMain.psEmployee_id;
            auhi.Parameters["TransType_id"].Value = "VI";
            auhi.Parameters["PostedDate"].Value = currentDate;
            try
            {
                cust = auhv["Customer_id"].ToString().Trim();
            }
            catch
            {
                cust = "";
            }
            // With no customer on the row, the debit goes to auiz and account aujc. Otherwise the
            // customer id is used with a blank account.
            if (string.IsNullOrEmpty(cust))
            {
                auhi.Parameters["Transaction_id"].Value = auiz;
                auhi.Parameters["Account_id"].Value = aujc;
            }
            else
            {
                auhi.Parameters["Transaction_id"].Value = cust;
                auhi.Parameters["Account_id"].Value = "";
            }
            auhi.Parameters["Description"].Value = description;
            auhi.Parameters["Debit"].Value = auio;
            auhi.Parameters["Credit"].Value = 0;
            auhi.Parameters["Department_id"].Value = aujj;
            auhi.Parameters["SaleTax_id"].Value = auhv["SaleTax_id"];
            auhi.Parameters["Employee_id"].Value = auhv["Employee_id"];
            auhi.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

            try
            {
                // auic is cleared by MessageError, so after any earlier failure this write is
                // skipped.
                if (auic) auhi.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageError(ex.Message);
            }
            // amountT is the rounded sum of all tax-group credits.
            double amountT = 0;
            for (int i = 0; i <= otherDescIndex; i++)
            {
                amountT = System.Math.Round(amountT + amountBySale[i], FrmMain.piDecimal, FrmMain.pMRound);
            }

            double otherA = 0;
            // otherA is how far the group credits exceed auio minus auir, auis and auit. With
            // groups summing to 100.01, auio 110, auir 5, auis 3 and auit 2, the target is 100 and
            // otherA is 0.01.
            otherA = System.Convert.ToDouble(System.Convert.ToDecimal(amountT - (auio - auir - auis - auit)));
            // The difference is taken from the blank-tax slot if there is one, otherwise from slot
            // 0. When auhu has no rows, slot 0 is adjusted but the loop below posts nothing.
            if (otherTaxIdx == -1)
            {
                amountBySale[0] = System.Convert.ToDouble(System.Math.Round(amountBySale[0] - otherA, FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                amountBySale[otherTaxIdx] = System.Convert.ToDouble(System.Math.Round(amountBySale[otherTaxIdx] - otherA, FrmMain.piDecimal, FrmMain.pMRound));
            }

            // One credit per tax group, from slot 0 through otherDescIndex. Each one sets every
            // parameter again because auhi is shared by all postings.
            for (int k = 0; k <= otherDescIndex; k++)
            {
                auhi.Parameters["PostedUser_id"].Value = FrmMain.psEmployee_id;
                auhi.Parameters["TransType_id"].Value = "VI";
                auhi.Parameters["PostedDate"].Value = currentDate;
                auhi.Parameters["Transaction_id"].Value = taxDesc[k];
                auhi.Parameters["Account_id"].Value = "";
                auhi.Parameters["Description"].Value = description;
                auhi.Parameters["Debit"].Value = 0;
                auhi.Parameters["Credit"].Value = amountBySale[k];
                auhi.Parameters["Department_id"].Value = aujj;
                auhi.Parameters["SaleTax_id"].Value = auhv["SaleTax_id"];
                auhi.Parameters["Employee_id"].Value = auhv["Employee_id"];
                auhi.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (auic) auhi.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageError(ex.Message);
                }
            }

            // auis and auit are posted together as one credit, and only when their sum is
            // positive.
            if ((auis + auit) > 0)
            {
                auhi.Parameters["PostedUser_id"].Value = FrmMain.psEmployee_id;
                auhi.Parameters["TransType_id"].Value = "VI";
                auhi.Parameters["PostedDate"].Value = currentDate;

                try
                {
                    cust = auhv["Customer_id"].ToString().Trim();
                }
                catch
                {
                    cust = "";
                }
                // Without a customer the credit goes to auja and aujd. With a customer, the
                // account comes from the text of aumj.
                if (string.IsNullOrEmpty(cust))
                {
                    auhi.Parameters["Transaction_id"].Value = auja;
                    auhi.Parameters["Account_id"].Value = aujd;
                }
                else
                {
                    auhi.Parameters["Transaction_id"].Value = cust;
                    auhi.Parameters["Account_id"].Value = aumj.Text;
                }
                auhi.Parameters["Description"].Value = description;
                auhi.Parameters["Debit"].Value = 0;
                auhi.Parameters["Credit"].Value = (auis + auit);
                auhi.Parameters["Department_id"].Value = aujj;
                auhi.Parameters["SaleTax_id"].Value = auhv["SaleTax_id"];
                auhi.Parameters["Employee_id"].Value = auhv["Employee_id"];
                auhi.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (auic) auhi.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageError(ex.Message);
                }
            }

            // auir is credited to auiy and account aujb, and only when it is positive.
            if (auir > 0)
            {
                auhi.Parameters["PostedUser_id"].Value = FrmMain.psEmployee_id;
                auhi.Parameters["TransType_id"].Value = "VI";
                auhi.Parameters["PostedDate"].Value = currentDate;

                auhi.Parameters["Transaction_id"].Value = auiy;
                auhi.Parameters["Account_id"].Value = aujb;

                auhi.Parameters["Description"].Value = description;
                auhi.Parameters["Debit"].Value = 0;
                auhi.Parameters["Credit"].Value = auir;
                auhi.Parameters["Department_id"].Value = aujj;
                auhi.Parameters["SaleTax_id"].Value = auhv["SaleTax_id"];
                auhi.Parameters["Employee_id"].Value = auhv["Employee_id"];
                auhi.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (auic) auhi.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageError(ex.Message);
                }
            }

            // Perpetual mode adds a debit of auiu to aujg and aujh, then one credit per
            // Description holding that description's summed Amount.
            if (FrmMain.pbPerpetual)
            {
                auhi.Parameters["PostedUser_id"].Value = FrmMain.psEmployee_id;
                auhi.Parameters["TransType_id"].Value = "VI";
                auhi.Parameters["PostedDate"].Value = auhv["IssueDate"];
                auhi.Parameters["Transaction_id"].Value = aujg;
                auhi.Parameters["Account_id"].Value = aujh;
                auhi.Parameters["Description"].Value = description;
                auhi.Parameters["Debit"].Value = auiu;
                auhi.Parameters["Credit"].Value = 0;
                auhi.Parameters["Department_id"].Value = aujj;
                auhi.Parameters["SaleTax_id"].Value = auhv["SaleTax_id"];
                auhi.Parameters["Employee_id"].Value = auhv["Employee_id"];
                auhi.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (auic) auhi.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageError(ex.Message);
                }
                int i = 0;
                // Slots 0 through saleIndex hold every distinct Description from the first loop.
                for (i = 0; i <= saleIndex; i++)
                {
                    auhi.Parameters["PostedUser_id"].Value = FrmMain.psEmployee_id;
                    auhi.Parameters["TransType_id"].Value = "VI";
                    auhi.Parameters["PostedDate"].Value = currentDate;
                    // A blank Description posts to auje and account aujf instead of using the
                    // description as the transaction id.
                    if (string.IsNullOrEmpty(saleID[i]))
                    {
                        auhi.Parameters["Transaction_id"].Value = auje;
                        auhi.Parameters["Account_id"].Value = aujf;
                    }
                    else
                    {
                        auhi.Parameters["Transaction_id"].Value = saleID[i];
                        auhi.Parameters["Account_id"].Value = "";
                    }
                    auhi.Parameters["Description"].Value = description;
                    auhi.Parameters["Debit"].Value = 0;
                    auhi.Parameters["Credit"].Value = amountMiscBySale[i];
                    auhi.Parameters["Department_id"].Value = aujj;
                    auhi.Parameters["SaleTax_id"].Value = auhv["SaleTax_id"];
                    auhi.Parameters["Employee_id"].Value = auhv["Employee_id"];
                    auhi.Parameters["TimeStamp"].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        if (auic) auhi.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        MessageError(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Adds amount to the current period, Withholding and Iva of the TransBalance row for
        /// transId, inside FrmMain.pTransaction. When no row exists, nothing is written.
        /// </summary>
        private void AddMiscellaneous(double amount, string transId)
        {
            double withHolding = 0;
            double retIva = 0;
            double updRet = 0;
            int numbering = 0;
            int AccountYear;
            string strPeriod;
            bool transUpdate = true;
            object balanceYear = DBNull.Value;
            // The period number picks the column name. For example, 3 gives Period3, and that
            // column is both read and updated.
            AccountYear = FrmMain.GetAccountPeriod(aunm.Value);
            strPeriod = "Period" + AccountYear.ToString();
            auhh.CommandText = "Select Balance," + strPeriod + ",Withholding,Iva,NumRet,Year from TransBalance Where Trans_id=?";
            auhh.Parameters.Clear();
            auhh.Parameters.AddWithValue("@Trans_id", transId);
            auhh.Transaction = FrmMain.pTransaction;
            auhp = auhh.ExecuteReader();
            // Only the first matching row is read. Any field that fails to parse stays 0, so the
            // update then adds amount to 0 for that column.
            if (auhp.Read())
            {
                try
                {
                    withHolding = double.Parse(auhp["Withholding"].ToString());
                }
                catch { }
                try
                {
                    retIva = double.Parse(auhp["Iva"].ToString());
                }
                catch { }
                try
                {
                    updRet = double.Parse(auhp[strPeriod].ToString());
                }
                catch { }
                try
                {
                    numbering = int.Parse(auhp["NumRet"].ToString());
                }
                catch { }
                // The Year read here goes into the update's where clause, so only this year's row
                // changes.
                balanceYear = auhp["Year"];
                transUpdate = false;
            }
            // The reader is closed before the update runs on the same transaction.
            auhp.Close();
            if (!transUpdate)
            {
                auhj.Transaction = FrmMain.pTransaction;
                // The update writes the row the select read: its Trans_id and the Year it read,
                // bound in the order of the markers.
                auhj.CommandText = "Update TransBalance Set " + strPeriod + "=?,Withholding=?,Iva=?,Process=0,timestamp=? Where Trans_id=? and Year=?";
                auhj.Parameters.Clear();
                // Each stored value is the value read plus amount, and the update also resets
                // Process to 0.
                auhj.Parameters.AddWithValue("@Period", amount + updRet);
                auhj.Parameters.AddWithValue("@Withholding", amount + withHolding);
                auhj.Parameters.AddWithValue("@Iva", amount + retIva);
                auhj.Parameters.AddWithValue("@timestamp", FrmMain.pdTimeStamp);
                auhj.Parameters.AddWithValue("@Trans_id", transId);
                auhj.Parameters.AddWithValue("@Year", balanceYear);
                try
                {
                    // Skipped once auic has been cleared by an earlier failure.
                    if (auic) auhj.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Toggles between aunl and auni so that exactly one of them is visible, based on whether
        /// aunl is visible now.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bool imFocused = aunl.Visible;
            if (imFocused)
            {
                aunl.Visible = false;
                auni.Visible = true;
            }
            else
            {
                aunl.Visible = true;
                auni.Visible = false;
            }
        }

        /// <summary>
        /// Clearing auic makes every later guarded write skip. Any exception from the rollback is
        /// ignored before the message is shown.
        /// </summary>
        private void MessageError(string m)
        {
            auic = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch { }
            MessageBox.Show(m, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private void Date_ValueChanged(object sender, EventArgs e)
        {
            // When auhz is false and auig is true, a date edit marks the record as changed.
            bool pending = !auhz & auig;
            if (pending)
            {
                MarkRecordChanged();
                auif = true;
            }
            // When auhz is set, the due date aunn becomes aunm plus the CreditDays of the current
            // auli row. For example, 30 credit days moves it 30 days on. Without a current row, or
            // with an unparseable value, it uses 0 days.
            if (auhz)
            {
                int index = 0;
                int i = this.BindingContext[auli].Position;
                if (i != -1)
                {
                    try
                    {
                        index = int.Parse(auli[i]["CreditDays"].ToString());
                    }
                    catch { }
                }
                aunn.Value = aunm.Value.AddDays(index);
                auno.Value = aunm.Value.Date;
            }
        }

        private void lastNumber_Click(object sender, EventArgs e)
        {
            ShowLastNumbers();
        }

        /// <summary>
        /// Lists the first column of each row from auho in FrmLastNumber and puts the chosen value
        /// into aulf after passing it through auhy.AddNumber.
        /// </summary>
        private void ShowLastNumbers()
        {
            System.Collections.ArrayList dataSource = new System.Collections.ArrayList();
            ConnectionState cntState = FrmMain.ConnectionStd.State;
            // The shared connection is opened only if it is closed, but it is closed below in
            // either case.
            if (cntState == ConnectionState.Closed)
            {
                OdbcConnection cnt = FrmMain.ConnectionStd;
                cnt.Open();
            }
            auhp = auho.ExecuteReader();
            while (auhp.Read())
            {
                try
                {
                    // Values are trimmed. Any row that fails is skipped.
                    dataSource.Add(auhp[0].ToString().Trim());
                }
                catch { }
            }
            auhp.Close();

            FrmMain.ConnectionStd.Close();
            using (var f = new FrmLastNumber())
            {
                f.Text = auqt.Text;
                f.ListBoxLastNumber.DataSource = dataSource;
                f.ShowDialog(this);
                // An empty szNumber means nothing was chosen, and the form is left unchanged.
                if (!string.IsNullOrEmpty(f.szNumber))
                {
                    aulf.Text = auhy.AddNumber(f.szNumber);
                    aulf.Refresh();
                    aulf.Focus();
                    if (!auhz)
                        MarkRecordChanged();
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            GetMissingNumber();
        }

        /// <summary>
        /// Fills a list through auhy.GetMissingNumberTax and shows it in FrmLastNumber. Unlike
        /// ShowLastNumbers, the chosen number goes into aulf as it is.
        /// </summary>
        private void GetMissingNumber()
        {
            // The wait cursor covers only the search and is reset before the dialog opens.
            Cursor.Current = Cursors.WaitCursor;
            ArrayList missing = new ArrayList();
            auhy.GetMissingNumberTax(missing);
            Cursor.Current = Cursors.Default;
            using (FrmLastNumber f = new FrmLastNumber())
            {
                f.Text = auqu.Text;
                f.ListBoxLastNumber.DataSource = missing;
                f.ShowDialog(this);
                if (!string.IsNullOrEmpty(f.szNumber))
                {
                    aulf.Text = f.szNumber;
                    aulf.Refresh();
                    aulf.Focus();
                    if (!auhz) MarkRecordChanged();
                }
            }
        }

        private void FrmInvoice_Enter(object sender, EventArgs e)
        {
            bool imLoaded = aurg;
            // Returns at once when aurg is set and auik is not, so the layout work below is
            // skipped.
            if (imLoaded && !auik)
            {
                return;
            }
            // aukw stays hidden after this, and chkWithholding_Click, ResizeBegin and unShade are
            // what show it again.
            aukw.Visible = false;
            bool imVisible = FrmMain.pbFontChange;
            if (imVisible)
            {
                auhy.ControlsSizeGet(this, auim, auil);
            }
            // auqv is given the same height as aulf.
            auqv.Height = aulf.Height;
            // Select(0, 0) puts the caret at the start with no text selected in each of these
            // controls.
            aula.Select(0, 0);
            aulx.Select(0, 0);
            auly.Select(0, 0);
            auql.Select(0, 0);
            aunf.Select(0, 0);
            aumi.Select(0, 0);
            aumj.Select(0, 0);
            aunb.Select(0, 0);
            aung.Select(0, 0);
            aura.Select(0, 0);
            aurc.Select(0, 0);
        }

        private void FrmSalesInvoiceOnlyC_ResizeBegin(object sender, EventArgs e)
        {
            aukw.Visible = true;
        }

        /// <summary>
        /// Runs the Enter layout work, then shows aukw again and moves focus to auqv.
        /// </summary>
        private void chkWithholding_Click(object sender, EventArgs e)
        {
            object s = sender;
            EventArgs ee = e;
            FrmInvoice_Enter(s, ee);
            aukw.Visible = true;
            auqv.Select();
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Windows uses the low four bits of the wParam of this message, so the command is
            // masked with 0xFFF0 before it is compared.
            if (m.Msg == 0x0112) // WM_SYSCOMMAND
            {
                bool valor = ((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE;
                if (valor)
                {
                    // Restore sets the shared flag to false and maximize sets it to true. Every
                    // message still reaches base.WndProc.
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                        FrmMain.pbIsMaximized = true;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// When a resize ends in any state except a flagged maximize with aurg set, aurg is cleared
        /// and a background thread sets it back after a delay.
        /// </summary>
        private void FrmInvoice_ResizeEnd(object sender, EventArgs e)
        {
            bool maximize = FrmMain.pbIsMaximized;
            if (maximize && aurg)
            {
                return;
            }
            aurg = false;
            bool isMaximized = false;
            if (WindowState == FormWindowState.Maximized)
            {
                isMaximized = true;
            }
            // isMaximized is captured here on the UI thread, because the worker must not read
            // WindowState.
            new System.Threading.Thread(new ThreadStart(delegate { Checkmaximize(isMaximized); })).Start();
        }

        /// <summary>
        /// Runs on the worker thread. It waits 200 ms, stores the maximize state in aurg, and
        /// marshals unShade to the UI thread through aukw.Invoke. Exceptions from Invoke are
        /// ignored.
        /// </summary>
        private void Checkmaximize(bool maximize)
        {
            int delay = 200;
            Thread.Sleep(delay);
            aurg = maximize;
            try
            {
                aukw.Invoke(new System.Windows.Forms.MethodInvoker(unShade));
            }
            catch { }
        }

        private void unShade()
        {
            aukw.Visible = true;
        }

        /// <summary>
        /// Opens the report chosen in aunb in a modal ReportDesigner. The report is bound to empty
        /// copies of the data schema, because DataTable.Clone copies structure and not rows.
        /// </summary>
        private void PreviewReport()
        {
            aure = "";
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            SODataSet sds = new SODataSet();
            augy = new XtraReport();
            auhy.CreateReport(augy, int.Parse(aunb.SelectedValue.ToString()));
            // For these four tags, the data source is a master-detail pair from auns, related from
            // MstrRprtID to RprtMstrID. Any other tag gets a copy of the schema of auna.Table.
            if (augy.Tag.ToString() == "125216_00" || augy.Tag.ToString() == "1357894_05" || augy.Tag.ToString() == "125211_00" || augy.Tag.ToString() == "1290050_05")
            {
                DataTable dtRprtMstrInfoTmpl = auns.Tables["RprtMstrInfoTmpl"].Clone();
                sds.Tables.Add(dtRprtMstrInfoTmpl);
                dtRprtMstrInfoTmpl = auns.Tables["RprtTrnsInfoTmpl"].Clone();
                sds.Tables.Add(dtRprtMstrInfoTmpl);
                DataColumn masterColumn;
                DataColumn detailColumn;
                masterColumn = sds.Tables["RprtMstrInfoTmpl"].Columns["MstrRprtID"];
                detailColumn = sds.Tables["RprtTrnsInfoTmpl"].Columns["RprtMstrID"];
                DataRelation dr = new DataRelation("RprtTrnsInfoTmpl", masterColumn, detailColumn);
                sds.Relations.Add(dr);
                augy.DataSource = sds;
                augy.DataMember = "RprtMstrInfoTmpl";
            }
            else
            {
                DataTable dtRprtMstrInfoTmpl = auna.Table.Clone();
                augy.DataSource = dtRprtMstrInfoTmpl;
            }
            ReportDesigner fdes = new ReportDesigner();
            fdes.iID = int.Parse(aunb.SelectedValue.ToString());
            fdes.szRepType = aujk;
            fdes.xrDesignPanel.OpenReport(augy);
            try
            {
                fdes.ShowDialog();
            }
            finally
            {
                if (!string.IsNullOrEmpty(fdes.szNewName))
                {
                    RefreshCMBReport(fdes.szNewName);
                }
                fdes.Dispose();
            }
        }

        /// <summary>
        /// Reloads the report list and selects the entry found by name, but only when aukw is on
        /// its first tab and aunb has a selection. FindString returns -1 when no entry matches,
        /// which clears the selection.
        /// </summary>
        private void RefreshCMBReport(string name)
        {
            int i = aukw.SelectedIndex;
            if (i == 0)
            {
                if (aunb.SelectedIndex != -1)
                {
                    FillComboBoxReports(false);
                    aunb.SelectedIndex = aunb.FindString(name);
                }
            }
        }

        /// <summary>
        /// Rebuilds aujm as the ReportType1 entries followed by the ReportType2 entries. aujo gets
        /// a matching type entry at the same index, so aujo tells which type each aujm entry is.
        /// </summary>
        private void FillComboBoxReports(bool refresh)
        {
            if (!refresh)
            {
                // aunb is bound to a copy before the lists are cleared, then bound back to aujm at
                // the end. With refresh true the lists are not cleared, so new entries are added
                // after the existing ones.
                ArrayList RepComboData = (ArrayList)aujm.Clone();
                aunb.DataSource = RepComboData;
                aujo.Clear();
                aujm.Clear();
                aujn.Clear();
            }
            auhy.SetComboBoxRep("ReportType1", aujm);
            MiscTable mt = new MiscTable();
            for (int i = 0; i < aujm.Count; i++)
            {
                mt = (MiscTable)aujm[i];
                aujo.Add(new MiscTable("ReportType1", mt.Description));
            }
            auhy.SetComboBoxRep("ReportType2", aujn);
            for (int i = 0; i < aujn.Count; i++)
            {
                mt = (MiscTable)aujn[i];
                aujo.Add(new MiscTable("ReportType2", mt.Description));
                aujm.Add(mt);
            }
            // After the merge, aujn holds a copy of the combined list rather than the ReportType2
            // entries alone.
            aujn = (ArrayList)aujm.Clone();
            aujk = "ReportType1";
            aunb.DataSource = aujm;
        }

        void XtraReport1_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
        {
            // Turns off ScriptsEnabled on the report loaded into the design panel, setting it
            // through its property descriptor.
            XRDesignPanel designPanel = e.DesignerHost.GetService(typeof(XRDesignPanel)) as XRDesignPanel;
            PropertyDescriptor descriptor =
                TypeDescriptor.GetProperties(designPanel.Report)["ScriptsEnabled"];
            descriptor.SetValue(designPanel.Report, false);
            descriptor = TypeDescriptor.GetProperties(designPanel.Report)["UserDesignerOptions.DesignPanelLoadFinished"];
            descriptor.SetValue(designPanel.Report, false);
        }

        private void gridView4_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var view = sender as GridView;
            string saleType = "";
            try
            {
                // The Nature value comes from auhu's current binding position, not from
                // e.RowHandle. A failure leaves it empty, and then no color is applied.
                saleType = auhu[this.BindingContext[auhu].Position]["Nature"].ToString().Trim();
            }
            catch { }
            var focusedRowHandle = e.RowHandle;
            var focusedView = view.FocusedRowHandle;
            // Only cells in the focused row are recolored. Other rows keep their default
            // appearance.
            if (focusedRowHandle != focusedView)
            {
                return;
            }
            // Only the auoh column is colored: Misc light blue, Service light gray, Product or
            // Taxable light green. Any other value keeps the default.
            if (e.Column.Name == auoh.Name)
            {
                if (saleType == "Misc")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (saleType == "Service")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if (saleType == "Product" || saleType == "Taxable")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }

        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool imLoaded = auii;
            // Ignores changes fired before auii is set. The flags are cleared while LoadRecordList runs so
            // that nested handlers do nothing.
            if (!imLoaded)
            {
                return;
            }
            auid = false;
            auii = false;
            auig = false;
            // auqi.Checked selects which records are loaded. Only auid is set back to true here
            // before ShowRecordLines runs for the number in auqv.
            LoadRecordList(auqi.Checked);
            auid = true;
            ShowRecordLines(auqv.Text);
        }
    }
}
