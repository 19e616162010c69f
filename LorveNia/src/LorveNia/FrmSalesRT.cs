/*
 * Part of a sales form: a help click starts a new set of orders, a lookup opens a lot-number
 * dialog for the focused grid row, and Escape is handled in key processing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        private void HandleHelpClick(object sender, EventArgs e) {
            AddNewSetOrders();
        }
        private void HandleLotNumberLookup(object sender, EventArgs e) {
            // Position is -1 when no row is current, and that case is skipped before gcc is
            // indexed.
            int position = this.BindingContext[gcc].Position;

            if (position != -1 && ged.FocusedColumn.FieldName == "Lot Number") {
                // Both "on receipt" and "on order" open the same dialog with identical arguments;
                // any other value opens nothing.
                if (this.gcc[position]["ItemLotTracking"].ToString() == "on receipt") {
                    using (FrmLotNumber frmLotNumber = new FrmLotNumber()) {
                        frmLotNumber.LoadData(this.gcc[position]["ItemCode"].ToString(), 0);
                        frmLotNumber.ShowDialog(this);
                    }
                } else if (this.gcc[position]["ItemLotTracking"].ToString() == "on order") {
                    using (FrmLotNumber frmLotNumber = new FrmLotNumber()) {
                        frmLotNumber.LoadData(this.gcc[position]["ItemCode"].ToString(), 0);
                        frmLotNumber.ShowDialog(this);
                    }
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            switch (keyData.ToString()) {
                case "Escape":
                    if (this.fzn.SelectedIndex == 0) {
                        // gkq is true only while fzr.Select runs, then reset to false whatever the
                        // selected index.
                        this.gkq = true;
                        fzr.Select();
                    }
                    this.gkq = false;
                    break;
            }
            // Escape is not consumed, so base processing still runs for every key.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
