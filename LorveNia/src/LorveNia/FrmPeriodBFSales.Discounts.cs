/*
 * Handles edits to the price and discount cells of the grid views aobb and aocc by writing the
 * parsed value into the current row of anug and recomputing totals. Each event handler reads the
 * active editor's EditingValue, falls back to the focused cell's display text when that is empty,
 * and passes the text to a shared calculation. The price, rate and further-rate calculations only
 * run while bIsEditing or bIsAdding is set and anuo is raised, and clear anuo once they have run.
 * Every write uses the row at BindingContext[anug].Position and ends with EndEdit before
 * CalculateTotal.
 */
using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmPeriodBFSales : MDIForm
    {
        /// <summary>
        /// Handles a finished edit of the net unit price cell. Runs only when bIsEditing or bIsAdding is set
        /// and anuo is raised; anuo is cleared at the end so a single edit is applied once.
        /// </summary>
        private void grdMaterial_CellValueChanged(object sender, System.EventArgs e)
        {
            bool lbIsDecimal = true;
            double qty = 0;
            double newValue = 0;
            double costunitprice = 0;
            if ((bIsEditing || bIsAdding) && anuo)
            {
                string tmp = "";
                try
                {
                    // With no active editor, EditingValue.ToString() throws; the exception is
                    // swallowed and the focused cell's display text is used instead.
                    tmp = aobb.EditingValue.ToString();
                }
                catch
                {
                }
                if (string.IsNullOrEmpty(tmp))
                {
                    tmp = aobb.GetFocusedRowCellDisplayText(aobj).ToString();
                }
                // The currency manager's Position selects the row being edited; it is -1 when anug
                // has no rows.
                int idx = BindingContext[anug].Position;
                try
                {
                    // The result of TryParse is discarded, so text that does not parse leaves
                    // newValue at 0 and falls through to the branch that zeroes Amount.
                    double.TryParse(tmp, out newValue);
                }
                catch
                {
                    lbIsDecimal = false;
                }
                try
                {
                    // If the column holds DBNull or a non-double value, the cast throws and qty
                    // stays 0; MaxUnitPrice below is read the same way.
                    qty = (double)anug[idx].Row["Qty"];
                }
                catch
                {
                }
                try
                {
                    costunitprice = (double)anug[idx].Row["MaxUnitPrice"];
                }
                catch
                {
                }
                // MaxUnitPrice acts as a price floor. For example, MaxUnitPrice 12.5 and a typed
                // 10 shows the message and stores 12.5. A floor of 0 disables the check.
                if (costunitprice > 0 && costunitprice > newValue)
                {
                    generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                    newValue = costunitprice;
                }
                if (lbIsDecimal && newValue != 0)
                {
                    if (idx != -1)
                    {
                        anug[idx].Row["NetUnitPrice"] = newValue;
                        if (qty != 0)
                        {
                            // The product is rounded as a decimal to FrmMain.piDecimal places
                            // using the FrmMain.pMRound midpoint mode. For example, qty 3 at 12.5
                            // gives 37.5. When qty is 0, Amount keeps its old value.
                            anug[idx].Row["Amount"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(qty * newValue), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                else
                {
                    // A zero price zeroes Amount but leaves NetUnitPrice as it was.
                    anug[idx].Row["Amount"] = 0;
                }
                // EndEdit commits the row before CalculateTotal runs, so CalculateTotal sees the new values.
                anug[idx].EndEdit();
                CalculateTotal();
                // Clearing anuo here stops further change events from the same edit from applying
                // the price again.
                anuo = false;
            }
        }
        /// <summary>
        /// Handles the discount rate cell (aobm) of aobb. The x variant below does the same for
        /// column aoce of aocc.
        /// </summary>
        private void grdMaterial_CellValueChanged2(object sender, System.EventArgs e)
        {
            string tmp = "";
            try
            {
                tmp = aobb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = aobb.GetFocusedRowCellDisplayText(aobm).ToString();
            }
            CalcDiscountRate(tmp);
        }
        private void grdMaterial_CellValueChanged2x(object sender, System.EventArgs e)
        {
            string tmp = "";
            try
            {
                tmp = aocc.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = aocc.GetFocusedRowCellDisplayText(aoce).ToString();
            }
            CalcDiscountRate(tmp);
        }
        /// <summary>
        /// Stores the typed discount rate on the current row. Unparsable text stores nothing.
        /// </summary>
        private void CalcDiscountRate(string tmp)
        {
            bool lbIsDecimal = true;
            double newValue = 0;
            if ((bIsEditing || bIsAdding) && anuo)
            {
                // The rate goes to the row at the current position; the value is not checked
                // against any range, so negative rates are stored as typed.
                int idx = BindingContext[anug].Position;

                try
                {
                    // Unparsable text makes TryParse return false, so nothing is written, yet anuo
                    // is still cleared below.
                    lbIsDecimal = double.TryParse(tmp, out newValue);
                }
                catch
                {
                    lbIsDecimal = false;
                }

                if (lbIsDecimal)
                {
                    anug[idx].Row["DiscountRate"] = newValue;

                    anug[idx].EndEdit();
                    CalculateTotal();
                }
                anuo = false;
            }
        }
        /// <summary>
        /// Handles the discount amount cell (aobo) of aobb. The x variant below does the same for
        /// column aocg of aocc.
        /// </summary>
        private void grdMaterial_CellValueChanged3(object sender, System.EventArgs e)
        {
            string tmp = "";
            try
            {
                tmp = aobb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = aobb.GetFocusedRowCellDisplayText(aobo).ToString();
            }
            CalcDiscountAmount(tmp);
        }
        private void grdMaterial_CellValueChanged3x(object sender, System.EventArgs e)
        {
            string tmp = "";
            try
            {
                tmp = aocc.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = aocc.GetFocusedRowCellDisplayText(aocg).ToString();
            }
            CalcDiscountAmount(tmp);
        }
        /// <summary>
        /// Stores the typed discount amount in ExcludeAmount. Unlike the other calculations, this
        /// one is not gated by bIsEditing, bIsAdding or anuo, but it still clears anuo.
        /// </summary>
        private void CalcDiscountAmount(string tmp)
        {
            bool lbIsDecimal = true;
            double newValue = 0;
            double rate = 0;
            double amount = 0;

            // This runs whatever the editing state is, so the edit is applied to the current row
            // even outside add or edit mode.
            int idx = BindingContext[anug].Position;

            try
            {
                lbIsDecimal = double.TryParse(tmp, out newValue);
            }
            catch
            {
                lbIsDecimal = false;
            }

            if (lbIsDecimal)
            {
                try
                {
                    // A DBNull or non-double rate or amount leaves the local at 0, which makes the
                    // derived discount 0 in the comparison below.
                    rate = (double)anug[idx].Row["DiscountRate"];
                }
                catch
                {
                }
                try
                {
                    amount = (double)anug[idx].Row["Amount"];
                }
                catch
                {
                }

                // The typed amount is checked against the discount implied by the rate. For
                // example, rate 10 on amount 250 gives 25: typing 25 keeps the rate, while typing
                // 30 resets DiscountRate to 0, so the row does not keep a rate that disagrees with
                // the amount.
                if (Math.Round((rate / 100) * amount, 2) != newValue)
                {
                    anug[idx].Row["DiscountRate"] = 0;
                }

                // ExcludeAmount always takes the typed value once it parses, whether or not the
                // rate was kept.
                anug[idx].Row["ExcludeAmount"] = newValue;

                anug[idx].EndEdit();
                CalculateTotal();
            }
            // anuo is cleared even when parsing fails.
            anuo = false;
        }
        /// <summary>
        /// Handles the DISRate cell (aobu) of aobb. The x variant below does the same for column
        /// aocm of aocc.
        /// </summary>
        private void grdMaterial_CellValueChanged5(object sender, System.EventArgs e)
        {
            string tmp = "";
            try
            {
                tmp = aobb.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = aobb.GetFocusedRowCellDisplayText(aobu).ToString();
            }
            CalcDISRate(tmp);
        }
        private void grdMaterial_CellValueChanged5x(object sender, System.EventArgs e)
        {
            string tmp = "";
            try
            {
                tmp = aocc.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(tmp))
            {
                tmp = aocc.GetFocusedRowCellDisplayText(aocm).ToString();
            }
            CalcDISRate(tmp);
        }
        /// <summary>
        /// Stores the further rate in DISRate. Unparsable text stores nothing.
        /// </summary>
        private void CalcDISRate(string tmp)
        {
            bool lbIsDecimal = true;
            double newValue = 0;
            if ((bIsEditing || bIsAdding) && anuo)
            {
                int idx = BindingContext[anug].Position;

                try
                {
                    // As with the discount rate, text that does not parse stores nothing and skips
                    // the recalculation.
                    lbIsDecimal = double.TryParse(tmp, out newValue);
                }
                catch
                {
                    lbIsDecimal = false;
                }

                if (lbIsDecimal)
                {
                    // The value is stored exactly as typed; how it affects the totals is left
                    // entirely to CalculateTotal.
                    anug[idx].Row["DISRate"] = newValue;

                    anug[idx].EndEdit();
                    CalculateTotal();
                }
                // anuo is cleared whether or not the text parsed, so a failed entry is not retried
                // by later change events.
                anuo = false;
            }
        }
    }
}
