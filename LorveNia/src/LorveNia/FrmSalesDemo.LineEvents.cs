/*
 * Keeps a sales line's figures consistent as the user edits its grid cells, and handles the line's
 * lot, serial and description buttons. The quantity, weight and unit-price handlers each read the
 * typed value from arjt, falling back to the focused cell's display text. Each then recomputes
 * related columns of the current ardx row and clears arei, so one setting of arei allows one pass.
 * Quantity and weight convert through the item's unit weight found in argz, multiplying or
 * dividing depending on whether the line's unit matches the item's. The tracking handler picks a
 * dialog by item type, and the description handler appends one line per row returned by the ardr
 * query.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;

namespace LorveNia
{
    public partial class FrmSalesDemo : MDIForm
    {
        /// <summary>
        /// Writes the typed quantity into the line, recomputes the amount from the unit price, and
        /// fills a missing weight from the item's unit weight.
        /// </summary>
        private void OnQuantityChanged(object sender, EventArgs e)
        {
            bool isValid = true;
            double quantity = 0;
            double weight = 0;
            double unitWeight = 0;
            double unitPrice = 0;
            // Proceeds only when arei is set and at least one of aref or aree is set.
            if (!((aref | aree) && arei))
                return;

            string text = "";
            try
            {
                // If EditingValue cannot be read, the catch leaves text empty, so the display text
                // of the arjw cell is used instead.
                text = arjt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
                text = arjt.GetFocusedRowCellDisplayText(arjw).ToString();

            // Here the row index comes from arfc, whereas the unit-price handler uses the binding
            // position.
            int row = arfc;
            try
            {
                // Unparsable text leaves quantity at 0, which takes the else branch that zeroes
                // quantity and amount.
                double.TryParse(text, out quantity);
            }
            catch
            {
                isValid = false;
            }
            try
            {
                // A missing or non-double unit price stays 0, which skips the amount update below.
                unitPrice = (double)ardx[row].Row[bv.axad(84158)];
            }
            catch
            {
            }
            try
            {
                weight = (double)ardx[row].Row[bv.axad(16636)];
            }
            catch
            {
            }
            if (isValid && (quantity != 0))
            {
                if (row != -1)
                {
                    // The quantity is stored in both the bv.axad(16602) and bv.axad(18322)
                    // columns.
                    ardx[row].Row[bv.axad(16602)] = quantity;
                    ardx[row].Row[bv.axad(18322)] = quantity;
                    // The amount is quantity times unit price, rounded as a decimal to
                    // FrmMain.piDecimal places using FrmMain.pMRound; for example, 3 × 2.5 gives
                    // 7.5.
                    if (unitPrice != 0)
                        ardx[row].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));

                    // Without unit weight
                    if (((ardx[row].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (ardx[row].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145))) && (weight == 0))
                    {
                        // Finds the line's item code in argz; a result of -1 leaves the weight as
                        // it is.
                        int itemIndex = argz.Find(ardx[row].Row[bv.axad(4542)].ToString());
                        if (itemIndex != -1)
                        {
                            try
                            {
                                unitWeight = (double)argz[itemIndex][bv.axad(61169)];
                            }
                            catch
                            {
                            }
                            if (unitWeight != 0)
                            {
                                // If the line's unit equals the item's, weight = quantity × unit
                                // weight (4 × 0.25 = 1); otherwise weight = quantity ÷ unit weight
                                // (4 ÷ 0.25 = 16). Both are rounded to 5 decimals.
                                if (ardx[row][bv.axad(18387)].ToString().Trim() == argz[itemIndex][bv.axad(18387)].ToString().Trim())
                                    ardx[row].Row[bv.axad(16636)] = Math.Round(quantity * unitWeight, 5);
                                else
                                    ardx[row].Row[bv.axad(16636)] = Math.Round(quantity / unitWeight, 5);
                            }
                        }
                    }
                }
            }
            else
            {
                // Clears quantity and amount, but leaves the weight and the bv.axad(18322) column
                // as they were.
                ardx[row].Row[bv.axad(16602)] = 0;
                ardx[row].Row[bv.axad(18336)] = 0;
            }
            // Commits the row and calls arom only when the arjw column is not the first visible
            // column.
            if (arjw.VisibleIndex != 0)
            {
                ardx[row].EndEdit();
                arom();
            }
            // Reset bool var
            arei = false;
        }

        /// <summary>
        /// The inverse of the quantity handler: stores the typed weight and, when the line has no
        /// quantity yet, derives quantity and amount from it.
        /// </summary>
        private void OnWeightChanged(object sender, EventArgs e)
        {
            bool isValid = true;
            double quantity = 0;
            double weight = 0;
            double unitWeight = 0;
            double unitPrice = 0;
            if (!((aref | aree) && arei))
                return;

            string text = "";
            try
            {
                text = arjt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
                text = arjt.GetFocusedRowCellDisplayText(arjx).ToString();

            int row = arfc;
            try
            {
                double.TryParse(text, out weight);
            }
            catch
            {
                isValid = false;
            }
            try
            {
                quantity = (double)ardx[row].Row[bv.axad(16602)];
            }
            catch
            {
            }
            try
            {
                unitPrice = (double)ardx[row].Row[bv.axad(84158)];
            }
            catch
            {
            }
            // Acts only while quantity is still 0, so a weight edit never overwrites an entered
            // quantity; in every other case the weight column is set to 0.
            if (isValid && (weight != 0) && (quantity == 0))
            {
                if (row != -1)
                {
                    if ((ardx[row].Row[bv.axad(33108)].ToString().Trim() == bv.axad(64356)) || (ardx[row].Row[bv.axad(33108)].ToString().Trim() == bv.axad(33145)))
                    {
                        int itemIndex = argz.Find(ardx[row].Row[bv.axad(4542)].ToString());
                        if (itemIndex != -1)
                        {
                            try
                            {
                                unitWeight = (double)argz[itemIndex][bv.axad(61169)];
                            }
                            catch
                            {
                            }
                            if (unitWeight != 0)
                            {
                                // Mirrors the quantity case: with the same unit, quantity = weight
                                // ÷ unit weight (1 ÷ 0.25 = 4); with a different unit, quantity =
                                // weight × unit weight. Both are rounded to 5 decimals.
                                if (ardx[row][bv.axad(18387)].ToString().Trim() == argz[itemIndex][bv.axad(18387)].ToString().Trim())
                                    quantity = Math.Round(weight / unitWeight, 5);
                                else
                                    quantity = Math.Round(weight * unitWeight, 5);
                            }

                            // If the unit weight is 0 or missing, quantity is still written, as 0.
                            ardx[row].Row[bv.axad(16602)] = quantity;
                            if (unitPrice != 0)
                                ardx[row].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    // The weight is stored for any item type as long as row is not -1.
                    ardx[row].Row[bv.axad(16636)] = weight;
                }
            }
            else
                ardx[row].Row[bv.axad(16636)] = 0;

            // Unlike the quantity handler, this handler always commits the row and calls arom.
            ardx[row].EndEdit();
            arom();
            // Reset bool var
            arei = false;
        }

        /// <summary>
        /// Needs only arei to be set, and takes its row from the binding position rather than arfc.
        /// </summary>
        private void OnUnitPriceChanged(object sender, EventArgs e)
        {
            bool isValid = true;
            double quantity = 0;
            double unitPrice = 0;
            if (!arei)
                return;

            string text = "";
            try
            {
                text = arjt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
                text = arjt.GetFocusedRowCellDisplayText(arjy).ToString();

            int row = this.BindingContext[ardx].Position;
            try
            {
                double.TryParse(text, out unitPrice);
            }
            catch
            {
                isValid = false;
            }

            try
            {
                quantity = (double)ardx[row].Row[bv.axad(16602)];
            }
            catch
            {
            }
            // Only a positive price is accepted; zero or a negative value clears the amount and
            // keeps the stored price.
            if (isValid && (unitPrice > 0))
            {
                if (row != -1)
                {
                    ardx[row].Row[bv.axad(84158)] = unitPrice;
                    // The amount is recomputed only when a quantity is present; for example, 2 ×
                    // 10.125 is rounded to FrmMain.piDecimal places.
                    if (quantity != 0)
                        ardx[row].Row[bv.axad(18336)] = Convert.ToDouble(Math.Round(Convert.ToDecimal(quantity * unitPrice), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                ardx[row].Row[bv.axad(18336)] = 0;
            }
            ardx[row].EndEdit();
            arom();
            // Reset bool var
            arei = false;
        }

        /// <summary>
        /// Chooses an action from the line's item-type column; the first matching type wins and its
        /// branch returns.
        /// </summary>
        private void OnItemTrackingClick(object sender, EventArgs e)
        {
            string itemType = "";
            try
            {
                itemType = ardx[this.BindingContext[ardx].Position][bv.axad(33108)].ToString().Trim();
            }
            catch
            {
            }
            bool isSerial = itemType == bv.axad(18222);
            if (isSerial)
            {
                arpe();
                return;
            }
            if (itemType == bv.axad(33090))
            {
                ShowSerialPanel();
                return;
            }
            if ((itemType == bv.axad(33088)) || (itemType == bv.axad(33145)))
                EditLotNumber();
        }

        /// <summary>
        /// Opens FrmLotNumber for the current line's item code and location, then writes the chosen
        /// reference and expiry date back into the line.
        /// </summary>
        private void EditLotNumber()
        {
            int position = this.BindingContext[ardx].Position;
            string reference = "";
            DateTime expiryDate = DateTime.Today;
            // The dialog's choice is written back only when one is made (bSelect); the expiry
            // defaults to today.
            using (FrmLotNumber form = new FrmLotNumber())
            {
                string itemCode = ardx[position][bv.axad(4542)].ToString();
                // The cast requires the location column to hold a boxed int.
                int locationId = (int)ardx[position][bv.axad(36886)];
                form.LoadData(itemCode, locationId);
                form.ShowDialog(this);
                // Cancelling leaves the line unchanged; the using block disposes the dialog before
                // the write-back.
                if (!form.bSelect)
                    return;
                reference = form.szReference;
                expiryDate = form.dtExpiryDate;
            }
            ardx[position][bv.axad(17936)] = reference;
            ardx[position][bv.axad(17979)] = expiryDate;
            ardx[position].EndEdit();
            // Totals are recalculated only when neither aref nor aree is set.
            if (!(aref | aree))
                CalculateTotal();
        }

        private void OnAddItemDescriptionClick(object sender, EventArgs e)
        {
            AddItemDescriptionLines();
        }

        /// <summary>
        /// Runs ardr with the current line's item code and appends a new line for each returned row
        /// that gives a non-empty description.
        /// </summary>
        private void AddItemDescriptionLines()
        {
            int position = this.BindingContext[ardx].Position;
            if (position == -1)
                return;

            int newPosition = -1;
            OdbcParameter itemParameter = ardr.Parameters[bv.axad(4542)];
            object itemCode = ardx[position][bv.axad(4542)];
            itemParameter.Value = itemCode;

            // Opens the shared connection only if it is closed; the method closes it again at the
            // end.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            ards = ardr.ExecuteReader();
            string description = "";
            while (ards.Read())
            {
                try
                {
                    // The description joins two reader fields with bv.axad(4589); if either read
                    // fails, the description is empty and that row adds no line.
                    description = ards[bv.axad(84451)].ToString() + bv.axad(4589) + ards[bv.axad(4525)].ToString();
                }
                catch
                {
                    description = "";
                }
                if (!string.IsNullOrEmpty(description))
                {
                    // AddNew moves the position to the new row, so newPosition ends at the last
                    // line added.
                    this.BindingContext[ardx].AddNew();
                    newPosition = this.BindingContext[ardx].Position;
                    ardx[newPosition][bv.axad(4525)] = description;
                    ardx[newPosition].EndEdit();
                }
            }
            ards.Close();
            // newPosition stays -1 when no line was added, and in that case the recalculation is
            // skipped.
            if (newPosition > position && !(aref | aree))
                CalculateTotal();

            FrmMain.ConnectionStd.Close();
        }
    }
}
