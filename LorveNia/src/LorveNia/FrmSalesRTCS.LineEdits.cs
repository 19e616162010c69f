/*
 * Handles edits to the percent, amount and value cells of two grids (akhl and akgi) and to the
 * current row of ajvo, plus row-detail navigation, keypress blocking, tree filtering and paired
 * date pickers. Each cell handler takes the editor's in-progress value, or the focused cell's
 * display text when that is empty or unreadable, and hands it to an Apply method. The Apply method
 * parses the text, writes it into the row at the current BindingContext position, commits it with
 * EndEdit and calls CalculateTotals. The flag ajvv is shared by all three Apply methods, and each
 * one clears it once it has handled an edit.
 */
namespace LorveNia
{
    using System;
    using System.Windows.Forms;

    public partial class FrmSalesRTCS : MDIForm
    {
        /// <summary>
        /// Reads akhl's active editor value; if that throws or comes back empty, it uses the
        /// displayed text of column akhn in the focused row instead.
        /// </summary>
        private void PercentCell_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = akhl.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = akhl.GetFocusedRowCellDisplayText(akhn).ToString();
            }
            this.ApplyPercent(text);
        }

        private void ApplyPercent(string qua)
        {
            // The percent is applied only when ajvs or ajvr is set and ajvv is also set.
            if (ajvs || ajvr)
            {
                if (ajvv)
                {
                    // This binding position is the index into ajvo for both the write and EndEdit.
                    int position = this.BindingContext[this.ajvo].Position;
                    bool flag;
                    double num2 = 0;
                    try
                    {
                        // TryParse never throws on bad text; its result reports it, so unparseable
                        // input is skipped.
                        flag = double.TryParse(qua, out num2);
                    }
                    catch
                    {
                        flag = false;
                    }

                    if (flag)
                    {
                        // EndEdit commits the row before CalculateTotals runs, so CalculateTotals sees the new value.
                        this.ajvo[position].Row[bv.axad(16512)] = num2;
                        this.ajvo[position].EndEdit();
                        this.CalculateTotals();
                    }
                    // ajvv is cleared even when parsing failed, so later changes are ignored until
                    // it is set again.
                    ajvv = false;
                }
            }
        }

        /// <summary>
        /// The amount is edited the same way from akgi (column akgw) and from akhl (column akhp),
        /// and both paths lead to ApplyAmount.
        /// </summary>
        private void MainAmountCell_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = akgi.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = akgi.GetFocusedRowCellDisplayText(akgw).ToString();
            }
            this.ApplyAmount(text);
        }

        private void DetailAmountCell_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = akhl.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = akhl.GetFocusedRowCellDisplayText(akhp).ToString();
            }
            this.ApplyAmount(text);
        }

        /// <summary>
        /// Unlike ApplyPercent and ApplyValue, this method applies the amount without checking
        /// ajvs, ajvr or ajvv, but it still clears ajvv at the end.
        /// </summary>
        private void ApplyAmount(string qua)
        {
            int position = this.BindingContext[this.ajvo].Position;
            bool flag;
            double amount = 0;
            try
            {
                flag = double.TryParse(qua, out amount);
            }
            catch
            {
                flag = false;
            }

            if (flag)
            {
                // The stored percent and base are read separately; a failed cast, such as on an
                // empty cell, leaves the value at 0.
                double percent = 0;
                try
                {
                    percent = (double)this.ajvo[position].Row[bv.axad(16512)];
                }
                catch
                {
                }
                double baseAmount = 0;
                try
                {
                    baseAmount = (double)this.ajvo[position].Row[bv.axad(18336)];
                }
                catch
                {
                }

                // If the stored percent no longer produces the typed amount, the percent is reset
                // to 0. For example, 10 percent of a base of 250 gives 25.00: typing 25 keeps 10,
                // but typing 30 sets it to 0.
                if (Math.Round(percent / 100.0 * baseAmount, 2) != amount)
                {
                    this.ajvo[position].Row[bv.axad(16512)] = 0;
                }
                // The amount is written after the comparison, so the check is made against the
                // newly typed amount.
                this.ajvo[position].Row[bv.axad(16555)] = amount;
                this.ajvo[position].EndEdit();
                this.CalculateTotals();
            }
            ajvv = false;
        }

        /// <summary>
        /// Reads the value cell from akgi, column akhc, falling back to display text, and passes it
        /// to ApplyValue.
        /// </summary>
        private void MainValueCell_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = akgi.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = akgi.GetFocusedRowCellDisplayText(akhc).ToString();
            }
            this.ApplyValue(text);
        }

        /// <summary>
        /// Same as the akgi handler, but reads from akhl, column akhv.
        /// </summary>
        private void DetailValueCell_Changed(object sender, EventArgs e)
        {
            string text = "";
            try
            {
                text = akhl.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = akhl.GetFocusedRowCellDisplayText(akhv).ToString();
            }
            this.ApplyValue(text);
        }

        /// <summary>
        /// Gated and cleared the same way as ApplyPercent, but it writes to a different row column.
        /// </summary>
        private void ApplyValue(string qua)
        {
            if (ajvs || ajvr)
            {
                if (ajvv)
                {
                    int position = this.BindingContext[this.ajvo].Position;
                    bool flag;
                    double num2 = 0;
                    try
                    {
                        flag = double.TryParse(qua, out num2);
                    }
                    catch
                    {
                        flag = false;
                    }

                    if (flag)
                    {
                        this.ajvo[position].Row[bv.axad(17250)] = num2;
                        this.ajvo[position].EndEdit();
                        this.CalculateTotals();
                    }
                    ajvv = false;
                }
            }
        }

        private void ShowRowDetails(object sender, EventArgs e)
        {
            string rowType = "";
            try
            {
                // If the read fails, rowType stays empty and matches neither of the two codes
                // below.
                rowType = this.ajvo[this.BindingContext[this.ajvo].Position][bv.axad(33108)].ToString().Trim();
            }
            catch
            {
            }
            if (rowType == bv.axad(18222))
            {
                this.ShowSerialEntry();
                return;
            }
            if (rowType == bv.axad(33090))
            {
                this.ShowInventoryPanel();
                return;
            }
            // Only rows of neither type reach this step, and only when FrmMain.pbIsInventory is
            // set: it switches ajzg to the tab at index 2 and selects the row's item code in akbv.
            if (FrmMain.pbIsInventory)
            {
                ajzg.SelectedIndex = 2;
                string pcCode = "";
                // A position of -1 means there is no current row, so pcCode stays empty.
                if (this.BindingContext[this.ajvo].Position != -1)
                {
                    pcCode = this.ajvo[this.BindingContext[this.ajvo].Position][bv.axad(4542)].ToString().Trim();
                }
                // The item list is fetched from the server only when akbv is still empty.
                if (akbv.Count == 0)
                {
                    this.GetItemFromServer();
                }
                this.BindingContext[this.akbv].Position = this.akbv.Find(pcCode);
            }
        }

        private void RowKeyPress(object sender, KeyPressEventArgs e)
        {
            // ajwo of -1 means no row is tracked; otherwise keys are swallowed for rows whose type
            // matches the code.
            if (ajwo != -1)
            {
                if (this.ajvo[ajwo].Row[bv.axad(33108)].ToString().Trim() == bv.axad(18216))
                {
                    e.Handled = true;
                }
            }
        }

        private void RunAction(object sender, EventArgs e)
        {
            this.LoadSales1();
        }

        private void FilterTree(object sender, EventArgs e)
        {
            // The search uses the text in akjb as typed; the selection is cleared first, and
            // BeginUpdate/EndUpdate wrap the walk over every node.
            NodeSearchOperation function = new NodeSearchOperation(akjb.Text, 0);
            akiq.Selection.Clear();

            akiq.BeginUpdate();
            akiq.NodesIterator.DoLocalOperation(function, akiq.Nodes);
            akiq.EndUpdate();
        }

        private void ExpandTree(object sender, EventArgs e)
        {
            akiq.ExpandAll();
        }

        private void CollapseTree(object sender, EventArgs e)
        {
            akiq.CollapseAll();
        }

        /// <summary>
        /// The date pickers are paired, akem with akiy and akei with akiv, and each handler copies
        /// its value to its partner.
        /// </summary>
        private void FirstDatePicker_ValueChanged(object sender, EventArgs e)
        {
            akiy.Value = akem.Value;
        }

        private void SecondDatePicker_ValueChanged(object sender, EventArgs e)
        {
            akiv.Value = akei.Value;
        }

        private void FirstMirrorDatePicker_ValueChanged(object sender, EventArgs e)
        {
            akem.Value = akiy.Value;
        }

        private void SecondMirrorDatePicker_ValueChanged(object sender, EventArgs e)
        {
            akei.Value = akiv.Value;
        }
    }
}
