using System;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;

public partial class GridEditForm : BaseForm
{
    /// <summary>
    /// Runs only while both amountEditing and amountTyped are true; amountTyped is cleared at the end, so each edit is
    /// handled once until something sets it again.
    /// </summary>
    private void HandleAmountEdited(object e, EventArgs m)
    {
        bool isNum = true;
        double price = 0;
        double amount = 0;
        int cell2 = 0;
        if (amountEditing && amountTyped == true)
        {
            string cell1 = "";
            try
            {
                cell1 = linesGridView.EditingValue.ToString();
            }
            catch
            {
            }
            // An empty or failed editor value falls back to the focused row's displayed text in
            // gridColumn104.
            if (string.IsNullOrEmpty(cell1))
            {
                cell1 = linesGridView.GetFocusedRowCellDisplayText(gridColumn104).ToString();
            }
            cell2 = this.BindingContext[linesView].Position;
            try
            {
                // TryParse does not throw, so isNum stays true and unparsable text leaves amount
                // at 0, which skips the row update.
                double.TryParse(cell1, out amount);
            }
            catch
            {
                isNum = false;
            }
            try
            {
                price = (double)linesView[cell2].Row["price"];

            }
            catch
            {
            }

            if (isNum == true && amount != 0 && cell2 != -1)
            {
                linesView[cell2].Row["amount"] = amount;
                if (price != 0)
                {
                    // Example: price 2.5 times amount 3 gives 7.5, then rounded to
                    // MainForm.DecimalPlaces with MainForm.RoundingMode before being stored as
                    // double.
                    linesView[cell2].Row["price1"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(price * amount), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }

            }
            // EndEdit runs even when the row was not updated; with no current row, cell2 is -1
            // here and EndEdit is skipped.
            if (cell2 != -1)
            {
                linesView[cell2].EndEdit();
            }
            UpdateTotals();
            amountTyped = false;
        }
    }

    private sealed class DeferredRefreshState
    {
        public GridEditForm Owner;
        public bool ForceReload;

        public DeferredRefreshState()
        {
        }

        internal void Execute()
        {
            Owner.ShowGridLater(ForceReload);
        }
    }
}
