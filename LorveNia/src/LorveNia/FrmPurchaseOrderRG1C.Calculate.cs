/*
 * Recalculates line discounts, taxes and totals of a purchase order from the detail view advn, and
 * reloads the serial, group and extra-purchase tables through FrmMain.ConnectionStd. The checkbox
 * handlers set adwk on user input, call CmdNew_AddProcedure when no add or edit is open, and then
 * run calTax, which writes the totals into the text boxes. calTax, calTax2 and calMoney share the
 * accumulators adww, adwy and adwz, and each resets them at its start, so every call overwrites
 * the previous results. checkBox1.Checked switches every computation between tax added on top of
 * the net and tax already contained in it. calMoney writes per-row cost values and calls
 * calInventory to balance rounding on one row, while calMisc totals the rows of aeao into adxe
 * through adxj.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using LorveNia;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Pressing Enter moves focus forward. Pressing the up or down arrow while not in add or
        /// edit mode calls CmdNew_AddProcedure and marks the form as changed.
        /// </summary>
        private void this_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys key = e.KeyCode;
            // Key code 13 is Keys.Enter (Keys.Return), compared here as an int.
            int key_1 = 13;
            if (key_1 == (int)key)
            {
                this.ProcessTabKey(true);
            }
            else if ((e.KeyCode == System.Windows.Forms.Keys.Up) || (e.KeyCode == System.Windows.Forms.Keys.Down))
            {
                // A new record is started only when none is open, so arrow keys during an open add
                // or edit don't start another one.
                if ((!(isAdding)) && (!(isEditing)))
                {
                    CmdNew_AddProcedure();
                    isChanged = true;
                }
            }

            // adwi is set after every key, whichever branch ran.
            adwi = true;
        }

        private void checkBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            System.Windows.Forms.CheckBox obj;
            obj = (System.Windows.Forms.CheckBox)sender;
            // '\r' is the character Enter produces in KeyPress, so Enter moves focus to the next
            // control here too.
            if (e.KeyChar == '\r')
            {
                this.ProcessTabKey(true);
            }

            // adwk marks that the user has touched the checkbox; checkBox1_StateChanged and
            // checkBox1_Checked only open a record and recalculate once it is set, and none of
            // these handlers reset it.
            adwk = true;
        }

        private void checkBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse press also counts as user input, and it happens before the state change that
            // the click causes.
            adwk = true;
        }

        private void checkBox1_StateChanged(object sender, EventArgs e)
        {
            // Requiring adwk keeps state changes made before any key or mouse input from starting
            // an add.
            if (!(isAdding) && !(isEditing) && (adwk))
            {
                CmdNew_AddProcedure();
            }

            // isChanged is set even when adwk is false, so any state change marks the form as
            // changed.
            isChanged = true;
            if (adwk)
            {
                // The tax mode has changed, so all line taxes and totals are recomputed.
                calTax();
            }
        }

        private void checkBox1_Enter(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox obj = (System.Windows.Forms.CheckBox)sender;
            // The focused checkbox is highlighted; checkBox1_Leave restores the color held in
            // advm.
            obj.BackColor = System.Drawing.Color.AntiqueWhite;
        }

        private void checkBox1_Leave(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox obj = (System.Windows.Forms.CheckBox)sender;
            obj.BackColor = advm;
        }

        private void getSerial(string cSerial)
        {
            DevExpress.XtraGrid.GridControl obj = gridSerial;
            // The grid is detached while its table is cleared and reloaded, and rebound to aeag at
            // the end.
            obj.DataSource = null;
            try
            {
                // The table is cleared only when aeag has rows; any exception from the check or
                // the clear is ignored.
                if (aeag.Count > 0)
                {
                    aead.InventorySerial.Clear();
                }

            }
            catch
            {
            }
            // The serial code is bound to the parameter keyed by axad(40268) before the query
            // runs.
            adto.Parameters[LorveNia.bv.axad(40268)].Value = cSerial;
            // The shared connection is opened only if closed and closed again after the load,
            // whether or not the load succeeded.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                // If the query fails, the exception is swallowed and the table stays empty.
                aead.InventorySerial.Load(adto.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            gridSerial.DataSource = aeag;
            // AcceptChanges marks the loaded rows unchanged, so they don't count as user edits
            // later.
            aead.InventorySerial.AcceptChanges();
        }

        private void getGroup(string cGroup)
        {
            DevExpress.XtraGrid.GridControl obj = gridExtra;
            // Same load pattern as getSerial, for the InventoryCS table behind gridExtra, keyed by
            // the group code.
            obj.DataSource = null;
            try
            {
                if (aead.InventoryCS.Rows.Count > 0)
                {
                    aead.InventoryCS.Clear();
                }

            }
            catch
            {
            }
            adul.Parameters[LorveNia.bv.axad(19073)].Value = cGroup;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                aead.InventoryCS.Load(adul.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // The grid is rebound to aear, not to the table just loaded.
            gridExtra.DataSource = aear;
            aead.InventoryCS.AcceptChanges();
        }

        private void getPurchaseEx(string cInvoice, string cAccount)
        {
            DevExpress.XtraGrid.GridControl obj = aeax;
            // Same load pattern as getSerial, with two parameters, for the PurchaseEx table behind
            // aeax.
            obj.DataSource = null;
            try
            {
                if (aead.PurchaseEx.Rows.Count > 0)
                {
                    aead.PurchaseEx.Clear();
                }

            }
            catch
            {
            }
            // A null or empty account is replaced by the fixed value from axad(877143) before it
            // is bound.
            if (string.IsNullOrEmpty(cAccount))
            {
                cAccount = LorveNia.bv.axad(877143);
            }

            aduh.Parameters[LorveNia.bv.axad(40268)].Value = cInvoice;
            aduh.Parameters[LorveNia.bv.axad(49854)].Value = cAccount;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            try
            {
                aead.PurchaseEx.Load(aduh.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            aeax.DataSource = aeam;
            aead.PurchaseEx.AcceptChanges();
        }

        private void filterData()
        {
            string cCurrency = "";
            string cCurrency_1 = "";
            int iRow;
            // Uses the current row of advn, so advn must have a current row; on an empty list
            // Position is -1.
            iRow = this.BindingContext[advn].Position;
            // The filter is cleared so Find searches every row of adzy.
            adzy.RowFilter = "";
            int iFind;
            // Looks up adzy by the trimmed key of the current detail row; Find returns -1 when
            // nothing matches, and both strings then stay empty.
            iFind = adzy.Find((object)advn[iRow][LorveNia.bv.axad(4542)].ToString().Trim());
            if (iFind != -1)
            {
                cCurrency = adzy[iFind][LorveNia.bv.axad(18387)].ToString().Trim();
                cCurrency_1 = adzy[iFind][LorveNia.bv.axad(58779)].ToString().Trim();
            }

            // adyx is emptied and then filled by two calls, one for each value read from the
            // matched row, even when both are empty.
            adyx.Clear();
            FrmMain.SetComboBoxDataUN(cCurrency, adyx);
            FrmMain.SetComboBoxDataUN(cCurrency_1, adyx);
        }

        /// <summary>
        /// Recomputes each detail row's discount and tax, writes them back while a record is open,
        /// and sets adww, adwy, adwz and the total text boxes.
        /// </summary>
        private void calTax()
        {
            double dMoneyTaxCheck = 0;
            double dMoneyTaxAdd = 0;
            double dMoneyTaxAdd_1 = 0;
            adww = 0;
            adwy = 0;
            adxb = 0;
            adwz = 0;
            double dQuantityBox;
            double dDiscount;
            double dTaxRate;
            double dPriceBox;
            double dMoneyDiscountTemp;
            double dMoneyTaxTemp;
            int iRecBLK;
            // Loops over advn as it is currently filtered.
            for (iRecBLK = 0; iRecBLK <= advn.Count - 1; iRecBLK += 1)
            {
                dQuantityBox = 0;
                dPriceBox = 0;
                dMoneyDiscountTemp = 0;
                dMoneyTaxTemp = 0;
                dDiscount = 0;
                // A cell that is DBNull or not a boxed double fails the cast, so the value stays
                // 0.
                try
                {
                    dQuantityBox = (double)(advn[iRecBLK][LorveNia.bv.axad(18336)]);
                }
                catch
                {
                }
                try
                {
                    dPriceBox = (double)(advn[iRecBLK][LorveNia.bv.axad(16512)]);
                }
                catch
                {
                }
                try
                {
                    dDiscount = (double)(advn[iRecBLK][LorveNia.bv.axad(17250)]);
                }
                catch
                {
                }
                // Rows with a zero amount add nothing to any total and are never written back.
                if (dQuantityBox != 0)
                {
                    adww = adww + dQuantityBox;
                    if (dPriceBox != 0)
                    {
                        // The value read into dPriceBox acts as a discount percent: amount 1000 at
                        // 10 gives a discount of 100, rounded to FrmMain.piDecimal places with
                        // FrmMain.pMRound.
                        dMoneyDiscountTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBox * dPriceBox) / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        // With no percent, the discount already stored in the row is used as is.
                        try
                        {
                            dMoneyDiscountTemp = (double)(advn[iRecBLK][LorveNia.bv.axad(16555)]);
                        }
                        catch
                        {
                        }
                    }
                    adwy = adwy + dMoneyDiscountTemp;
                    if (dDiscount != 0)
                    {
                        // Checked: tax is added on top of the net; amount 1000, discount 100 and
                        // rate 7 give 900 * 7 / 100 = 63.
                        if (checkBox1.Checked)
                        {
                            dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBox - dMoneyDiscountTemp) * dDiscount) / 100), FrmMain.piDecimal, FrmMain.pMRound));

                        }
                        else
                        {
                            // Unchecked: tax is contained in the net and is extracted; 900 - 900 /
                            // 1.07 = 58.879, which is 58.88 at 2 decimals.
                            dTaxRate = dQuantityBox - dMoneyDiscountTemp;
                            dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dTaxRate - (dTaxRate / (1 + (dDiscount / 100)))), FrmMain.piDecimal, FrmMain.pMRound));

                        }

                    }

                    adwz = adwz + dMoneyTaxTemp;
                    // Rows are written back only while adding or editing, and the discount only
                    // when it came from a percent; in browse mode only the totals change.
                    if ((isAdding) || (isEditing))
                    {
                        if (dPriceBox != 0)
                        {
                            advn[iRecBLK][LorveNia.bv.axad(16555)] = dMoneyDiscountTemp;
                        }

                        advn[iRecBLK][LorveNia.bv.axad(17172)] = dMoneyTaxTemp;
                        advn[iRecBLK].EndEdit();

                    }

                }

            }
            try
            {
                // adxb comes from the current row of adzz; if it can't be read, it stays 0 from
                // the reset above.
                adxb = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(33350)]);
            }
            catch
            {
            }
            if (adxb > 0)
            {
                // adxc is adxb with the rate adxd taken out: 107 with adxd 7 gives 100.
                adxc = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adxb / (1 + adxd / 100)), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                adxc = 0;
            }

            try
            {
                dMoneyTaxAdd = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(20351)]);
            }
            catch
            {
            }
            try
            {
                // The second column is added only if its own read succeeds; a failed first read
                // still lets the second be added to 0.
                dMoneyTaxAdd_1 = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(97922)]);
                dMoneyTaxAdd = dMoneyTaxAdd + dMoneyTaxAdd_1;
            }
            catch
            {
            }

            // Skipped when aenv is set; aenv is cleared right after, so it suppresses this step
            // for one call only.
            if (!(aenv))
            {
                try
                {
                    dMoneyTaxCheck = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(97846)]);
                }
                catch
                {
                }
                // When the stored tax differs from the recomputed total by less than 1, the stored
                // value wins: stored 58.87 against computed 58.88 keeps 58.87. Equal values and
                // gaps of 1 or more leave adwz as computed.
                if (((dMoneyTaxCheck > adwz) && ((dMoneyTaxCheck - adwz) < 1)) || ((dMoneyTaxCheck < adwz) && ((adwz - dMoneyTaxCheck) < 1)))
                {
                    adwz = dMoneyTaxCheck;
                }

            }

            aenv = false;
            // All figures use the same format string from axad(18363).
            aeet.Text = adwz.ToString(LorveNia.bv.axad(18363));
            aeeu.Text = dMoneyTaxAdd.ToString(LorveNia.bv.axad(18363));
            // With amount 1000, discount 100, adxb 107 (adxc 100), tax 63 and no extras, checked
            // gives 1000 - 100 - 100 + 63 = 863; unchecked gives 1000 - 100 - 107 = 793, because
            // the tax is already inside the amount.
            if (checkBox1.Checked)
            {
                adww = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adww - adwy - adxc + adwz + dMoneyTaxAdd), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                // dMoneyTaxAdd already includes dMoneyTaxAdd_1 (added above), so only
                // dMoneyTaxAdd is added here. Do not change one of the two branches without the other.
                adww = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adww - adwy - adxb + dMoneyTaxAdd), FrmMain.piDecimal, FrmMain.pMRound));
            }
            aeev.Text = adwy.ToString(LorveNia.bv.axad(18363));
            aees.Text = adww.ToString(LorveNia.bv.axad(18363));
            // Both grids are refreshed so the written-back values show.
            gridDetail.RefreshDataSource();
            aeds.RefreshDataSource();
        }

        /// <summary>
        /// Computes totals scaled by adxl over the rows that pass filter axad(63734), without
        /// writing to rows: adww gets the scaled net plus the scaled extras, and adwz the scaled
        /// tax.
        /// </summary>
        private void calTax2()
        {
            double dMoneyTemp = 0;
            double dMoneyTaxTemp = 0;
            double dMoneyTaxAdd = 0;
            double dMoneyTaxAdd_1 = 0;
            adww = 0;
            // adwy is reset but never accumulated in this method, so it stays 0.
            adwy = 0;
            adwz = 0;
            double dQuantityBox;
            double dPriceBox;
            double dMoneyDiscountTemp;
            double dDiscount;
            // The filter is set for the loop and cleared after it.
            advn.RowFilter = LorveNia.bv.axad(63734);
            int iRecBLK_1;
            for (iRecBLK_1 = 0; iRecBLK_1 <= advn.Count - 1; iRecBLK_1 += 1)
            {
                dQuantityBox = 0;
                dPriceBox = 0;
                dMoneyDiscountTemp = 0;
                dDiscount = 0;
                dMoneyTaxTemp = 0;
                try
                {
                    dQuantityBox = (double)(advn[iRecBLK_1][LorveNia.bv.axad(18336)]);
                }
                catch
                {
                }
                try
                {
                    dPriceBox = (double)(advn[iRecBLK_1][LorveNia.bv.axad(16512)]);
                }
                catch
                {
                }
                try
                {
                    dDiscount = (double)(advn[iRecBLK_1][LorveNia.bv.axad(17250)]);
                }
                catch
                {
                }
                // Discount and tax are derived as in calTax.
                if (dQuantityBox != 0)
                {
                    if (dPriceBox != 0)
                    {
                        dMoneyDiscountTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBox * dPriceBox) / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dMoneyDiscountTemp = (double)(advn[iRecBLK_1][LorveNia.bv.axad(16555)]);
                        }
                        catch
                        {
                        }
                    }
                    if (dDiscount != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBox - dMoneyDiscountTemp) * dDiscount) / 100), FrmMain.piDecimal, FrmMain.pMRound));

                        }
                        else
                        {
                            dMoneyTemp = dQuantityBox - dMoneyDiscountTemp;
                            dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dMoneyTemp - (dMoneyTemp / (1 + (dDiscount / 100)))), FrmMain.piDecimal, FrmMain.pMRound));

                        }

                    }

                    // The net is scaled by adxl; checked keeps the tax out of the net, and
                    // unchecked subtracts the contained tax. A net of 900 with adxl 1.5 gives
                    // 1350. The inner round to 9 places trims floating error before rounding to
                    // FrmMain.piDecimalC.
                    if (checkBox1.Checked)
                    {
                        dMoneyTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(System.Math.Round((dQuantityBox - dMoneyDiscountTemp) * adxl, 9)), FrmMain.piDecimalC, FrmMain.pMRound));
                    }
                    else
                    {
                        dMoneyTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(System.Math.Round((dQuantityBox - dMoneyDiscountTemp - dMoneyTaxTemp) * adxl, 9)), FrmMain.piDecimalC, FrmMain.pMRound));
                    }

                    // Tax is scaled separately, and both sums are rounded at every step, so they
                    // can differ slightly from scaling the final totals.
                    dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dMoneyTaxTemp * adxl), FrmMain.piDecimalC, FrmMain.pMRound));
                    adwz = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adwz + dMoneyTaxTemp), FrmMain.piDecimalC, FrmMain.pMRound));
                    adww = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adww + dMoneyTemp), FrmMain.piDecimalC, FrmMain.pMRound));
                }

            }

            advn.RowFilter = "";
            try
            {
                dMoneyTaxAdd = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(20351)]);
            }
            catch
            {
            }
            try
            {
                dMoneyTaxAdd_1 = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(97922)]);
                dMoneyTaxAdd = dMoneyTaxAdd + dMoneyTaxAdd_1;
            }
            catch
            {
            }
            // Extras are scaled and rounded to FrmMain.piDecimal, not piDecimalC, and then added
            // into adww.
            adxn = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dMoneyTaxAdd * adxl), FrmMain.piDecimal, FrmMain.pMRound));
            adww = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adww + adxn), FrmMain.piDecimal, FrmMain.pMRound));
        }

        /// <summary>
        /// Recomputes discounts and taxes like calTax, and also writes per-row cost values scaled
        /// by adxl or taken from a fixed cost. It finishes with totals that depend on GenDetailR.
        /// </summary>
        private void calMoney()
        {
            double dMoneyCost = 0;
            double dMoneyDiscountTemp = 0;
            double dMoneyTotalJ = 0;
            adww = 0;
            adwy = 0;
            adxb = 0;
            adwz = 0;
            adxa = 0;
            int iCost = 0;
            // iRefresh is the last row index, counted before the filter below is set; the lookup
            // and the balancing step use it, and an empty advn makes it -1.
            int iRefresh = this.BindingContext[advn].Count - 1;
            // The cost mode and fixed cost come from the adzy row that matches the last row's key,
            // which is not trimmed here, unlike in filterData.
            int iFind = adzy.Find(advn[iRefresh][LorveNia.bv.axad(4542)]);
            if (iFind != -1)
            {
                try
                {
                    // An unparsable value, DBNull included, falls back to FrmMain.piCost, and so
                    // does a missing adzy row.
                    iCost = int.Parse(adzy[iFind][LorveNia.bv.axad(64282)].ToString());
                }
                catch
                {
                    iCost = FrmMain.piCost;
                }
                try
                {
                    dMoneyCost = (double)(adzy[iFind][LorveNia.bv.axad(57353)]);
                }
                catch
                {
                }
            }
            else
            {
                iCost = FrmMain.piCost;
            }

            advn.RowFilter = LorveNia.bv.axad(63734);
            double dMoneyDiscount;
            double dQuantityBoxS;
            double dCostTotal;
            double dPriceBoxS;
            double dMoneyTotal;
            double dTaxRate;
            double dMoneyDiscountS;
            double dTaxation;
            double dMoneyTaxTemp;
            string cLocation;
            int iRecBLK;
            for (iRecBLK = 0; iRecBLK <= advn.Count - 1; iRecBLK += 1)
            {
                dMoneyDiscount = 0;
                dMoneyTotal = 0;
                dMoneyTaxTemp = 0;
                try
                {
                    dCostTotal = (double)(advn[iRecBLK][LorveNia.bv.axad(16602)]);
                }
                catch
                {
                    dCostTotal = 0;
                }
                try
                {
                    dQuantityBoxS = (double)(advn[iRecBLK][LorveNia.bv.axad(18336)]);
                }
                catch
                {
                    dQuantityBoxS = 0;
                }
                try
                {
                    dPriceBoxS = (double)(advn[iRecBLK][LorveNia.bv.axad(18361)]);
                }
                catch
                {
                    dPriceBoxS = 0;
                }
                try
                {
                    // dMoneyTotal is cost times price, or 0 if the product can't be converted to
                    // decimal.
                    dMoneyTotal = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dCostTotal * dPriceBoxS), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                    dMoneyTotal = 0;
                }
                try
                {
                    dMoneyDiscountS = (double)(advn[iRecBLK][LorveNia.bv.axad(16512)]);
                }
                catch
                {
                    dMoneyDiscountS = 0;
                }
                try
                {
                    dTaxation = (double)(advn[iRecBLK][LorveNia.bv.axad(17250)]);
                }
                catch
                {
                    dTaxation = 0;
                }
                // These two columns are written for every row in the view, even when the amount is
                // zero.
                advn[iRecBLK][LorveNia.bv.axad(85473)] = dCostTotal;
                advn[iRecBLK][LorveNia.bv.axad(85916)] = dMoneyTotal;
                if (dQuantityBoxS != 0)
                {
                    adww = adww + dQuantityBoxS;
                    if (dMoneyDiscountS != 0)
                    {
                        dMoneyDiscount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBoxS * dMoneyDiscountS) / 100)), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            dMoneyDiscount = (double)(advn[iRecBLK][LorveNia.bv.axad(16555)]);
                        }
                        catch
                        {
                        }
                    }
                    if (dTaxation != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBoxS - dMoneyDiscount) * dTaxation) / 100), FrmMain.piDecimal, FrmMain.pMRound));

                        }
                        else
                        {
                            dTaxRate = dQuantityBoxS - dMoneyDiscount;
                            dMoneyTaxTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dTaxRate - (dTaxRate / (1 + (dTaxation / 100)))), FrmMain.piDecimal, FrmMain.pMRound));

                        }

                    }
                    adwz = adwz + dMoneyTaxTemp;
                    if ((isAdding) || (isEditing))
                    {
                        if (dMoneyDiscountS != 0)
                        {
                            advn[iRecBLK][LorveNia.bv.axad(16555)] = dMoneyDiscount;
                        }

                        advn[iRecBLK][LorveNia.bv.axad(17172)] = dMoneyTaxTemp;
                        advn[iRecBLK].EndEdit();

                    }
                    adwy = adwy + dMoneyDiscount;
                    // Cost values are assigned only when cost times price is positive.
                    if ((dCostTotal * dPriceBoxS) > 0)
                    {
                        // Any cost mode other than 3 derives the row cost from the scaled net;
                        // mode 3 uses the fixed dMoneyCost per unit.
                        if (iCost != 3)
                        {
                            if (checkBox1.Checked)
                            {
                                dMoneyDiscountTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBoxS - dMoneyDiscount) * adxl)), FrmMain.piDecimalC, FrmMain.pMRound));

                            }
                            else
                            {
                                dMoneyDiscountTemp = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBoxS - dMoneyDiscount - dMoneyTaxTemp) * adxl)), FrmMain.piDecimalC, FrmMain.pMRound));

                            }

                            adxa = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adxa + dMoneyDiscountTemp), FrmMain.piDecimalC, FrmMain.pMRound));
                            // The unit cost is the scaled net divided by dCostTotal, for example
                            // 1350 / 10 = 135. It is taken before the balancing step, so it leaves
                            // out that adjustment.
                            advn[iRecBLK][LorveNia.bv.axad(33032)] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dMoneyDiscountTemp / dCostTotal), FrmMain.piDecimalC, FrmMain.pMRound));
                            // On the row at index iRefresh, the gap between calInventory's
                            // whole-document figure and the running sum adxa goes into that row,
                            // so the rows add up to the total: rows of 33.33 summing to 99.99
                            // against 100.00 give that row 33.34.
                            if (iRecBLK == iRefresh)
                            {
                                double dMoney2 = calInventory();
                                if (adxa != dMoney2)
                                {
                                    dMoneyDiscountTemp = dMoneyDiscountTemp + (dMoney2 - adxa);
                                }

                            }

                            advn[iRecBLK][LorveNia.bv.axad(63631)] = dMoneyDiscountTemp;

                        }
                        else
                        {
                            // Mode 3: the cost is dCostTotal times the fixed dMoneyCost, with no
                            // scaling by adxl.
                            advn[iRecBLK][LorveNia.bv.axad(63631)] = (dCostTotal * dMoneyCost);
                            advn[iRecBLK][LorveNia.bv.axad(33032)] = dMoneyCost;
                        }

                    }

                }

                try
                {
                    // A DBNull location fails the cast to string and falls back to
                    // FrmMain.pszLocation; the value is written back either way.
                    cLocation = (string)(advn[iRecBLK][LorveNia.bv.axad(18279)]);
                }
                catch
                {
                    cLocation = FrmMain.pszLocation;
                }
                advn[iRecBLK][LorveNia.bv.axad(18279)] = cLocation;
                advn[iRecBLK].EndEdit();
            }

            advn.RowFilter = "";
            // adxb is zeroed here rather than read from adzz as in calTax.
            adxb = 0;
            try
            {
                dMoneyTotalJ = (double)(adzz[this.BindingContext[adzz].Position][LorveNia.bv.axad(97846)]);
            }
            catch
            {
            }
            // Same rule as in calTax: a stored tax within less than 1 of the recomputed total
            // replaces it, but without the aenv check.
            if (((dMoneyTotalJ > adwz) && ((dMoneyTotalJ - adwz) < 1)) || ((dMoneyTotalJ < adwz) && ((adwz - dMoneyTotalJ) < 1)))
            {
                adwz = dMoneyTotalJ;
            }

            // GenDetailR must run before this point, because adxc and adxb, as set at that point, are
            // used in the totals below.
            GenDetailR();
            // Unlike calTax, no extra-charge amounts are added here.
            if ((checkBox1.Checked))
            {
                adww = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adww - adwy - adxc + adwz), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                adww = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adww - adwy - adxb), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }

        /// <summary>
        /// Returns the whole-document net scaled by adxl, rounded once on the sums rather than per
        /// row; calMoney uses it to balance its per-row rounding.
        /// </summary>
        private double calInventory()
        {
            // Counts rows through the binding manager, so the current filter of advn applies; with
            // no rows the result is 0.
            int iLast = this.BindingContext[advn].Count - 1;
            double dMoney = 0;
            double dMoney3 = 0;
            double dMoney4_1 = 0;
            double dMoney4_2 = 0;
            double dPriceBox = 0;
            double dMoney2;
            double dDiscount2;
            double dQuantityBox;
            int iRecBLK;
            if (iLast != -1)
            {
                for (iRecBLK = 0; iRecBLK <= iLast; iRecBLK += 1)
                {
                    dQuantityBox = 0;
                    dDiscount2 = 0;
                    dMoney2 = 0;
                    try
                    {
                        dQuantityBox = (double)(advn[iRecBLK][LorveNia.bv.axad(18336)]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dDiscount2 = (double)(advn[iRecBLK][LorveNia.bv.axad(16512)]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // dPriceBox is read from column axad(17250), the rate that calTax uses for
                        // tax.
                        dPriceBox = (double)(advn[iRecBLK][LorveNia.bv.axad(17250)]);
                    }
                    catch
                    {
                    }
                    if (dQuantityBox != 0)
                    {
                        dMoney3 = dMoney3 + dQuantityBox;
                        if (dDiscount2 != 0)
                        {
                            dMoney2 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBox * dDiscount2) / 100)), FrmMain.piDecimal, FrmMain.pMRound));

                        }
                        else
                        {
                            try
                            {
                                dMoney2 = (double)(advn[iRecBLK][LorveNia.bv.axad(16555)]);
                            }
                            catch
                            {
                            }
                        }
                        dMoney4_1 = dMoney4_1 + dMoney2;
                        if (checkBox1.Checked)
                        {
                            dMoney4_2 = dMoney4_2 + System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dQuantityBox - dMoney2) * dPriceBox) / 100), FrmMain.piDecimal, FrmMain.pMRound));

                        }
                        else
                        {
                            dMoney4_2 = dMoney4_2 + System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dQuantityBox - dMoney2 - ((dQuantityBox - dMoney2) / (1 + (dPriceBox / 100)))), FrmMain.piDecimal, FrmMain.pMRound));

                        }

                    }

                }

            }

            // Summed amounts minus summed discounts, then scaled and rounded: amount 1000,
            // discount 100 and adxl 1.5 give 1350.
            dMoney3 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((dMoney3 - dMoney4_1) * adxl), FrmMain.piDecimal, FrmMain.pMRound));
            // Checked: the tax sits on top, so the result is the net. Unchecked: the scaled
            // contained tax is subtracted, 58.88 * 1.5 = 88.32, giving 1350 - 88.32 = 1261.68,
            // which matches the per-row result in calMoney.
            if ((checkBox1.Checked))
            {
                dMoney = dMoney3;
            }
            else
            {
                dMoney4_2 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dMoney4_2 * adxl), FrmMain.piDecimal, FrmMain.pMRound));
                dMoney = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dMoney3 - dMoney4_2), FrmMain.piDecimal, FrmMain.pMRound));
            }

            return dMoney;
        }

        /// <summary>
        /// Follows the same flow as checkBox1_StateChanged and can show a warning before the
        /// recalculation.
        /// </summary>
        private void checkBox1_Checked(object sender, EventArgs e)
        {
            if (!(isAdding) && !(isEditing) && (adwk))
            {
                CmdNew_AddProcedure();
            }

            isChanged = true;
            if (adwk)
            {
                // While aefk is checked and FrmMain.pbIsWarningOn is true, advw shows
                // Please_print_before_closing; calTax still runs afterwards.
                if (aefk.Checked)
                {
                    if (FrmMain.pbIsWarningOn == true)
                    {
                        advw.SendMessageBox(LorveNiaEnum.ErrorMessage.Please_print_before_closing);
                    }

                }

                calTax();
            }
        }

        /// <summary>
        /// Recomputes the add-on and tax of each row in aeao, drops rows with a zero check value,
        /// and sums the amounts into adxe through adxj and the text box aeks.
        /// </summary>
        private void calMisc()
        {
            adxf = 0;
            adxg = 0;
            adxh = 0;
            adxi = 0;
            adxj = 0;
            double dAmount;
            double dTotal = 0;
            if (aeao.Count != 0)
            {
                double dCheck;
                double dTax;
                double dTaxRate;
                double dRate;
                double dAdd;
                double dTaxOld;
                double dAddOld;
                int iRec;
                bool bRestart = true;
                // Removing a row shifts the indices, so the scan restarts from the first row with
                // dTotal at 0; the loop ends once a full pass removes nothing.
                while (bRestart)
                {
                    bRestart = false;
                    dTotal = 0;
                    for (iRec = 0; iRec < aeao.Count; iRec++)
                    {
                        dAmount = 0;
                        dCheck = 0;
                        dTax = 0;
                        dTaxRate = 0;
                        dRate = 0;
                        dAdd = 0;
                        dTaxOld = 0;
                        dAddOld = 0;
                        try
                        {
                            dCheck = (double)(aeao[iRec][LorveNia.bv.axad(36619)]);
                        }
                        catch
                        {
                        }
                        // A row whose axad(36619) value is 0 or unreadable is deleted through the
                        // binding manager.
                        if (dCheck == 0)
                        {
                            this.BindingContext[aeao].RemoveAt(iRec);
                            bRestart = true;
                            break;
                        }

                        try
                        {
                            dTaxRate = (double)(aeao[iRec][LorveNia.bv.axad(17250)]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            dRate = (double)(aeao[iRec][LorveNia.bv.axad(113609)]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            dAmount = (double)(aeao[iRec][LorveNia.bv.axad(18336)]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            dTaxOld = (double)(aeao[iRec][LorveNia.bv.axad(17172)]);
                        }
                        catch
                        {
                        }
                        try
                        {
                            dAddOld = (double)(aeao[iRec][LorveNia.bv.axad(93467)]);
                        }
                        catch
                        {
                        }
                        if (dAmount != 0)
                        {
                            // Add-on = amount * rate / 100, and tax applies to amount plus add-on:
                            // amount 200, rate 5 and tax rate 10 give an add-on of 10 and a tax of
                            // 21.
                            if (dRate != 0)
                            {
                                dAdd = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((dAmount * dRate) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                            }

                            if (dTaxRate != 0)
                            {
                                dTax = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(((dAmount + dAdd) * dTaxRate) / 100), FrmMain.piDecimal, FrmMain.pMRound));
                            }

                        }

                        // A stored value within less than 1 of the recomputed one is kept: stored
                        // tax 21.40 against 21 stays, while stored 25 is replaced by 21. The same
                        // rule applies to the add-on below.
                        if (((dTaxOld > dTax) && ((dTaxOld - dTax) < 1)) || ((dTaxOld < dTax) && ((dTax - dTaxOld) < 1)))
                        {
                            aeao[iRec][LorveNia.bv.axad(17172)] = dTaxOld;
                        }
                        else
                        {
                            aeao[iRec][LorveNia.bv.axad(17172)] = dTax;
                        }

                        if (((dAddOld > dAdd) && ((dAddOld - dAdd) < 1)) || ((dAddOld < dAdd) && ((dAdd - dAddOld) < 1)))
                        {
                            aeao[iRec][LorveNia.bv.axad(93467)] = dAddOld;
                        }
                        else
                        {
                            aeao[iRec][LorveNia.bv.axad(93467)] = dAdd;
                        }

                        // An empty description is filled from the row's code through
                        // FrmMain.GetDescription with adzi.
                        if (string.IsNullOrEmpty(aeao[iRec][LorveNia.bv.axad(4525)].ToString().Trim()))
                        {
                            aeao[iRec][LorveNia.bv.axad(4525)] = FrmMain.GetDescription(aeao[iRec][LorveNia.bv.axad(113662)].ToString().Trim(), adzi);
                        }

                        aeao[iRec].EndEdit();
                        // dTotal uses the recomputed add-on even when the stored one was kept
                        // above.
                        dTotal = dTotal + dAmount + dAdd;
                    }
                }

                // Under filter axad(877133), each row's key is looked up in aenc, and a key with
                // no match in aenc is cleared.
                aeao.RowFilter = LorveNia.bv.axad(877133);
                int iDel;
                // Walking backwards keeps lower indices valid if clearing a key drops that row
                // from the filtered view.
                for (iDel = aeao.Count - 1; iDel >= 0; iDel--)
                {
                    // The filter text is built from fixed pieces around the key, after one
                    // substring of the key is replaced.
                    aenc.RowFilter = LorveNia.bv.axad(57456) + aeao[iDel][LorveNia.bv.axad(4542)].ToString().Replace(LorveNia.bv.axad(5791), LorveNia.bv.axad(57455)) + LorveNia.bv.axad(877164);
                    if (aenc.Count == 0)
                    {
                        aeao[iDel][LorveNia.bv.axad(4542)] = string.Empty;
                    }

                }

                // Four passes sum the amount column under different filters into adxf, adxg, adxh
                // and adxj.
                aeao.RowFilter = LorveNia.bv.axad(877075);
                for (iRec = 0; iRec < aeao.Count; iRec++)
                {
                    dAmount = 0;
                    try
                    {
                        dAmount = (double)(aeao[iRec][LorveNia.bv.axad(18336)]);
                    }
                    catch
                    {
                    }
                    adxf = adxf + dAmount;
                }

                aeao.RowFilter = LorveNia.bv.axad(877275);
                for (iRec = 0; iRec < aeao.Count; iRec++)
                {
                    dAmount = 0;
                    try
                    {
                        dAmount = (double)(aeao[iRec][LorveNia.bv.axad(18336)]);
                    }
                    catch
                    {
                    }
                    adxg = adxg + dAmount;
                }

                aeao.RowFilter = LorveNia.bv.axad(877283);
                for (iRec = 0; iRec < aeao.Count; iRec++)
                {
                    dAmount = 0;
                    try
                    {
                        dAmount = (double)(aeao[iRec][LorveNia.bv.axad(18336)]);
                    }
                    catch
                    {
                    }
                    adxh = adxh + dAmount;
                }

                aeao.RowFilter = LorveNia.bv.axad(877227);
                for (iRec = 0; iRec < aeao.Count; iRec++)
                {
                    dAmount = 0;
                    try
                    {
                        dAmount = (double)(aeao[iRec][LorveNia.bv.axad(18336)]);
                    }
                    catch
                    {
                    }
                    adxj = adxj + dAmount;
                }

                // Without a filter, adxi sums every add-on, and adxe takes the add-on for rows
                // whose code equals axad(877128) and the amount for all other rows.
                aeao.RowFilter = "";
                adxe = 0;
                for (iRec = 0; iRec < aeao.Count; iRec++)
                {
                    dAmount = 0;
                    try
                    {
                        dAmount = (double)(aeao[iRec][LorveNia.bv.axad(93467)]);
                    }
                    catch
                    {
                    }
                    adxi = adxi + dAmount;
                    if (aeao[iRec][LorveNia.bv.axad(113662)].ToString() == LorveNia.bv.axad(877128))
                    {
                        adxe = adxe + dAmount;
                    }
                    else
                    {
                        dCheck = 0;
                        try
                        {
                            dCheck = (double)(aeao[iRec][LorveNia.bv.axad(18336)]);
                        }
                        catch
                        {
                        }
                        adxe = adxe + dCheck;
                    }

                }

            }

            // dTotal stays 0 when aeao is empty.
            aeks.Text = dTotal.ToString(LorveNia.bv.axad(18363));
            // adxe is reset only inside the branch above, so with an empty aeao it keeps its
            // earlier value and is only rounded.
            adxe = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(adxe), FrmMain.piDecimal, FrmMain.pMRound));
        }
    }
}
