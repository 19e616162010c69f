/*
 * Builds the report rows for a single sales invoice and handles this form's entry, currency,
 * payment-mode and address-copy events. DisplayData clears two tables of aqtd and adds one header
 * row to aqtc, filled from the current aqpm row and from aqmm, aqmj and aqmo. It then adds one
 * aqte row per aqln row, enriching each from the matching aqpl row, and finally writes the summed
 * prices and discounts back onto the header. The entry handlers share the flags aqmb, aqmc, aqmd
 * and aqlu: when aqlu is false they call aqxf, and they set aqmb to mark that editing is under
 * way. ButtonEditClick fills seven columns of the current aqpm row from aqpn or from an ODBC query
 * and then calls FormatAmounts.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesInvoiceOnly : MDIForm
	{
        private void DisplayData(bool bWithPicture)
        {
            CalculateReportTotals();

            string pszWordA = FrmMain.GetWord(bv.axad(47438));

            string pszWordB = FrmMain.GetWord(bv.axad(47424));

            int iCounter, iCounterCustomer, iC, iCounterCN;

            double pdPrice = 0;
            double pdTotalPrice = 0;
            double pdTotalDiscount = 0;
            double pdAmount = 0;
            double pdTaxC = 0;
            double pdOtherCharge = 0;
            double pdDiscount = 0;

            // Clearing first keeps rows from an earlier run from piling up. A failure here, such
            // as a missing table name, is swallowed and the method goes on.
            try
            {
                aqtd.Tables[bv.axad(17974)].Clear();
            }
            catch
            {
            }

            try
            {
                aqtd.Tables[bv.axad(64432)].Clear();
            }
            catch
            {
            }

            // SalesInvoice
            this.BindingContext[aqtc].AddNew();

            // AddNew moves the binding position to the new row, so Position now indexes the header
            // row just added to aqtc.
            iCounter = this.BindingContext[aqtc].Position;

            // Every customer-side value for the header below is read from the aqpm row at this
            // position.
            iCounterCustomer = this.BindingContext[aqpm].Position;

            FrmMain.SetCompanyAddress(aqtc[iCounter].Row);

            // Find returns -1 when no aqpn row has this key; in that case the customer address
            // step is skipped and the header keeps only the company address.
            iC = aqpn.Find(aqpm[iCounterCustomer][bv.axad(18157)]);
            if (iC != -1)
            {
                FrmMain.SetCustomerAddressS(aqtc[iCounter].Row, aqpn[iC].Row);
            }

            try
            {
                // Each of these four reads is a direct unboxing cast, so a DBNull or non-double
                // value throws and the variable stays at 0.
                pdAmount = (double)(aqpm[iCounterCustomer][bv.axad(18120)]) - (double)(aqpm[iCounterCustomer][bv.axad(33326)]);
            }
            catch 
            {
            }

            try
            {
                pdDiscount = (double)(aqpm[iCounterCustomer][bv.axad(57317)]);
            }
            catch 
            {
            }

            try
            {
                pdOtherCharge = (double)(aqpm[iCounterCustomer][bv.axad(20351)]);
            }
            catch 
            {
            }

            try
            {
                pdTaxC = (double)(aqpm[iCounterCustomer][bv.axad(20298)]);
            }
            catch 
            {
            }

            aqtc[iCounter][bv.axad(4345)] = aqpm[iCounterCustomer][bv.axad(4345)];

            aqtc[iCounter][bv.axad(4334)] = aqpm[iCounterCustomer][bv.axad(4334)];

            aqtc[iCounter][bv.axad(16655)] = aqln[0][bv.axad(18471)];

            aqtc[iCounter][bv.axad(32867)] = aqpm[iCounterCustomer][bv.axad(32867)];

            aqtc[iCounter][bv.axad(36810)] = aqrw.Value.Date;

            aqtc[iCounter][bv.axad(20014)] = FrmMain.GetDescription(aqpm[iCounterCustomer][bv.axad(20014)].ToString().Trim(), aqoa);

            aqtc[iCounter][bv.axad(57317)] = aqpm[iCounterCustomer][bv.axad(57317)];

            aqtc[iCounter][bv.axad(33326)] = aqpm[iCounterCustomer][bv.axad(33326)];

            aqtc[iCounter][bv.axad(20298)] = aqpm[iCounterCustomer][bv.axad(20298)];

            aqtc[iCounter][bv.axad(20351)] = aqpm[iCounterCustomer][bv.axad(20351)];

            // The next five columns are derived from the four values read above. Example: amount
            // 118, other charge 5, tax 13 and discount 10 give 18 here, then 110 (118-5-13+10),
            // 100, 105 and 118.
            aqtc[iCounter][bv.axad(57232)] = (double)(pdOtherCharge + pdTaxC);

            aqtc[iCounter][bv.axad(58421)] = (double)(pdAmount - pdOtherCharge - pdTaxC + pdDiscount);

            aqtc[iCounter][bv.axad(58412)] = (double)(pdAmount - pdOtherCharge - pdTaxC);

            aqtc[iCounter][bv.axad(58586)] = (double)(pdAmount - pdTaxC);

            aqtc[iCounter][bv.axad(58762)] = (double)(pdAmount);

            aqtc[iCounter][bv.axad(18120)] = aqpm[iCounterCustomer][bv.axad(18120)];

            aqtc[iCounter][bv.axad(19669)] = aqpm[iCounterCustomer][bv.axad(19669)];

            aqtc[iCounter][bv.axad(20148)] = aqpm[iCounterCustomer][bv.axad(20148)];

            // aqmm, aqmj and aqmo come from form fields, not from aqpm. Example: aqmj 118 and aqmm
            // 100 put 18 in the difference column.
            aqtc[iCounter][bv.axad(58579)] = aqmm;

            aqtc[iCounter][bv.axad(58813)] = (double)(aqmj - aqmm);

            aqtc[iCounter][bv.axad(58568)] = aqmj;

            aqtc[iCounter][bv.axad(58616)] = aqmo;

            aqtc[iCounter][bv.axad(19620)] = FrmMain.GetDescription(aqpm[iCounterCustomer][bv.axad(19620)].ToString().Trim(), aqod);

            aqtc[iCounter][bv.axad(16761)] = FrmMain.GetDescription(aqpm[iCounterCustomer][bv.axad(16761)].ToString().Trim(), aqoj);

            // The amount is first formatted with the same format string that FormatAmounts uses.
            // It is passed with the aqpm column that ComboEntryA fills with the chosen currency
            // code.
            aqtc[iCounter][bv.axad(58614)] = aqlp.StrNumber(pdAmount.ToString(bv.axad(18363)), aqpm[iCounterCustomer][bv.axad(16761)]);

            aqtc[iCounter][bv.axad(58604)] = aqlp.StrNumber(aqmj.ToString(bv.axad(18363)), aqpm[iCounterCustomer][bv.axad(16761)]);

            aqtc[iCounter][bv.axad(18092)] = aqsv.Text;

            // This is the aqpm column that ComboEntryA sets to the exchange rate aqms.
            aqtc[iCounter][bv.axad(16723)] = aqpm[iCounterCustomer][bv.axad(16723)];

            aqtc[iCounter][bv.axad(20400)] = FrmMain.GetDescription(aqpm[iCounterCustomer][bv.axad(20400)].ToString().Trim(), aqns);

            aqtc[iCounter][bv.axad(18393)] = FrmMain.GetDescription(aqpm[iCounterCustomer][bv.axad(18393)].ToString().Trim(), aqny);

            // Commits the header row before any line rows are built.
            aqtc[iCounter].EndEdit();

            // SalesInvoiceLines
            string pszDescription;
            // Adds one aqte row per aqln row, in aqln order.
            int j = 0;
            while (j < aqln.Count)
            {
                this.BindingContext[aqte].AddNew();
                
                // Only aqte's binding position moves here; aqtc's position still points at the
                // header row, which the totals at the end rely on.
                iCounter = this.BindingContext[aqte].Position;
                
                // -1 means no aqpl row matches this line's key. Such a line gets no alternate
                // description, no picture and none of the aqpl columns copied near the end of the
                // loop.
                iCounterCN = aqpl.Find(aqln[j][bv.axad(4542)]);
                
                // For the two listed type values only, the alternate description is chosen. It is
                // the description of one aqpl column when the line's description matches aqpl's
                // own description; otherwise it is aqpl's own description.
                if (aqln[j][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || aqln[j][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                {
                    if (iCounterCN != -1)
                    {
                        if (aqln[j][bv.axad(18387)].ToString().Trim() == aqpl[iCounterCN][bv.axad(18387)].ToString().Trim())
                        {
                            aqte[iCounter][bv.axad(58779)] = FrmMain.GetDescription(aqpl[iCounterCN][bv.axad(58779)].ToString().Trim(), aqoh);
                        }
                        else
                        {
                            aqte[iCounter][bv.axad(58779)] = FrmMain.GetDescription(aqpl[iCounterCN][bv.axad(18387)].ToString().Trim(), aqoh);
                        }
                    }
                }

                pszDescription = FrmMain.GetDescription(aqln[j][bv.axad(18387)].ToString().Trim(), aqoh);

                aqte[iCounter][bv.axad(18387)] = pszDescription;

                aqte[iCounter][bv.axad(16512)] = aqln[j][bv.axad(16512)];

                // A price that does not parse counts as 0, both in the display text and in the
                // running total.
                try
                {
                    pdPrice = double.Parse(aqln[j][bv.axad(16602)].ToString());
                }
                catch
                {
                    pdPrice = 0;
                }

                // The display text is the price in FrmMain.pszNumberF000 format, a separator, and
                // the looked-up description.
                aqte[iCounter][bv.axad(58552)] = (pdPrice.ToString(FrmMain.pszNumberF000) + bv.axad(4589) + pszDescription);

                // pdPrice is reused for the discount just below. Example: lines priced 50 and 30
                // with discounts 5 and 0 leave totals of 80 and 5.
                pdTotalPrice = pdTotalPrice + pdPrice;

                try
                {
                    pdPrice = double.Parse(aqln[j][bv.axad(16636)].ToString());
                }
                catch
                {
                    pdPrice = 0;
                }

                pdTotalDiscount = pdTotalDiscount + pdPrice;

                // Every line gets the same value from the current aqpm row, the same column that
                // was copied into the header.
                aqte[iCounter][bv.axad(18031)] = aqpm[iCounterCustomer][bv.axad(4345)];

                aqte[iCounter][bv.axad(4542)] = aqln[j][bv.axad(4542)];

                aqte[iCounter][bv.axad(4525)] = aqln[j][bv.axad(4525)];

                aqte[iCounter][bv.axad(16602)] = aqln[j][bv.axad(16602)];

                aqte[iCounter][bv.axad(16636)] = aqln[j][bv.axad(16636)];

                aqte[iCounter][bv.axad(18361)] = aqln[j][bv.axad(18361)];

                aqte[iCounter][bv.axad(18336)] = aqln[j][bv.axad(18336)];

                aqte[iCounter][bv.axad(16512)] = aqln[j][bv.axad(16512)];

                aqte[iCounter][bv.axad(16555)] = aqln[j][bv.axad(16555)];

                aqte[iCounter][bv.axad(17936)] = aqln[j][bv.axad(17936)];

                aqte[iCounter][bv.axad(17979)] = aqln[j][bv.axad(17979)];

                aqte[iCounter][bv.axad(33656)] = aqln[j][bv.axad(33656)];

                if (iCounterCN != -1)
                {
                    // The picture is fetched only when asked for and only for lines with an aqpl
                    // match. A failing query or cast is swallowed, which leaves the picture column
                    // unset.
                    if (bWithPicture)
                    {
                        aqlh.Parameters[bv.axad(4542)].Value = aqln[j][bv.axad(4542)];

                        try
                        {
                            aqte[iCounter][bv.axad(4216)] = (byte[])aqlh.ExecuteScalar();
                        }
                        catch
                        {
                        }
                    }

                    // Two of these five columns take their value from an aqpl column of a
                    // different name.
                    aqte[iCounter][bv.axad(58550)] = aqpl[iCounterCN][bv.axad(58531)];

                    aqte[iCounter][bv.axad(59231)] = aqpl[iCounterCN][bv.axad(59208)];

                    aqte[iCounter][bv.axad(59201)] = aqpl[iCounterCN][bv.axad(59201)];

                    aqte[iCounter][bv.axad(59261)] = aqpl[iCounterCN][bv.axad(59261)];

                    aqte[iCounter][bv.axad(19423)] = aqpl[iCounterCN][bv.axad(19423)];
                }

                aqte[iCounter].EndEdit();

                j++;
            }

            // The header row is reached again through aqtc's binding position, which the line loop
            // did not move.
            aqtc[this.BindingContext[aqtc].Position][bv.axad(59236)] = pdTotalPrice;

            aqtc[this.BindingContext[aqtc].Position][bv.axad(59158)] = pdTotalDiscount;

            aqtc[this.BindingContext[aqtc].Position].EndEdit();
        }

        private void TextEntry(object sender, System.EventArgs e)
        {
            // Non-short-circuit &: bClear is true only when aqlu is false and aqmc is true.
            bool bClear = !aqlu & aqmc;

            if (bClear)
            {
                aqxf();
            }

            if (aqmc)
            {
                aqmb = true;
            }
        }

        private void ComboEntry(object sender, System.EventArgs e)
        {
            // aqmb is cleared first and is set again only when aqmd is true, so it stays false
            // when the combo is not in entry mode.
            aqmb = false;

            bool bFocused = aqwn.Focused;

            // The rate is looked up only when aqwn has focus, so a selection change while another
            // control has focus does not trigger a new rate lookup.
            if (bFocused && aqmd)
            {
                ComboEntryA(aqwn.SelectedValue.ToString());
            }

            if (aqmd)
            {
                aqmb = true;

                if (!aqlu)
                {
                    aqxf();
                }
            }
        }

        private void ComboEntryA(string pszCurrencyCode)
        {
            // Round-tripping through the short date string drops the time part, so the rate is
            // looked up by calendar day.
            double pdExchangeRate = FrmMain.GetSellingRate(pszCurrencyCode, System.DateTime.Parse(FrmMain.pdDate.ToShortDateString()));

            aqms = pdExchangeRate;

            // A rate of 0, for example when no rate is found for that day, falls back to 1.
            if (aqms == 0)
            {
                aqms = 1;
            }

            aqri.Text = aqms.ToString();

            aqri.Refresh();

            // With no current aqpm row (Position -1), only the rate box is updated.
            if (this.BindingContext[aqpm].Position != -1)
            {
                aqpm[this.BindingContext[aqpm].Position][bv.axad(16761)] = pszCurrencyCode;

                aqpm[this.BindingContext[aqpm].Position][bv.axad(16723)] = aqms;
            }
        }

        private void SelectCredit(object sender, System.EventArgs e)
        {
            aqmc = true;
        }

        private void FormatAmounts()
        {
            // Each of the six boxes is parsed and rewritten in one shared format. Text that does
            // not parse, such as empty text or letters, becomes 0 shown in that format.
            double pdAmount;

            try
            {
                pdAmount = double.Parse(aqpu.Text);
            }
            catch
            {
                pdAmount = 0;
            }

            aqpu.Text = pdAmount.ToString(bv.axad(18363));

            try
            {
                pdAmount = double.Parse(aqpx.Text);
            }
            catch
            {
                pdAmount = 0;
            }

            aqpx.Text = pdAmount.ToString(bv.axad(18363));

            try
            {
                pdAmount = double.Parse(aqpz.Text);
            }
            catch
            {
                pdAmount = 0;
            }

            aqpz.Text = pdAmount.ToString(bv.axad(18363));

            try
            {
                pdAmount = double.Parse(aqqa.Text);
            }
            catch
            {
                pdAmount = 0;
            }

            aqqa.Text = pdAmount.ToString(bv.axad(18363));

            try
            {
                pdAmount = double.Parse(aqqk.Text);
            }
            catch
            {
                pdAmount = 0;
            }

            aqqk.Text = pdAmount.ToString(bv.axad(18363));

            try
            {
                pdAmount = double.Parse(aqql.Text);
            }
            catch
            {
                pdAmount = 0;
            }

            aqql.Text = pdAmount.ToString(bv.axad(18363));
        }

        /// <summary>
        /// Only payment mode index 6 is checked; every other mode passes. Boxes that do not parse
        /// count as 0. The parts must add up to aqmj to FrmMain.piDecimal places, for example 60
        /// cash and 40 bank against 100.
        /// </summary>
        private bool CheckCustomerReceipt()
        {
            bool pbValid = true;

            if (comboBox12.SelectedIndex == 6)
            {
                // Stores the current aqpm row in aqlo, the field ButtonEditClick also uses for the
                // current row.
                this.aqlo = (DataRowView)this.BindingContext[aqpm].Current;

                double pdCash = 0;
                double pdCheque = 0;
                double pdCreditCard = 0;
                double pdBank = 0;
                double pdOther = 0;

                try
                {
                    pdCash = double.Parse(aqsm.Text);
                }
                catch
                {
                }

                try
                {
                    pdCheque = double.Parse(aqsl.Text);
                }
                catch
                {
                }

                try
                {
                    pdCreditCard = double.Parse(aqsk.Text);
                }
                catch
                {
                }

                try
                {
                    pdBank = double.Parse(aqsj.Text);
                }
                catch
                {
                }

                try
                {
                    pdOther = double.Parse(aqst.Text);
                }
                catch
                {
                }

                // Both sides are rounded with the same digits and FrmMain.pMRound mode. For
                // example, at two places 33.333, 33.333 and 33.334 sum to 100.00 and match an aqmj
                // of 100.
                if (Math.Round(pdCash + pdCheque + pdCreditCard + pdBank + pdOther, FrmMain.piDecimal, FrmMain.pMRound) != Math.Round(aqmj, FrmMain.piDecimal, FrmMain.pMRound))
                {
                    pbValid = false;
                }
            }

            return pbValid;
        }

        private void PaintTab(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            aqlp.PaintTab(sender, e);
        }

        private void ButtonEditClick(object sender, System.EventArgs e)
        {
            // Non-short-circuit |: nothing happens unless aqly is true and aqpm has at least one
            // row.
            if (!aqly | aqpm.Count == 0)
            {
                return;
            }

            if (!aqlu)
            {
                aqxf();
            }

            aqmb = false;

            OdbcCommand oCmd = new OdbcCommand();

            oCmd.Connection = FrmMain.ConnectionStd;

            // The current aqpn row supplies the source columns in case 0 and the key used in the
            // queries of cases 1 to 4.
            int iCounter = this.BindingContext[aqpn].Position;

            aqlo = (DataRowView)this.BindingContext[aqpm].Current;

            // The shared connection is opened only if closed and is closed again after the switch.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // Each case writes the same seven aqlo columns from a different source: case 0 from
            // aqpn directly, cases 1 to 4 from different queries and column sets. Any other index
            // leaves the row unchanged.
            switch (aqrk.SelectedIndex)
            {
                case 0:
                    aqlo[bv.axad(20372)] = aqpn[iCounter][bv.axad(64258)];
                    aqlo[bv.axad(20449)] = aqpn[iCounter][bv.axad(64318)];
                    aqlo[bv.axad(20466)] = aqpn[iCounter][bv.axad(64308)];
                    aqlo[bv.axad(20431)] = aqpn[iCounter][bv.axad(64290)];
                    aqlo[bv.axad(20443)] = aqpn[iCounter][bv.axad(64292)];
                    aqlo[bv.axad(20277)] = aqpn[iCounter][bv.axad(64464)];
                    aqlo[bv.axad(20225)] = aqpn[iCounter][bv.axad(64452)];

                    break;
                case 1:
                    // The key is trimmed and each single quote is doubled, so an apostrophe in it
                    // does not end the SQL string literal that the text around it forms.
                    oCmd.CommandText = bv.axad(637945) + aqpn[iCounter][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    aqli = oCmd.ExecuteReader();
                    
                    // Only the first returned row is used. With no row the seven columns keep
                    // their old values. A failing column read stops the remaining assignments, but
                    // values already written stay.
                    if (aqli.HasRows && aqli.Read())
                    {
                        try
                        {
                            aqlo[bv.axad(20372)] = aqli[bv.axad(59306)];
                            aqlo[bv.axad(20449)] = aqli[bv.axad(59308)];
                            aqlo[bv.axad(20466)] = aqli[bv.axad(58970)];
                            aqlo[bv.axad(20431)] = aqli[bv.axad(58960)];
                            aqlo[bv.axad(20443)] = aqli[bv.axad(58954)];
                            aqlo[bv.axad(20277)] = aqli[bv.axad(58957)];
                            aqlo[bv.axad(20225)] = aqli[bv.axad(59002)];
                        }
                        catch
                        {
                        }
                    }
                    aqli.Close();

                    break;
                case 2:
                    oCmd.CommandText = bv.axad(637521) + aqpn[iCounter][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    aqli = oCmd.ExecuteReader();
                    
                    if (aqli.HasRows && aqli.Read())
                    {
                        try
                        {
                            aqlo[bv.axad(20372)] = aqli[bv.axad(59072)];
                            aqlo[bv.axad(20449)] = aqli[bv.axad(59130)];
                            aqlo[bv.axad(20466)] = aqli[bv.axad(59120)];
                            aqlo[bv.axad(20431)] = aqli[bv.axad(59118)];
                            aqlo[bv.axad(20443)] = aqli[bv.axad(59104)];
                            aqlo[bv.axad(20277)] = aqli[bv.axad(59035)];
                            aqlo[bv.axad(20225)] = aqli[bv.axad(59024)];
                        }
                        catch
                        {
                        }
                    }
                    aqli.Close();

                    break;
                case 3:
                    oCmd.CommandText = bv.axad(637481) + aqpn[iCounter][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    aqli = oCmd.ExecuteReader();
                    if (aqli.HasRows && aqli.Read())
                    {
                        try
                        {
                            aqlo[bv.axad(20372)] = aqli[bv.axad(57630)];
                            aqlo[bv.axad(20449)] = aqli[bv.axad(57616)];
                            aqlo[bv.axad(20466)] = aqli[bv.axad(57614)];
                            aqlo[bv.axad(20431)] = aqli[bv.axad(57604)];
                            aqlo[bv.axad(20443)] = aqli[bv.axad(57662)];
                            aqlo[bv.axad(20277)] = aqli[bv.axad(57649)];
                            aqlo[bv.axad(20225)] = aqli[bv.axad(57646)];
                        }
                        catch
                        {
                        }
                    }
                    aqli.Close();

                    break;
                case 4:
                    oCmd.CommandText = bv.axad(637569) + aqpn[iCounter][bv.axad(18157)].ToString().Trim().Replace("'", "''") + bv.axad(5791);
                    aqli = oCmd.ExecuteReader();
                    
                    if (aqli.HasRows && aqli.Read())
                    {
                        try
                        {
                            aqlo[bv.axad(20372)] = aqli[bv.axad(57780)];
                            aqlo[bv.axad(20449)] = aqli[bv.axad(57774)];
                            aqlo[bv.axad(20466)] = aqli[bv.axad(57764)];
                            aqlo[bv.axad(20431)] = aqli[bv.axad(57426)];
                            aqlo[bv.axad(20443)] = aqli[bv.axad(57428)];
                            aqlo[bv.axad(20277)] = aqli[bv.axad(57423)];
                            aqlo[bv.axad(20225)] = aqli[bv.axad(57412)];
                        }
                        catch
                        {
                        }
                    }
                    aqli.Close();

                    break;
            }

            // Commits the copied values to the aqpm row before aqmb is set again and the amount
            // boxes are reformatted.
            aqlo.EndEdit();

            aqmb = true;

            FrmMain.ConnectionStd.Close();

            FormatAmounts();
        }

        private void DisplayPaymentAmount()
        {
            // While aqlz is true the controls are left as they are.
            if (aqlz)
            {
                return;
            }

            string pszTempEntry = "";

            // Indices 0 and 6 disable all three controls and leave aqro's data source unchanged.
            // Indices 1 and 5 enable only aqro, index 2 enables all three, and indices 3 and 4
            // enable aqro and aqrp. Each index from 1 to 5 binds aqro to its own list.
            switch (comboBox12.SelectedIndex)
            {
                case 0:
                    aqrp.Enabled = false;
                    aqrq.Enabled = false;
                    aqro.Enabled = false;
                    break;
                case 1:
                    aqro.Enabled = true;
                    aqrp.Enabled = false;
                    aqrq.Enabled = false;
                    aqro.DataSource = aqon;
                    pszTempEntry = aqnh;
                    break;
                case 2:
                    aqro.Enabled = true;
                    aqrp.Enabled = true;
                    aqrq.Enabled = true;
                    aqro.DataSource = aqoq;
                    pszTempEntry = aqng;
                    break;
                case 3:
                    aqro.Enabled = true;
                    aqrp.Enabled = true;
                    aqrq.Enabled = false;
                    aqro.DataSource = aqor;
                    pszTempEntry = aqnk;
                    break;
                case 4:
                    aqro.Enabled = true;
                    aqrp.Enabled = true;
                    aqrq.Enabled = false;
                    aqro.DataSource = aqou;
                    pszTempEntry = "";
                    break;
                case 5:
                    aqro.Enabled = true;
                    aqrp.Enabled = false;
                    aqrq.Enabled = false;
                    aqro.DataSource = aqoo;
                    pszTempEntry = aqnh;
                    break;
                case 6:
                    aqrp.Enabled = false;
                    aqrq.Enabled = false;
                    aqro.Enabled = false;
                    break;
                default:
                    break;
            }

            // When FrmMain.pbIsUpdateAC is false, aqro is hidden. Otherwise its selection is set
            // to the default code for the mode, which is the empty string for index 4, for index 0
            // or 6, and for any other index.
            if (FrmMain.pbIsUpdateAC)
            {
                aqro.SelectedValue = pszTempEntry;
            }
            else
            {
                aqro.Visible = false;
            }
        }

        private void comboBoxPaymentCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DisplayPaymentAmount();
        }

        private void AddButtonClick(object sender, System.EventArgs e)
        {
            AddButtonClickA();
        }

        private void AddButtonClickA()
        {
            // Does nothing when aqpm has no rows.
            if (aqpm.Count > 0)
            {
                if (!aqlu)
                {
                    aqxf();
                }

                aqmb = true;

                // With FrmMain.pbDepartmentNo set, the new number is drawn from the department's
                // sequence in FrmMain.pszDepartmentNo; otherwise it comes from the general
                // sequence.
                if (FrmMain.pbDepartmentNo)
                {
                    aqpj.Text = aqlp.GetNewNumberDep(FrmMain.pszDepartmentNo, bv.axad(63589));
                }
                else
                {
                    aqpj.Text = aqlp.GetNewNumber(bv.axad(63589));
                }

                aqpj.Focus();

                // Stepping to the previous day first makes the next assignment a real change even
                // when the picker already holds FrmMain.pdDate, so its value-changed handling
                // always runs.
                aqrw.Value = FrmMain.pdDate.AddDays(-1);

                aqrw.Value = FrmMain.pdDate;
            }
        }
    }
}
