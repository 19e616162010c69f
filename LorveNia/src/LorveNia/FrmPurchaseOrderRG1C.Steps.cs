// Save, check and panel steps of FrmPurchaseOrderRG1C: the GL postings (SaveGLEntries, SaveWastageGLEntries),
// the book update (UpdateWastageBooks), the line check (ValidateItems), the address copy (LoadAddress(int)) and
// the bill panel that the line grid's double-click opens for BILL lines (ShowBillEntry). The GL lines go through
// adty, which the save joins to the transaction, with the order's date and memo, adyf as the document, the current
// order (advo) for department and project, saveOk as the running success flag, RollbackTransaction on failure.
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C
    {
        /// <summary>
        /// The order's GL: the lines' amounts gathered by their account,
        /// the difference to the net amount put on the first; with a perpetual stock one debit line per
        /// account (a line without one takes the stock account adyd), else one line of the net amount to
        /// adyd; the tax to the tax account adxv; the total credited to the order's account (so_number,
        /// which the save sets to the payable account adxx when it names no account).
        /// </summary>
        private void SaveGLEntries()
        {
            double[] amounts = new double[10];
            string[] accounts = new string[10];
            int count = -1;
            double lineTotal = 0;

            this.advn.RowFilter = bv.axad(63734);
            for (int i = 0; i < this.advn.Count; i++)
            {
                double amount = 0;
                try
                {
                    amount = Convert.ToDouble(Math.Round(Convert.ToDecimal((double)this.advn[i][bv.axad(63631)]), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                    amount = 0;
                }
                lineTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(lineTotal + amount), FrmMain.piDecimal, FrmMain.pMRound));
                string account = this.advn[i][bv.axad(19815)].ToString().Trim();
                int found = Array.IndexOf(accounts, account, 0, count + 1);
                if (found != -1)
                {
                    amounts[found] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amounts[found] + amount), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    count++;
                    if (count == accounts.Length)
                    {
                        Array.Resize(ref accounts, accounts.Length * 2);
                        Array.Resize(ref amounts, amounts.Length * 2);
                    }
                    accounts[count] = account;
                    amounts[count] = amount;
                }
            }
            this.advn.RowFilter = "";

            double net = Convert.ToDouble(Math.Round(Convert.ToDecimal(this.adww - this.adwz), FrmMain.piDecimal, FrmMain.pMRound));
            if (count >= 0 && lineTotal != net)
            {
                amounts[0] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amounts[0] + (net - lineTotal)), FrmMain.piDecimal, FrmMain.pMRound));
            }

            if (FrmMain.pbPerpetual)
            {
                for (int j = 0; j <= count; j++)
                {
                    PostGLLine(string.IsNullOrEmpty(accounts[j]) ? this.adyd : accounts[j], 0, amounts[j]);
                }
            }
            else
            {
                PostGLLine(this.adyd, 0, net);
            }

            if (this.adwz > 0)
            {
                PostGLLine(this.adxv, 0, this.adwz);
            }

            string payable = "";
            try
            {
                payable = this.advo["so_number"].ToString().Trim();
            }
            catch
            {
                payable = "";
            }
            PostGLLine(string.IsNullOrEmpty(payable) ? this.adxx : payable, this.adww, 0);
        }

        /// <summary>
        /// The GL of the second detail (aeam): the add-on amounts, the part under the tax row filter
        /// to the tax account and the rest to the loss account (adxw); and one counter line per group
        /// of the cost (the alternate cost for rows of the alternate type) plus add-on, to the payable
        /// account.
        /// </summary>
        private void SaveWastageGLEntries()
        {
            double total = 0, taxPart = 0;
            for (int i = 0; i < this.aeam.Count; i++)
            {
                try
                {
                    total += (double)this.aeam[i][bv.axad(17172)];
                }
                catch
                {
                }
            }
            this.aeam.RowFilter = bv.axad(880075);
            for (int i = 0; i < this.aeam.Count; i++)
            {
                try
                {
                    taxPart += (double)this.aeam[i][bv.axad(17172)];
                }
                catch
                {
                }
            }
            this.aeam.RowFilter = "";

            if (total - taxPart > 0)
            {
                PostGLLine(this.adxw, 0, total - taxPart);
            }
            if (taxPart > 0)
            {
                PostGLLine(this.adxv, 0, taxPart);
            }

            double[] amounts = new double[10];
            string[] groups = new string[10];
            int count = -1;
            for (int i = 0; i < this.aeam.Count; i++)
            {
                double cost = 0, addOn = 0;
                try
                {
                    cost = this.aeam[i][bv.axad(113662)].ToString() == bv.axad(877128)
                        ? (double)this.aeam[i][bv.axad(93467)]
                        : (double)this.aeam[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    addOn = (double)this.aeam[i][bv.axad(17172)];
                }
                catch
                {
                }
                double amount = Convert.ToDouble(Math.Round(Convert.ToDecimal(cost + addOn), FrmMain.piDecimal, FrmMain.pMRound));
                string group = this.aeam[i][bv.axad(113606)].ToString().Trim();
                int found = Array.IndexOf(groups, group, 0, count + 1);
                if (found != -1)
                {
                    amounts[found] += amount;
                }
                else
                {
                    count++;
                    if (count == groups.Length)
                    {
                        Array.Resize(ref groups, groups.Length * 2);
                        Array.Resize(ref amounts, amounts.Length * 2);
                    }
                    groups[count] = group;
                    amounts[count] = amount;
                }
            }
            for (int k = 0; k <= count; k++)
            {
                PostGLLine(this.adxx, amounts[k], 0);
            }
        }

        /// <summary>
        /// The books of the second detail's groups: per group the
        /// cost plus alternate cost is added to the book column of the account period (adwv), to the
        /// balance and to the received amount of the group's book row; a group with no book row is left.
        /// The update goes through cmdUpdateStockOnOrder.
        /// </summary>
        private void UpdateWastageBooks()
        {
            double[] amounts = new double[10];
            string[] groups = new string[10];
            int count = -1;
            for (int i = 0; i < this.aeam.Count; i++)
            {
                double cost = 0, altCost = 0;
                try
                {
                    cost = (double)this.aeam[i][bv.axad(18336)];
                }
                catch
                {
                }
                try
                {
                    altCost = (double)this.aeam[i][bv.axad(93467)];
                }
                catch
                {
                }
                string group = this.aeam[i][bv.axad(113606)].ToString().Trim();
                int found = Array.IndexOf(groups, group, 0, count + 1);
                if (found != -1)
                {
                    amounts[found] += cost + altCost;
                }
                else
                {
                    count++;
                    if (count == groups.Length)
                    {
                        Array.Resize(ref groups, groups.Length * 2);
                        Array.Resize(ref amounts, amounts.Length * 2);
                    }
                    groups[count] = group;
                    amounts[count] = cost + altCost;
                }
            }

            string bookColumn = bv.axad(93775) + this.adwv.ToString();
            for (int k = 0; k <= count && this.saveOk; k++)
            {
                double book = 0, balance = 0, received = 0;
                int department = 0;
                bool hasRow = false;
                OdbcCommand select = new OdbcCommand(bv.axad(93096) + bookColumn + bv.axad(92744) + groups[k] + bv.axad(5791), FrmMain.ConnectionStd, FrmMain.pTransaction);
                try
                {
                    using (OdbcDataReader reader = select.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            hasRow = true;
                            double.TryParse(reader[bv.axad(93760)].ToString(), out balance);
                            double.TryParse(reader[bv.axad(51048)].ToString(), out received);
                            double.TryParse(reader[bookColumn].ToString(), out book);
                            int.TryParse(reader[bv.axad(36886)].ToString(), out department);
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                    return;
                }
                if (!hasRow)
                {
                    continue;
                }

                this.cmdUpdateStockOnOrder.Transaction = FrmMain.pTransaction;
                this.cmdUpdateStockOnOrder.Connection = FrmMain.ConnectionStd;
                this.cmdUpdateStockOnOrder.CommandText = bv.axad(92782) + bookColumn + bv.axad(92674);
                this.cmdUpdateStockOnOrder.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                this.cmdUpdateStockOnOrder.Parameters[bv.axad(93775)].Value = amounts[k] + book;
                this.cmdUpdateStockOnOrder.Parameters[bv.axad(93760)].Value = amounts[k] + balance;
                this.cmdUpdateStockOnOrder.Parameters[bv.axad(51048)].Value = amounts[k] + received;
                this.cmdUpdateStockOnOrder.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                this.cmdUpdateStockOnOrder.Parameters["@dept_no"].Value = department;
                try
                {
                    if (this.saveOk)
                    {
                        this.cmdUpdateStockOnOrder.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    this.RollbackTransaction(ex.Message);
                }
            }
        }

        /// <summary>
        /// One GL line of the order through adty: the first amount is the payable line's column, the
        /// second the other lines' column.
        /// </summary>
        private void PostGLLine(string account, double amount61281, double amount61289)
        {
            this.adty.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.adty.Parameters[bv.axad(61266)].Value = bv.axad(96524);
            this.adty.Parameters[bv.axad(49763)].Value = this.aefe.Value.Date;
            this.adty.Parameters[bv.axad(61259)].Value = account;
            this.adty.Parameters[bv.axad(61249)].Value = FrmMain.GetAccountName(account);
            this.adty.Parameters[bv.axad(61311)].Value = this.aefj.Text;
            this.adty.Parameters[bv.axad(61281)].Value = amount61281;
            this.adty.Parameters[bv.axad(61289)].Value = amount61289;
            this.adty.Parameters[bv.axad(42904)].Value = this.adyf;
            this.adty.Parameters[bv.axad(20400)].Value = this.advo[bv.axad(20400)];
            this.adty.Parameters[bv.axad(18393)].Value = this.advo[bv.axad(18393)];
            this.adty.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            try
            {
                if (this.saveOk)
                {
                    this.adty.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                this.RollbackTransaction(ex.Message);
            }
        }

        /// <summary>
        /// The save's check of the lines: a line whose item the stock list
        /// (adzy) does not hold, or whose unit rate is 0, is reported and refuses the save (each in its
        /// own message); a line with neither item nor amount is dropped. Walks backwards for RemoveAt.
        /// </summary>
        private bool ValidateItems()
        {
            bool result = true;
            for (int i = this.advn.Count - 1; i >= 0; i--)
            {
                string code = "";
                try
                {
                    code = this.advn[i].Row[bv.axad(4542)].ToString().Trim();
                }
                catch
                {
                }
                if (!string.IsNullOrEmpty(code))
                {
                    if (this.adzy.Find(code) == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord("CannotLocateItem") + " : " + code + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        result = false;
                    }
                    double rate = 0;
                    try
                    {
                        rate = (double)this.advn[i].Row["UnitRate"];
                    }
                    catch
                    {
                        rate = 0;
                    }
                    if (rate == 0)
                    {
                        MessageBox.Show(FrmMain.GetWord("อัตราส่วนหน่วยนับเป็น 0") + " " + code + "'", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        result = false;
                    }
                }
                else if (string.IsNullOrEmpty(this.advn[i].Row["Amount"].ToString().Trim()))
                {
                    this.BindingContext[this.advn].RemoveAt(i);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the chosen address into the current order: outside add and edit the change begins
        /// the edit and marks the order changed (isChanged), as the change handlers do; their flag (adwi)
        /// is held off while GetAddress fills the row and the edit is
        /// committed (and put back as it was), then the totals are worked out again.
        /// </summary>
        private void LoadAddress(int addressIndex)
        {
            if (this.adzz.Count == 0)
            {
                return;
            }
            if (!this.isAdding && !this.isEditing)
            {
                this.CmdNew_AddProcedure();
                this.isChanged = true;
            }
            bool handlersOn = this.adwi;
            this.adwi = false;
            this.advo = (DataRowView)this.BindingContext[this.adzz].Current;
            this.advw.GetAddress(addressIndex, this.advo);
            this.advo.EndEdit();
            this.adwi = handlersOn;
            this.calTax2();
        }

        /// <summary>
        /// Switches the screen into bill mode (adwu = 3, whose delete RemoveExtraRow removes aear rows): the bill
        /// lines of the linked invoice (aear) come to the front for the selected BILL line, as ShowSerialEntry
        /// brings the serial panel for a PO line; CloseSerialEntry leaves the mode.
        /// </summary>
        private void ShowBillEntry()
        {
            int position = this.BindingContext[this.advn].Position;
            if (position == -1)
            {
                return;
            }
            this.adwu = 3;
            this.RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
            this.gridExtra.BringToFront();
            this.gvExtra.Focus();
            if (this.aear.Count > 0)
            {
                this.gvExtra.SelectRow(0);
            }
        }

        /// <summary>The stored version of the order is shown again (after a refused save).</summary>
        private void ShowC1()
        {
            this.LoadDocument(this.aene.Text);
        }

        private void dvMaster_PositionChanged(object sender, EventArgs e)
        {
            this.adwq = this.BindingContext[this.adzz].Position;
        }

        // The unit popup (PopUpUM, over the unit list adza): Enter or a double-click puts the focused unit
        // into the current line, F4 closes it.
        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            if (keyValue == 13)
            {
                Apply_Unit();
            }
            else if (keyValue == 115)
            {
                this.advr.Close();
                this.gvDetail.Focus();
            }
        }

        private void GridControl_DoubleClick(object sender, EventArgs e)
        {
            Apply_Unit();
        }

        private void Apply_Unit()
        {
            int position = this.BindingContext[this.advn].Position;
            if (position != -1)
            {
                this.advn[position]["location"] = this.advq.ory.GetFocusedRowCellValue(this.advq.orw);
                this.advn[position].EndEdit();
            }
            this.advr.Close();
            this.gvDetail.Focus();
        }
    }
}
