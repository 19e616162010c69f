/*
 * Handlers for the sales line grid: each edit handler reads the typed value from the editing view,
 * falling back to the focused cell's display text, parses it as a double, writes it into the
 * current row of piv, commits the row with EndEdit and then calls CalculateTotals. The price,
 * private label, fee percentage and line text handlers act only when pjc or pjb is set together
 * with pjf, and each handler that reaches its end clears pjf. The same file routes the detail
 * button by the row's CurrencyType, starts grid drag-and-drop from the hit info kept in pvr, and
 * adds lines built from the rows a command returns for the current Account_ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

using Syncfusion.Windows.Forms.PdfViewer;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : MDIForm
    {
        #region "Control Events"
        private void txtCalPrice_Validating(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool valid = true;
            double rowId = 0;
            double LineText = 0;
            double Amount = 0;
            // Nothing happens unless pjc or pjb is set and pjf is set, so pjf stays set when the
            // guard fails.
            if ((pjc || pjb) && pjf)
            {
                string min = "";
                try {
                    // EditingValue can be null when no editor is open, so ToString throws and the
                    // catch leaves min empty for the display text fallback below.
                    min = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).EditingValue).ToString();
                } catch {
                }

                if (string.IsNullOrEmpty(min)) {
                    min = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).GetFocusedRowCellDisplayText(pra)).ToString();
                }
                // The row index comes from pkc here, not from the BindingContext position that the
                // other handlers use.
                int rPos = pkc;

                try {
                    // TryParse leaves Amount at 0 for text it can't read, and the Amount != 0 test
                    // below then leaves the row untouched.
                    double.TryParse(min, out  Amount);
                } catch {
                    valid = false;
                }

                try
                {
                    // Unboxing a DBNull or non-double cell throws, and the catch leaves rowId at
                    // 0, the same as an empty quantity.
                    rowId = ((double)piv[rPos].Row["qty"]);
                }
                catch
                {
                }

                try
                {
                    LineText = (double)piv[rPos].Row["UnitPrice"];
                }
                catch
                {
                }

                // The quantity is derived only when the row has no quantity yet, the entered
                // amount is non-zero and a row is current.
                if (valid && Amount != 0 && rowId == 0 && rPos != -1)
                {
                    if (piv[rPos].Row["CurrencyType"].ToString().Trim() == "RECEIVABLE" ||
                        piv[rPos].Row["CurrencyType"].ToString().Trim() == "TAXINCLUDE")
                    {
                        // A Find result of -1 means no matching Account_ID entry, so quantity,
                        // Tqty and DCLineText are left alone while amt is still written.
                        int n = pna.Find(piv[rPos].Row["Account_ID"].ToString());
                        if (n != -1)
                        {
                            double rate = 0;
                            try
                            {
                                rate = ((double)pna[n]["ChargeRate"]);
                            }
                            catch
                            {
                            }
                            if (rate != 0)
                            {
                                // With ChargeRate 4 and an amount of 100, a matching CurrencyID
                                // gives qty 100 / 4 = 25 and a different one gives 100 * 4 = 400,
                                // both rounded to 5 decimals.
                                if (piv[rPos]["CurrencyID"].ToString().Trim() == pna[n]["CurrencyID"].ToString().Trim())
                                {
                                    rowId = System.Math.Round(Amount / rate, 5);
                                }
                                else
                                {
                                    rowId = System.Math.Round(Amount * rate, 5);
                                }
                            }

                            // If ChargeRate is 0, rowId is still 0 here, so qty is written as 0.
                            piv[rPos].Row["qty"] = rowId;
                            if (pjc) {
                                piv[rPos].Row["Tqty"] = rowId;
                            }
                            if (LineText != 0)
                            {
                                // With qty 25 and UnitPrice 2.5 this stores 62.5, rounded through
                                // decimal to FrmMain.piDecimal places with the FrmMain.pMRound
                                // mode.
                                piv[rPos].Row["DCLineText"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(rowId * LineText), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }

                    // EndEdit commits the row before CalculateTotals runs, so CalculateTotals sees the new values.
                    piv[rPos].Row["amt"] = Amount;
                    piv[rPos].EndEdit();
                    CalculateTotals();
                }
                // pjf is cleared whether or not the row changed.
                pjf = false;
            }
        }
        /// <summary>
        /// This and the handler below differ only in the view read (pqu or prw) and the fallback
        /// column; both feed privateLabelChange.
        /// </summary>
        private void gv1_privateLabel_Change(object sender, EventArgs e)
        {
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).GetFocusedRowCellDisplayText(colCost)).ToString();
            }
            privateLabelChange(Amount);
        }
        private void gv1_privateLabel2_Change(object sender, EventArgs e)
        {
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)prw).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)prw).GetFocusedRowCellDisplayText(pry)).ToString();
            }
            privateLabelChange(Amount);
        }
        private void privateLabelChange(string Amount)
        {
            bool valid = true;
            // Unlike the callers, this guard is checked only after the text was read, so an edit
            // outside the guarded state is dropped.
            if (!(pjc || pjb) || !pjf) {
                return;
            }
            int rPos = this.BindingContext[piv].Position;
            double Amount1 = 0;
            try {
                Double.TryParse(Amount, out Amount1);
            } catch {
                valid = false;
            }

            if (valid) {
                // Text that won't parse stores 0 in private_label.
                piv[rPos].Row["private_label"] = Amount1;
                piv[rPos].EndEdit();
                CalculateTotals();
            }
            pjf = false;
        }
        /// <summary>
        /// Commission edits from pqu and prw both go to commissionAmountChange, which has no pjc,
        /// pjb or pjf guard.
        /// </summary>
        private void gv1_commission_amount_Change(object sender, EventArgs e)
        {
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).GetFocusedRowCellDisplayText(colCostTotal)).ToString();
            }
            commissionAmountChange(Amount);
        }
        private void gv1_commission_amount2_Change(object sender, EventArgs e)
        {
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)prw).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)prw).GetFocusedRowCellDisplayText(colCost1)).ToString();
            }
            commissionAmountChange(Amount);
        }
        private void commissionAmountChange(string Amount)
        {
            bool valid = true;
            double rowId1 = 0;
            double amt = 0;
            int rPos = this.BindingContext[piv].Position;
            double Amount1 = 0;
            try {
                Double.TryParse(Amount, out Amount1);
            } catch {
                valid = false;
            }
            if (valid) {
                try {
                    // private_label is read as a percentage of DCLineText in the test below.
                    rowId1 = (double)piv[rPos].Row["private_label"];
                } catch {
                }
                try {
                    amt = (double)piv[rPos].Row["DCLineText"];
                } catch {
                }

                // With private_label 10 and DCLineText 250 the expected commission is 25; any
                // other entered value resets private_label to 0, so a typed commission replaces
                // the percentage.
                if (System.Math.Round(rowId1 / 100 * amt, 2) != Amount1) {
                    piv[rPos].Row["private_label"] = 0;
                }
                piv[rPos].Row["commission"] = Amount1;
                piv[rPos].EndEdit();
                CalculateTotals();
            }
            pjf = false;
        }
        /// <summary>
        /// Fee percentage edits from pqu and prw both end in feePercentageChange.
        /// </summary>
        private void gv1_fee_percentage_Change(object sender, EventArgs e)
        {
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).GetFocusedRowCellDisplayText(prn)).ToString();
            }
            feePercentageChange(Amount);
        }
        private void gv1_fee_percentage2_Change(object sender, EventArgs e)
        {
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)prw).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)prw).GetFocusedRowCellDisplayText(colReceipt1)).ToString();
            }
            feePercentageChange(Amount);
        }
        private void feePercentageChange(string Amount)
        {
            bool valid = true;
            if (!(pjc || pjb) || !pjf) {
                return;
            }
            int rPos = this.BindingContext[piv].Position;
            double Amount1 = 0;
            try {
                Double.TryParse(Amount, out Amount1);
            } catch {
                valid = false;
            }

            if (valid) {
                // The parsed value is stored as typed, with no range check, so an unreadable entry
                // becomes 0.
                piv[rPos].Row["fee_percentage"] = Amount1;
                piv[rPos].EndEdit();
                CalculateTotals();
            }
            pjf = false;
        }
        private void frm_ViewDetail_Click(object sender, EventArgs e)
        {
            string lineType = "";
            try {
                // Any failure, such as no current row, leaves lineType empty, so the routing falls
                // through to the inventory branch.
                lineType = piv[this.BindingContext[piv].Position]["CurrencyType"].ToString().Trim();
            } catch {
            }
            if (lineType == "TYPE_A") {
                ShowSerialPanel();
                return;
            }
            if (lineType == "TYPE_B") {
                ShowSerialCsPanel();
                return;
            }
            // TAXINCLUDE lines go to PickLot here, while txtCalPrice_Validating treats TAXINCLUDE
            // like RECEIVABLE.
            if (lineType == "TYPE_C" || lineType == "TAXINCLUDE") {
                PickLot();
                return;
            }
            if (!FrmMain.pbIsInventory) {
                return;
            }
            // The inventory branch switches pmr to index 2 and then positions ppb on the line's
            // Account_ID.
            pmr.SelectedIndex = 2;
            string itemId = "";
            if (this.BindingContext[piv].Position != -1) {
                itemId = piv[this.BindingContext[piv].Position]["Account_ID"].ToString().Trim();
            }
            // ppb is loaded on demand the first time it is needed, so Find runs against data.
            if (ppb.Count == 0) {
                ReloadInventory();
            }
            // Find returns -1 when itemId is empty or not in ppb.
            this.BindingContext[ppb].Position = ppb.Find(itemId);
        }
        private void tabMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Tab painting is handed to piz.PaintTab unchanged.
            piz.PaintTab(sender, e);
        }
        private void txtDCLineText_Validating(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool valid = true;
            string Amount = "";
            try {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).EditingValue).ToString();
            } catch {
            }

            if (string.IsNullOrEmpty(Amount)) {
                Amount = (((DevExpress.XtraGrid.Views.Base.ColumnView)pqu).GetFocusedRowCellDisplayText(prc)).ToString();
            }

            double rowId = 0;
            double rowId1 = 0;
            // The guard comes after the text is read, so reading the cell happens even when the
            // edit is then ignored.
            if (!(pjc || pjb) || !pjf) {
                return;
            }
            int rPos = this.BindingContext[piv].Position;
            double Amount1 = 0;
            try {
                double.TryParse(Amount.ToString(), out Amount1);
            } catch {
                valid = false;
            }
            try {
                rowId = (double)piv[rPos].Row["unitcost"];
            } catch {
            }
            try {
                rowId1 = (double)piv[rPos].Row["qty"];
            } catch {
            }
            // A price below a positive unitcost is reported and raised to it, e.g. unitcost 8 with
            // 6 entered stores 8.
            if (rowId > 0 && rowId > Amount1) {
                piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                Amount1 = rowId;
            }

            // A non-zero price sets UnitPrice and, when qty is non-zero, DCLineText, e.g. qty 3 at
            // 8 gives 24; a zero price only clears DCLineText.
            if (valid && Amount1 != 0) {
                if (rPos != -1) {
                    piv[rPos].Row["UnitPrice"] = Amount1;
                    if (rowId1 != 0) {
                        piv[rPos].Row["DCLineText"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(rowId1 * Amount1), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            } else {
                piv[rPos].Row["DCLineText"] = 0;
            }
            // EndEdit must come before CalculateTotals so the totals see UnitPrice and DCLineText.
            piv[rPos].EndEdit();
            CalculateTotals();
            pjf = false;
        }


        private void grdView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // After a drop, EditRecord runs only when neither pjc nor pjb is set, the same condition used
            // for insert and add.
            FrmMain.GridControlDragDrop(sender, e, pqu, "ItemDim");
            if (!pjc && !pjb)
            {
                EditRecord();
            }
        }

        private void grdView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Drag-over feedback comes entirely from FrmMain.GridControlDragOver.
            FrmMain.GridControlDragOver(sender, e);
        }
        private void grdView_MouseDown(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            // pvr is cleared on every press, so a press outside a row or with a modifier key held
            // cancels any pending drag.
            pvr = null;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (Control.ModifierKeys != Keys.None)
                return;
            // Only a hit inside a row is kept as the possible drag source.
            if (info.InRow)
            {
                pvr = info;
            }
        }


        private void grdView_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            if (e.Button == System.Windows.Forms.MouseButtons.Left && pvr != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // The drag box is DragSize centred on the press point; with a 4x4 size and a press
                // at (100,50) it spans 98 to 102 across and 48 to 52 down.
                Rectangle dragRect = new Rectangle(new Point(pvr.HitPoint.X - dragSize.Width / 2, pvr.HitPoint.Y - dragSize.Height / 2), dragSize);
                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // Dragging starts once the pointer leaves that box with the left button held,
                    // and pvr is cleared so one press starts at most one drag.
                    view.GridControl.DoDragDrop(pvr, DragDropEffects.All);
                    pvr = null;
                }
            }

        }

        private void grdView_InsertItem(System.Object sender, System.EventArgs e)
        {
            // The insert uses the row hit info in pvr, which is null when the last press was not
            // on a row.
            FrmMain.GridViewInsertItem(pqu, pvr, piv.Table, "ItemDim");
            if (!pjc && !pjb)
            {
                EditRecord();
            }
        }

        private void frm_AddItem_Click(object eventSender, EventArgs eventArgs)
        {
            addItem();
        }

        private void addItem()
        {
            // Without a current row there is no Account_ID to query, so nothing is added.
            int rPos = this.BindingContext[piv].Position;
            if (rPos == -1) {
                return;
            }
            int newPos = -1;
            // The command parameter takes the current line's Account_ID before any new rows move
            // the position.
            pip.Parameters["Account_ID"].Value = piv[rPos]["Account_ID"];
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) {
                FrmMain.ConnectionStd.Open();
            }
            piq = pip.ExecuteReader();
            string lineText = "";
            while (piq.Read()) {
                try {
                    // Each returned record is joined as FIELD_A, "SEP" and FIELD_B; a read failure
                    // gives an empty string and no row.
                    lineText = piq["FIELD_A"].ToString() + "SEP" + piq["FIELD_B"].ToString();
                } catch {
                    lineText = "";
                }
                if (!string.IsNullOrEmpty(lineText)) {
                    // Each AddNew moves the position to the new row, so newPos holds the last row
                    // added.
                    this.BindingContext[piv].AddNew();
                    newPos = this.BindingContext[piv].Position;
                    piv[newPos]["FIELD_B"] = lineText;
                    piv[newPos].EndEdit();
                }
            }
            piq.Close();
            // newPos stays -1 when no row was added, so EditRecord runs only after at least one
            // addition and only when neither pjc nor pjb is set.
            if (newPos > rPos && !pjc && !pjb) {
                EditRecord();
            }
            FrmMain.ConnectionStd.Close();
        }
        #endregion
    }
}
