/*
 * Loads a sales invoice into the form's typed tables, recalculates its totals, and posts one
 * item's cost to the sales-stock table. LoadInvoiceByTaxNo and LoadInvoiceByIndex clear the tax,
 * detail and header tables and reload them with parameterised ODBC commands over the shared
 * FrmMain.ConnectionStd. They then load serial lines and other per-sale data for the current sales
 * number, call CalculateTotals and accept the changes. CalculateTotals sums the detail rows in mlu
 * into mmk, mmm and mmn, adds tax from the current header row in moy, and writes formatted totals
 * into text boxes. mwn reads an item's stock balance through mkd, picks a cost method, and fills
 * mke for an update that runs only while mmb is true.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

namespace LorveNia
{
    public partial class FrmSalesInvoiceCan : MDIForm
    {
        /// <summary>
        /// Fills TaxData with distinct rows whose authority-tax value differs from taxNo, filtered
        /// by employee and account as the branches below decide. It then reads the current row of
        /// mrf to set the date, buyer and amount, and loads the detail lines and header for that
        /// sale. Finally it recalculates totals, trying the other setting of checkBox1 when the
        /// result disagrees with the stored taxed amount.
        /// </summary>
        private void LoadInvoiceByTaxNo(string taxNo)
        {
            Cursor waitCursor = Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = waitCursor;
            // mmd is cleared here and set to true only when the header table stays empty after
            // loading, at the warning below.
            this.mmd = false;
            // Each Clear has its own try, so a failure on one table does not stop the others from
            // being cleared.
            try
            {
                this.mre.TaxData.Clear();
            }
            catch
            {
            }
            try
            {
                this.mpc.SalesDetail.Clear();
            }
            catch
            {
            }
            try
            {
                this.mpc.Sales.Clear();
            }
            catch
            {
            }
            // The command text comes from a four-way choice. A user not bound to a department, or
            // a supervisor, sees every employee's sales; anyone else is limited to
            // FrmMain.psEmployee_id. In both cases a non-empty mrn.Text adds an account filter,
            // and mmh only changes which placeholder columns head the select list.
            OdbcCommand cmd = new OdbcCommand();
            cmd.Connection = FrmMain.ConnectionStd;
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                if (string.IsNullOrEmpty(this.mrn.Text))
                {
                    if (this.mmh == 1)
                    {
                        cmd.CommandText = "select distinct " + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszFalse + "''  as " + FrmMain.pszNTaxNo + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ?";
                    }
                    else
                    {
                        cmd.CommandText = "select distinct " + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszFalse + "''  as " + FrmMain.pszNTaxNo + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ?";
                    }
                    // @ATax is the only placeholder in this query. Its value is set once after the
                    // branches, because every branch adds it.
                    cmd.Parameters.Add("@ATax", OdbcType.NVarChar);
                }
                else
                {
                    if (this.mmh == 1)
                    {
                        cmd.CommandText = "select distinct " + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszFalse + "''  as " + FrmMain.pszNTaxNo + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ? and " + FrmMain.pszSalesAccountId + "=?";
                    }
                    else
                    {
                        cmd.CommandText = "select distinct " + FrmMain.pszFalse + "'' as " + FrmMain.pszANo + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ? and " + FrmMain.pszSalesAccountId + "=?";
                    }
                    // OdbcCommand binds "?" placeholders by position in the order parameters are
                    // added, not by name. @ATax must therefore be added before @AC to match "<> ?
                    // and ... = ?".
                    cmd.Parameters.Add("@ATax", OdbcType.NVarChar);
                    cmd.Parameters.Add("@AC", OdbcType.NVarChar);
                    cmd.Parameters["@AC"].Value = this.mrn.Text;
                }
            }
            else if (string.IsNullOrEmpty(this.mrn.Text))
            {
                if (this.mmh == 1)
                {
                    cmd.CommandText = "select distinct " + FrmMain.pszFalse + "''  as " + FrmMain.pszNTaxNo + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ? and " + FrmMain.pszNEmployeeId + " = ?";
                }
                else
                {
                    cmd.CommandText = "select distinct " + FrmMain.pszFalse + "'' as " + FrmMain.pszSalesAccountId + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ? and " + FrmMain.pszNEmployeeId + " = ?";
                }
                // The order @ATax then @AE matches the two placeholders "<> ?" and "= ?" in this
                // query.
                cmd.Parameters.Add("@ATax", OdbcType.NVarChar);
                cmd.Parameters.Add("@AE", OdbcType.NVarChar);
                cmd.Parameters["@AE"].Value = FrmMain.psEmployee_id;
            }
            else
            {
                if (this.mmh == 1)
                {
                    cmd.CommandText = "select distinct " + FrmMain.pszFalse + "''  as " + FrmMain.pszNTaxNo + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ? and " + FrmMain.pszNEmployeeId + " = ? and " + FrmMain.pszSalesAccountId + " = ?";
                }
                else
                {
                    cmd.CommandText = "select distinct " + FrmMain.pszFalse + "'' as " + FrmMain.pszCAccountId + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNBuyerName + "," + FrmMain.pszFalse + "'' as " + FrmMain.pszNAddress + "," + FrmMain.pszSalesAuthorityTax + " from " + FrmMain.psTablePrefix + "Sales where " + FrmMain.pszSalesAuthorityTax + " <> ? and " + FrmMain.pszNEmployeeId + " = ? and " + FrmMain.pszSalesAccountId + " = ?";
                }
                // The order @ATax, @AE, @AC lines up with the three placeholders for tax, employee
                // and account.
                cmd.Parameters.Add("@ATax", OdbcType.NVarChar);
                cmd.Parameters.Add("@AE", OdbcType.NVarChar);
                cmd.Parameters["@AE"].Value = FrmMain.psEmployee_id;
                cmd.Parameters.Add("@AC", OdbcType.NVarChar);
                cmd.Parameters["@AC"].Value = this.mrn.Text;
            }
            cmd.Parameters["@ATax"].Value = taxNo;
            // The connection is opened only when closed; this method closes it again near its end.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // Load errors are swallowed, so TaxData may simply stay empty.
                this.mre.TaxData.Load(cmd.ExecuteReader());
            }
            catch
            {
            }
            // Position is -1 when mrf has no current row. In that case nothing else is loaded, and
            // the method only closes the connection and restores the cursor.
            int pos = BindingContext[this.mrf].Position;
            if (pos != -1)
            {
                this.mmu = this.mrf[pos][FrmMain.pszSalesAccountId].ToString();
                try
                {
                    // A DBNull or non-date value leaves mrk unchanged, and mrj then copies the
                    // date part of whatever mrk already held.
                    this.mrk.Value = (DateTime)this.mrf[pos][FrmMain.pszSalesInvoiceDate];
                }
                catch { }
                // mrn.Text now holds the buyer name from the row. The same text becomes the @ANo
                // value of the detail query below.
                this.mrn.Text = this.mrf[pos][FrmMain.pszNBuyerName].ToString();
                this.mrj.Value = this.mrk.Value.Date;
                // taxedAmount stays 0.0 when the column cannot be cast to double, for example when
                // it is DBNull.
                double taxedAmount = 0.0;
                try
                {
                    double untaxedAmount = (double)this.mrf[pos][FrmMain.pszNUntaxedAmount];
                }
                catch
                {
                }
                try
                {
                    taxedAmount = (double)this.mrf[pos][FrmMain.pszTaxedAmount];
                    // The stored taxed amount is rounded the same way CalculateTotals rounds its total, so the
                    // floor comparison below compares like with like.
                    taxedAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal(taxedAmount), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                }
                this.mqz.Text = this.Text + "-" + this.mon.Text;
                // mkt is a prepared detail command. Only its @ATax and @ANo values change here.
                this.mkt.Parameters["@ATax"].Value = taxNo;
                this.mkt.Parameters["@ANo"].Value = this.mrn.Text;
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    this.mpc.SalesDetail.Load(this.mkt.ExecuteReader());
                }
                catch
                {
                }
                // The header is fetched only when detail rows were loaded. The sales number comes
                // from the current detail row.
                if (this.mlu.Count > 0)
                {
                    pos = BindingContext[this.mlu].Position;
                    string salesNo = mlu[pos][FrmMain.pszANo].ToString();
                    // The raw cell value goes to the command; the string copy salesNo is used for
                    // the message and the per-sale loads.
                    this.mku.Parameters["@APC"].Value = this.mlu[pos][FrmMain.pszANo];
                    if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    try
                    {
                        this.mpc.Sales.Load(this.mku.ExecuteReader());
                    }
                    catch
                    {
                    }
                    // An empty header view after loading means the sale has no matching customer
                    // record. The warning names the sales number, mmd turns true, and the serial,
                    // stock and mxe loads are skipped.
                    if (this.moy.Count == 0)
                    {
                        MessageBox.Show("此單之銷客資料有缺！請先行新增客戶資料！" + salesNo, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.mmd = true;
                    }
                    else
                    {
                        // BankDetail is cleared only when its default view shows rows.
                        if (this.moo.BankDetail.DefaultView.Count > 0)
                        {
                            this.moo.BankDetail.Clear();
                        }
                        this.LoadSerialLines(salesNo);
                        this.LoadStockLines(salesNo);
                        this.mxe(salesNo);
                    }
                }
                // CalculateTotals runs whether or not detail rows exist; with none, the line sums
                // stay zero.
                this.CalculateTotals();
                // AcceptChanges marks the loaded and recalculated rows as unchanged, so the values
                // CalculateTotals writes into them do not count as user edits.
                this.mlu.Table.AcceptChanges();
                this.moy.Table.AcceptChanges();
                this.mlu.Sort = FrmMain.pszANo;
                // This compares whole-unit parts of the stored taxed amount and the recalculated
                // total mmk. Example: stored 1050.40, one line of 1000 at irregular rate 5 and no
                // tax. Unchecked gives mmk 1000 and floors differ, so the box is flipped to
                // checked, giving 1000 + 50 = 1050 and a match. If neither setting matches, the
                // original setting is restored and recalculated.
                if (Math.Floor(taxedAmount) != Math.Floor(this.mmk))
                {
                    bool prev_textBoxTaxFree = this.checkBox1.Checked;
                    if (this.checkBox1.Checked)
                    { this.checkBox1.Checked = false; }
                    else
                    { this.checkBox1.Checked = true; }
                    CalculateTotals();

                    if (Math.Floor(taxedAmount) != Math.Floor(this.mmk))
                    {
                        this.checkBox1.Checked = prev_textBoxTaxFree;
                        this.CalculateTotals();
                    }
                }
                try
                {
                    // mrh is reshown with thousands separators and two decimals; a parse failure
                    // leaves its text as it was.
                    this.mrh.Text = double.Parse(this.mrh.Text).ToString("###,##0.00");
                }
                catch { }
            }
            FrmMain.ConnectionStd.Close();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void LoadInvoiceByIndex(string salesIndex)
        {
            try
            {
                // Each table is cleared only when its bound view currently shows rows.
                if (this.mlu.Count > 0)
                {
                    this.mpc.SalesDetail.Clear();
                }
            }
            catch { }
            try
            {
                if (this.moy.Count > 0)
                {
                    this.mpc.Sales.Clear();
                }
            }
            catch
            {
            }
            this.mkt.Parameters["@AIndex"].Value = salesIndex;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                this.mpc.SalesDetail.Load(this.mkt.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed after the detail load and reopened below only if the header
            // is needed.
            FrmMain.ConnectionStd.Close();
            if (this.mlu.Count > 0)
            {
                int position = this.BindingContext[this.mlu].Position;
                this.mqz.Text = this.Text + "-" + this.mon.Text;
                try
                {
                    this.mrk.Value = (DateTime)this.mlu[position][FrmMain.pszCInvoiceDate];
                }
                catch { }
                this.mrn.Text = this.mlu[position][FrmMain.pszANo].ToString();
                this.mku.Parameters["@APC"].Value = this.mlu[position][FrmMain.pszANo];
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    this.mpc.Sales.Load(this.mku.ExecuteReader());
                }
                catch
                {
                }
                int salesPos = this.BindingContext[this.moy].Position;
                if (salesPos != -1)
                {
                    // DataView.Find searches moz's sort key for the header's account id and
                    // returns -1 on no match, which blanks mrg.
                    int customerPos = this.moz.Find(this.moy[salesPos][FrmMain.pszCAccountId]);
                    if (customerPos != -1)
                    {
                        this.mrg.Text = this.moz[customerPos][FrmMain.pszCAbbreviation].ToString();
                    }
                    else
                    {
                        this.mrg.Text = "";
                    }
                }
                // LoadSerialLines does not open the connection itself. It runs here while the
                // connection opened for the header query is still open, and the connection is
                // closed right after mxe.
                this.LoadSerialLines(this.mlu[position][FrmMain.pszANo].ToString());
                this.mxe(this.mlu[position][FrmMain.pszANo].ToString());
                FrmMain.ConnectionStd.Close();
                this.CalculateTotals();
                this.mlu.Table.AcceptChanges();
                this.moy.Table.AcceptChanges();
                this.mlu.Sort = FrmMain.pszANo;
            }
        }

        /// <summary>
        /// Resets the four total boxes to "0.00", which is the "###,##0.00" format of zero, and
        /// empties mon.
        /// </summary>
        private void ClearTotals()
        {
            double zero = 0.0;
            this.mot.Text = zero.ToString("###,##0.00");
            this.mou.Text = zero.ToString("###,##0.00");
            this.mov.Text = zero.ToString("###,##0.00");
            this.mow.Text = zero.ToString("###,##0.00");
            this.mon.Text = "";
        }

        /// <summary>
        /// Reformats a text box on the event it is wired to, but only during editing (mlz or mly)
        /// and only when the text parses as a decimal. For example, "1234.5" becomes "1,234.50",
        /// while non-numeric text is left as typed.
        /// </summary>
        private void FormatAmountText(object sender, EventArgs args)
        {
            TextBox box = (TextBox)sender;
            decimal result;
            if ((this.mlz || this.mly) && decimal.TryParse(box.Text, out result))
            {
                box.Text = result.ToString("###,##0.00");
            }
        }

        /// <summary>
        /// Marks every keystroke handled, so no character reaches the control unless mly is true.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs args)
        {
            if (!this.mly)
            {
                args.Handled = true;
            }
        }

        /// <summary>
        /// Up moves focus to the previous control; Down and Return move it forward through
        /// ProcessTabKey.
        /// </summary>
        private void Field_KeyDown(object sender, KeyEventArgs args)

        {
            if (((args.KeyCode == Keys.Up) | (args.KeyCode == Keys.Down)) | (args.KeyCode == Keys.Return))
            {
                this.ProcessTabKey((args.KeyCode != Keys.Up) ? true : false);
            }
        }

        /// <summary>
        /// Rebuilds mmk (gross, then grand total), mmm (discount) and mmn (irregular amount) from
        /// every detail row in mlu, then adds tax and VAT from the current header row. checkBox1
        /// decides whether the irregular amount is added on top of the net or is taken as already
        /// inside it. During editing, computed discount and irregular values are written back into
        /// the rows.
        /// </summary>
        private void CalculateTotals()
        {
            double irregularMoney = 0.0;
            double netAmount;
            this.mmk = 0.0;
            this.mmm = 0.0;
            this.mmn = 0.0;
            double totalVat = 0.0;
            double totalTax = 0.0;
            for (int i = 0; i < this.mlu.Count; i++)
            {
                double amount = 0.0;
                double discountRate = 0.0;
                double discount = 0.0;
                double irregular = 0.0;
                double irregularRate = 0.0;
                try
                {
                    // Any value that cannot be cast to double, such as DBNull, leaves its default
                    // of 0.0.
                    amount = (double)this.mlu[i][FrmMain.pszNAmount];
                }
                catch
                {
                }
                try
                {
                    discountRate = (double)this.mlu[i][FrmMain.pszTaxRateI];
                }
                catch
                {
                }
                try
                {
                    irregularRate = (double)this.mlu[i][FrmMain.pszCIrregularRate];
                }
                catch
                {
                }
                // Rows with a zero amount add nothing and are not written back.
                if (amount != 0.0)
                {
                    this.mmk += amount;
                    if (discountRate != 0.0)
                    {
                        // A rate-based discount is rounded through decimal to FrmMain.piDecimal
                        // places using FrmMain.pMRound. Example: 1000 at rate 5 gives 50.00. With
                        // a zero rate, the row's stored discount is used as is.
                        discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountRate / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            discount = (double)this.mlu[i][FrmMain.pszNDiscount];
                        }
                        catch
                        {
                        }
                    }
                    this.mmm += discount;
                    if (irregularRate != 0.0)
                    {
                        // Checked adds the rate on top of the net; unchecked extracts it from a
                        // net that already includes it. Example: net 1050, rate 5 gives 52.50 when
                        // checked, and 1050 - 1050/1.05 = 50.00 when unchecked.
                        if (this.checkBox1.Checked)
                        {
                            irregular = Convert.ToDouble(Math.Round(Convert.ToDecimal(((amount - discount) * irregularRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            netAmount = amount - discount;
                            irregular = Math.Round((double)(netAmount - (netAmount / (1.0 + ((double)(irregularRate / 100.0))))), FrmMain.piDecimal, FrmMain.pMRound);
                        }
                    }
                    this.mmn += irregular;
                    // Write-back happens only in edit modes. A stored discount is kept when no
                    // rate produced one, and EndEdit commits the row edit.
                    if (this.mlz | this.mly)
                    {
                        if (discountRate != 0.0)
                        {
                            this.mlu[i][FrmMain.pszNDiscount] = discount;
                        }
                        this.mlu[i][FrmMain.pszCIrregular] = irregular;
                        this.mlu[i].EndEdit();
                    }
                }
            }
            try
            {
                // If the header has no current row, the indexer throws and the catch leaves the
                // value at 0.0.
                totalTax = (double)this.moy[this.BindingContext[this.moy].Position][FrmMain.pszTotalTaxation];
            }
            catch
            {
            }
            try
            {
                totalVat = (double)this.moy[this.BindingContext[this.moy].Position][FrmMain.pszTotalVAT];
            }
            catch
            {
            }
            // Tax and VAT are kept separately in mmo and mmp before being summed for the grand
            // total.
            this.mmo = totalTax;
            this.mmp = totalVat;
            totalTax += totalVat;
            // When mrd is checked, the per-row irregular sum is replaced by one calculation on the
            // whole net, using the header's irregular rate.
            if (this.mrd.Checked)
            {
                double irregularRate = 0.0;
                try
                {
                    irregularRate = (double)this.moy[this.BindingContext[this.moy].Position][FrmMain.pszCIrregularRate];
                }
                catch
                {
                }
                if (this.checkBox1.Checked)
                {
                    this.mmn = Convert.ToDouble(Math.Round(Convert.ToDecimal(((this.mmk - this.mmm) * irregularRate) / 100.0), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    netAmount = this.mmk - this.mmm;
                    this.mmn = Math.Round((double)(netAmount - (netAmount / (1.0 + ((double)(irregularRate / 100.0))))), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }
            try
            {
                irregularMoney = (double)this.moy[this.BindingContext[this.moy].Position][FrmMain.pszNIrregularMoney];
            }
            catch
            {
            }
            // A stored header irregular amount within 1 of the computed one replaces it, so
            // rounding differences keep the saved figure. Example: stored 50.00 and computed 50.40
            // gives 50.00; stored 48.00 stays unused.
            if (((irregularMoney > this.mmn) && ((irregularMoney - this.mmn) < 1.0)) | ((irregularMoney < this.mmn) && ((this.mmn - irregularMoney) < 1.0)))
            {
                this.mmn = irregularMoney;
            }
            this.mot.Text = this.mmn.ToString("###,##0.00");
            this.mou.Text = this.mmm.ToString("###,##0.00");
            this.mov.Text = totalTax.ToString("###,##0.00");
            // Checked: total = gross - discount + irregular + tax. Unchecked: the irregular amount
            // is already inside the net, so total = gross - discount + tax. Example: 1000, no
            // discount, 50 irregular, 0 tax gives 1050 or 1000.
            if (this.checkBox1.Checked)
            {
                this.mmk = Convert.ToDouble(Math.Round(Convert.ToDecimal((double)((this.mmk - this.mmm) + this.mmn) + totalTax), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                this.mmk = Convert.ToDouble(Math.Round(Convert.ToDecimal((double)(this.mmk - this.mmm) + totalTax), FrmMain.piDecimal, FrmMain.pMRound));
            }
            this.mow.Text = this.mmk.ToString("###,##0.00");
        }

        /// <summary>
        /// Normalises six amount boxes to "###,##0.00". double.Parse accepts thousands separators,
        /// so text that is already formatted parses back; anything unparseable becomes "0.00".
        /// </summary>
        private void FormatAmountBoxes()
        {
            double value = 0.0;
            try
            {
                value = double.Parse(this.mpf.Text);
            }
            catch
            {
                value = 0.0;
            }
            this.mpf.Text = value.ToString("###,##0.00");
            try
            {
                value = double.Parse(this.mpi.Text);
            }
            catch
            {
                value = 0.0;
            }
            this.mpi.Text = value.ToString("###,##0.00");
            try
            {
                value = double.Parse(this.mpk.Text);
            }
            catch
            {
                value = 0.0;
            }
            this.mpk.Text = value.ToString("###,##0.00");
            try
            {
                value = double.Parse(this.mpl.Text);
            }
            catch
            {
                value = 0.0;
            }
            this.mpl.Text = value.ToString("###,##0.00");
            try
            {
                value = double.Parse(this.mpv.Text);
            }
            catch
            {
                value = 0.0;
            }
            this.mpv.Text = value.ToString("###,##0.00");
            try
            {
                value = double.Parse(this.mpw.Text);
            }
            catch
            {
                value = 0.0;
            }
            this.mpw.Text = value.ToString("###,##0.00");
        }

        /// <summary>
        /// Looks the item up in mox by its sort key. It returns the row's pszIsapply flag, or false
        /// when the item is not found.
        /// </summary>
        private bool GetItemApplyFlag(string itemId)
        {
            int pos = mox.Find(itemId);
            bool ret = false;
            if (pos != -1)
            {
                if (Convert.ToBoolean(mox[pos][FrmMain.pszIsapply]))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Disables every toolbar command and brings mqw to the front.
        /// </summary>
        private void mwj()
        {
            this.UpdateToolbars(LorveNiaEnum.RefreshToolbarText.DisableAll);
            this.mqw.BringToFront();
        }

        private void mwk(object sender, EventArgs args)
        {
            this.RefreshEditToolbar();
        }

        /// <summary>
        /// Resets mmj to 0 and brings moi to the front. In either edit mode only save, restore and
        /// delete stay enabled; otherwise the toolbar goes back to the state kept in mls.
        /// </summary>
        private void RefreshEditToolbar()
        {
            this.mmj = 0;
            this.moi.BringToFront();
            if (this.mlz | this.mly)
            {
                this.UpdateToolbars(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                this.UpdateToolbars(this.mls);
            }
        }

        /// <summary>
        /// The grid is unbound while InventorySerial is cleared and refilled for salesNo through
        /// mjz, then bound to mqp again. The connection must already be open, and load errors leave
        /// whatever rows were read.
        /// </summary>
        private void LoadSerialLines(string salesNo)
        {
            GridControl grid = this.mtp;
            grid.DataSource = null;
            try
            {
                if (this.mqp.Count > 0)
                {
                    this.mpc.InventorySerial.Clear();
                }
            }
            catch
            {
            }
            this.mjz.Parameters["@ANo"].Value = salesNo;
            try
            {
                this.mpc.InventorySerial.Load(this.mjz.ExecuteReader());
            }
            catch
            {
            }
            this.mtp.DataSource = this.mqp;
        }

        /// <summary>
        /// Prices the removal of quantity units of itemId from stock and fills mke to update that
        /// item's sales-stock row. The cost method comes from the item's pszCostByI in mox, or from
        /// FrmMain.piCost when the item is missing, the value is unparseable, or it is 4. Method 3
        /// also reads the item's moving average cost.
        /// </summary>
        private void mwn(double quantity, double balanceCost, double unitPrice, string itemId)
        {
            double costAmount = 0.0;
            double balanceQty = 0.0;
            double movingAverageCost = 0.0;
            double stockQty = 0.0;
            double stockAmount = 0.0;
            double averagePrice = 0.0;
            int stockId = -1;
            int costBy = 0;
            int pos = mox.Find(itemId);
            if (pos != -1)
            {
                try
                {
                    costBy = int.Parse(mox[pos][FrmMain.pszCostByI].ToString().Trim());
                }
                catch
                {
                    costBy = FrmMain.piCost;
                }
                if (costBy == 3)
                {
                    try
                    {
                        movingAverageCost = double.Parse(mox[pos][FrmMain.pszMovingAverageCost].ToString());
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (costBy == 4)
                    {
                        costBy = FrmMain.piCost;
                    }
                }
            }
            else
            {
                costBy = FrmMain.piCost;
            }
            this.mkd.Parameters["@ASI"].Value = itemId;
            // mkd returns the item's balance rows. Each loop pass overwrites the values, so the
            // last row read decides them, and the reader is closed before mke runs.
            this.mlq = this.mkd.ExecuteReader();
            while (this.mlq.Read())
            {
                try
                {
                    balanceQty = double.Parse(this.mlq[FrmMain.pszBalanceQty].ToString());
                }
                catch
                {
                }
                try
                {
                    double lastPrice = double.Parse(this.mlq[FrmMain.pszBalanceUntaxedUPrice].ToString());
                    // A zero unitPrice argument is replaced by the balance's untaxed unit price.
                    // mmr keeps that price either way.
                    if (unitPrice == 0.0)
                    {
                        unitPrice = lastPrice;
                    }
                    this.mmr = lastPrice;
                }
                catch
                {
                }
                try
                {
                    stockQty = double.Parse(this.mlq[FrmMain.pszBalanceQty].ToString());
                }
                catch
                {
                    stockQty = 0.0;
                }
                try
                {
                    double.Parse(this.mlq[FrmMain.pszBalanceCost].ToString());
                }
                catch
                {
                }
                try
                {
                    stockAmount = double.Parse(this.mlq[FrmMain.pszNBalanceTaxedAmount].ToString());
                }
                catch
                {
                    stockAmount = 0.0;
                }
                stockId = int.Parse(this.mlq[FrmMain.pszANo].ToString());
            }
            this.mlq.Close();
            // No balance row leaves stockId at -1. mmb then turns false, which stops the update at
            // the end of this method, and the transaction is rolled back with a message naming the
            // item.
            if (stockId == -1)
            {
                this.mmb = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord("276") + "(" + itemId + ")!", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                costAmount = Math.Round((double)(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                costAmount = 0.0;
            }
            try
            {
                // The blended average is (stock amount + new cost) / (stock quantity + quantity),
                // rounded to FrmMain.piDecimalC places. Example: 10 units worth 500 plus 2 at 60
                // gives 620 / 12 = 51.67 with two places.
                averagePrice = Math.Round((double)((stockAmount + costAmount) / (stockQty + quantity)), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                averagePrice = 0.0;
            }
            // Double division by zero yields NaN or infinity instead of throwing, so those results
            // are reset to 0.0 here.
            if (double.IsNaN(averagePrice) | double.IsInfinity(averagePrice))
            {
                averagePrice = 0.0;
            }
            int method = costBy;
            // In each method, a non-positive balance prices at the average (falling back to
            // unitPrice or the moving average when the average is 0) with zero quantities, while a
            // positive balance uses costAmount and quantity. Values outside 0-3 leave mke's
            // command text and these four parameters as they were.
            switch (method)
            {
                case 0:
                    if ((balanceQty <= 0.0) | (balanceQty < 0.0))
                    {
                        // mke's parameters bind to the "?" placeholders by position in the order
                        // they were added to mke. The column order in each command text has to
                        // follow that order.
                        this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNPrice + "=?," + FrmMain.pszNAmount +
                            "=?," + FrmMain.pszRemoveQty + "=?," + FrmMain.pszRemoveUntaxedUPrice + "=?,"
                            + FrmMain.pszNBalanceTaxedAmount + "=?," + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id
                            + "=?,updatetimestamp=? where SalesStockID=?";
                        if (averagePrice > 0.0)
                        {
                            this.mke.Parameters["@BAP"].Value = averagePrice;
                            this.mke.Parameters["@BP"].Value = averagePrice;
                        }
                        else
                        {
                            this.mke.Parameters["@BAP"].Value = unitPrice;
                            this.mke.Parameters["@BP"].Value = unitPrice;
                        }
                        this.mke.Parameters["@BAQ"].Value = 0;
                        this.mke.Parameters["@BQ"].Value = 0;
                        break;
                    }
                    this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNPrice + "=?," + FrmMain.pszNAmount +
                        "=?," + FrmMain.pszRemoveQty + "=?," + FrmMain.pszRemoveUntaxedUPrice + "=?,"
                        + FrmMain.pszNBalanceTaxedAmount + "=?," + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id
                        + "=?,updatetimestamp=? where SalesStockID=?";
                    this.mke.Parameters["@BP"].Value = costAmount;
                    this.mke.Parameters["@BQ"].Value = quantity;
                    this.mke.Parameters["@BAP"].Value = costAmount;
                    this.mke.Parameters["@BAQ"].Value = quantity;
                    break;

                // Method 1 leaves the balance-taxed-amount column out of both command texts, and
                // @BP and @BQ are zero.
                case 1:
                    if ((balanceQty <= 0.0) | (balanceQty < 0.0))
                    {
                        this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNPrice + "=?," +
                            FrmMain.pszNAmount + "=?," + FrmMain.pszRemoveQty + "=?,"
                            + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id + "=?,updatetimestamp=? where SalesStockID=?";
                        if (averagePrice > 0.0)
                        {
                            this.mke.Parameters["@BAP"].Value = averagePrice;
                        }
                        else
                        {
                            this.mke.Parameters["@BAP"].Value = unitPrice;
                        }
                        this.mke.Parameters["@BAQ"].Value = 0;
                    }
                    else
                    {
                        this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNPrice + "=?," + FrmMain.pszNAmount +
                            "=?," + FrmMain.pszRemoveQty + "=?,"
                            + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id + "=?,updatetimestamp=? where SalesStockID=?";
                        this.mke.Parameters["@BAP"].Value = costAmount;
                        this.mke.Parameters["@BAQ"].Value = quantity;
                    }
                    this.mke.Parameters["@BP"].Value = 0;
                    this.mke.Parameters["@BQ"].Value = 0;
                    break;

                // Method 2 always sets @BP to the unit price and @BQ to zero, whichever balance
                // branch is taken.
                case 2:
                    if ((balanceQty <= 0.0) | (balanceQty < 0.0))
                    {
                        this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszRemoveUntaxedUPrice +
                            "=?," + FrmMain.pszNAmount + "=?," + FrmMain.pszRemoveQty + "=?,"
                            + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id + "=?,updatetimestamp=? where SalesStockID=?";
                        if (averagePrice > 0.0)
                        {
                            this.mke.Parameters["@BAP"].Value = averagePrice;
                        }
                        else
                        {
                            this.mke.Parameters["@BAP"].Value = unitPrice;
                        }
                        this.mke.Parameters["@BAQ"].Value = 0;
                    }
                    else
                    {
                        this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNPrice + "=?," +
                            FrmMain.pszRemoveUntaxedUPrice + "=?," + FrmMain.pszRemoveQty + "=?,"
                            + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id + "=?,updatetimestamp=? where SalesStockID=?";
                        this.mke.Parameters["@BAP"].Value = costAmount;
                        this.mke.Parameters["@BAQ"].Value = quantity;
                    }
                    this.mke.Parameters["@BP"].Value = unitPrice;
                    this.mke.Parameters["@BQ"].Value = 0;
                    break;

                case 3:
                    if ((balanceQty <= 0.0) | (balanceQty < 0.0))
                    {
                        this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNAmount + "=?," + FrmMain.pszRemoveQty +
                            "=?," + FrmMain.pszRemoveUntaxedUPrice + "=?," + FrmMain.pszAvgInventory + "=?,"
                            + FrmMain.pszNBalanceTaxedAmount + "=?," + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id
                            + "=?,updatetimestamp=? where SalesStockID=?";
                        if (averagePrice > 0.0)
                        {
                            this.mke.Parameters["@BAP"].Value = averagePrice;
                            this.mke.Parameters["@BP"].Value = averagePrice;
                        }
                        else
                        {
                            this.mke.Parameters["@BAP"].Value = movingAverageCost;
                            this.mke.Parameters["@BP"].Value = movingAverageCost;
                        }
                        this.mke.Parameters["@BAQ"].Value = 0;
                        this.mke.Parameters["@BQ"].Value = 0;
                        break;
                    }
                    this.mke.CommandText = "update " + FrmMain.psTablePrefix + "SalesStock set " + FrmMain.pszNPrice + "=?," + FrmMain.pszNAmount +
                        "=?," + FrmMain.pszRemoveQty + "=?," + FrmMain.pszRemoveUntaxedUPrice + "=?,"
                        + FrmMain.pszNBalanceTaxedAmount + "=?," + FrmMain.pszSalesStockItemRemark + "=?," + FrmMain.pszPresent_employee_id
                        + "=?,updatetimestamp=? where SalesStockID=?";
                    this.mke.Parameters["@BAP"].Value = costAmount;
                    this.mke.Parameters["@BAQ"].Value = quantity;
                    this.mke.Parameters["@BP"].Value = movingAverageCost;
                    this.mke.Parameters["@BQ"].Value = 0;
                    // costAmount is recomputed after @BAP took the purchase-price cost, so @ABC
                    // below gets the moving-average cost. Example: 2 units at price 60 with a
                    // moving average of 45 gives @BAP 120 and @ABC 90.
                    costAmount = Math.Round((double)(quantity * movingAverageCost), FrmMain.piDecimal, FrmMain.pMRound);
                    break;
            }
            // These parameters are set for every method: employee, quantity, the caller's balance
            // cost, final cost, timestamp and target row id.
            this.mke.Parameters["@Ares"].Value = FrmMain.psEmployee_id;
            this.mke.Parameters["@ABA"].Value = quantity;
            this.mke.Parameters["@ARITB"].Value = balanceCost;
            this.mke.Parameters["@ABC"].Value = costAmount;
            this.mke.Parameters["@BUT"].Value = FrmMain.pdTimeStamp;
            this.mke.Parameters["@BSI"].Value = stockId;
            try
            {
                // The update runs only while mmb is true; a failure passes its message to mxc.
                if (this.mmb)
                {
                    this.mke.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.mxc(ex.Message);
            }
        }
    }
}
