/*
 * Handles edits to the sales form's line grid. It covers a tax-rate lookup popup and typed changes
 * to the quantity, inventory quantity, unit price, tax amount, cost and taxable amount cells. Each
 * cell handler parses the text, writes the result into the matching row of fvm and usually commits
 * it and calls gns. Most numeric handlers run only while fvu or fvt is set and fvy is true, and
 * they clear fvy when done. Quantity and inventory quantity are converted into each other through
 * the UOMConvertRate in fzz, and LineAmount is rounded with FrmMain.piDecimal and FrmMain.pMRound.
 * LoadPostDocLines replaces every line with rows read for the document number in ggc, then updates
 * the header row in gaa.
 */
namespace LorveNia {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using DevExpress.XtraGrid.Views;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    
    public partial class FrmSalesRT : LorveNia.MDIForm {
        
        /// <summary>
        /// Records the popup's height and width in fwm and fwn. If fwk is false, it sets fwk and
        /// puts fxn back as the editor text, so the text is restored once each time fwk is cleared.
        /// </summary>
        private void TaxRateOnLookUpEdit_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e) {
            System.Windows.Forms.Control popupControl = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;
            if ((popupControl != null)) {
                this.fwm = popupControl.Size.Height;
                this.fwn = popupControl.Size.Width;
            }
            if (!this.fwk) {
                this.fwk = true;
                CustomGridLookUpEdit popupedit = (sender as CustomGridLookUpEdit);
                popupedit.Text = this.fxn;
            }
        }
        
        /// <summary>
        /// Any keystroke sets fwk, so a later close-up leaves the typed text alone instead of
        /// restoring fxn.
        /// </summary>
        private void TaxRateOnLookUpEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            this.fwk = true;
        }
        
        private void TaxRateOnLookUpEdit_TextChanged(object sender, System.EventArgs e) {
            this.fwk = true;
        }
        
        /// <summary>
        /// Runs for an entered value the lookup does not already hold.
        /// </summary>
        private void TaxRateOnLookUpEdit_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e) {
            CustomGridLookUpEdit edit = (sender as CustomGridLookUpEdit);
            string newValue = "";
            try {
                // A null EditValue throws on ToString, and the empty catch leaves newValue as "".
                newValue = edit.EditValue.ToString();
            }
            catch {
            }
            // With no value, fwk is cleared only when the search text is non-empty and gnr returns
            // a non-empty result for it. The next CloseUp then restores fxn as the text.
            if (string.IsNullOrEmpty(newValue)) {
                if ((string.IsNullOrEmpty(this.gkk.SearchText) == false)) {
                    if ((string.IsNullOrEmpty(this.gnr(this.gkk.SearchText)) == false)) {
                        this.fwk = false;
                    }
                }
            }
            else {
                // A value was chosen, so it is applied through ScanItem and Tab moves focus on to the
                // next field.
                this.ScanItem(newValue);
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            // Setting Handled in both paths tells the editor the entered value has been dealt with
            // here.
            this.fwl = false;
            e.Handled = true;
        }
        
        private void SalesGridView_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Only when FrmMain.pbIsOnlineInv is set does validation call fvr.GetInventorySIx for
            // gae.Inventory.
            if (FrmMain.pbIsOnlineInv) {
                this.fvr.GetInventorySIx(this.gae.Inventory);
            }
        }
        
        private void SalesGridView_GotFocus(object sender, System.EventArgs e) {
        }
        
        private void QtyText_TextChanged(object sender, System.EventArgs e) {
            bool isNumber = true;
            double buffD = 0;
            double buffQty = 0;
            double cdblbaserate = 0;
            double buffUnitPrice = 0;
            double cdblqty = 0;
            // Gate shared by the numeric handlers: one of fvu or fvt must be set and fvy must be
            // true. fvy is cleared at the end, so later text changes do nothing until fvy is true
            // again.
            if (((this.fvu || this.fvt) 
                        && this.fvy)) {
                string strBuffD = "";
                try {
                    // The editor's value is preferred. If it is null or empty, the display text of
                    // column ggs in the focused row is used instead.
                    strBuffD = this.ggo.EditingValue.ToString();
                }
                catch {
                }
                if (string.IsNullOrEmpty(strBuffD)) {
                    strBuffD = this.ggo.GetFocusedRowCellDisplayText(this.ggs).ToString();
                }
                // The row index comes from fwt, not from the binding position that
                // UnitPriceText_TextChanged uses.
                int x = this.fwt;
                try {
                    // Text that does not parse leaves buffD at 0, which takes the else branch and
                    // zeroes Qty and LineAmount.
                    double.TryParse(strBuffD, out buffD);
                }
                catch {
                    isNumber = false;
                }
                try {
                    // A DBNull or non-double cell makes the cast throw, and the empty catch leaves
                    // the value at 0.
                    buffUnitPrice = ((double)(this.fvm[x].Row["InventoryUnitPrice"]));
                }
                catch {
                }
                try {
                    buffQty = ((double)(this.fvm[x].Row["InventoryQty"]));
                }
                catch {
                }
                if ((isNumber 
                            && (buffD != 0))) {
                    if ((x != -1)) {
                        // Qty and InventoryQty1 both take the entered quantity.
                        this.fvm[x].Row["Qty"] = buffD;
                        this.fvm[x].Row["InventoryQty1"] = buffD;
                        if ((buffUnitPrice != 0)) {
                            // The product is converted to decimal before rounding. For example, 3
                            // × 12.5 = 37.5, rounded to FrmMain.piDecimal places with the midpoint
                            // rule FrmMain.pMRound.
                            this.fvm[x].Row["LineAmount"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((buffD * buffUnitPrice)), FrmMain.piDecimal, FrmMain.pMRound));
                            // When fxu equals fxw, tax on the line is zeroed and Cost is taken
                            // from GetDiscount for this item, the header's TaxCode and the entered
                            // quantity.
                            if ((this.fxu == this.fxw)) {
                                cdblqty = this.GetDiscount(this.fvm[x].Row["ID"].ToString(), this.gaa[this.BindingContext[this.gaa].Position]["TaxCode"].ToString(), buffD);
                                this.fvm[x].Row["TaxAmount"] = 0;
                                this.fvm[x].Row["Cost"] = cdblqty;
                            }
                        }
                        // For Inv or Ser items whose InventoryQty is still 0, InventoryQty is
                        // derived from the quantity through the fzz row for the item ID.
                        if ((((this.fvm[x].Row["ItemType"].ToString().Trim() == const_ItemType_Inv) 
                                    || (this.fvm[x].Row["ItemType"].ToString().Trim() == const_ItemType_Ser)) 
                                    && (buffQty == 0))) {
                            int intRateRow = this.fzz.Find(this.fvm[x].Row["ID"].ToString());
                            if ((intRateRow != -1)) {
                                try {
                                    cdblbaserate = ((double)(this.fzz[intRateRow]["UOMConvertRate"]));
                                }
                                catch {
                                }
                                if ((cdblbaserate != 0)) {
                                    // With a rate of 12 and a quantity of 2, matching units give
                                    // 24, and differing units give 2 / 12 = 0.16667 after rounding
                                    // to five places. A missing fzz row or a zero rate leaves
                                    // InventoryQty unchanged.
                                    if ((this.fvm[x]["InventoryUnit"].ToString().Trim() == this.fzz[intRateRow]["InventoryUnit"].ToString().Trim())) {
                                        this.fvm[x].Row["InventoryQty"] = System.Math.Round((buffD * cdblbaserate), 5);
                                    }
                                    else {
                                        this.fvm[x].Row["InventoryQty"] = System.Math.Round((buffD / cdblbaserate), 5);
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Reached for zero or unparsable input.
                    this.fvm[x].Row["Qty"] = 0;
                    this.fvm[x].Row["LineAmount"] = 0;
                }
                // The row is committed and gns runs only when column ggs is not the first visible
                // column.
                if ((this.ggs.VisibleIndex != 0)) {
                    this.fvm[x].EndEdit();
                    this.gns();
                }
                this.fvy = false;
            }
        }
        
        /// <summary>
        /// Works in the opposite direction from QtyText_TextChanged: the typed inventory quantity
        /// sets Qty and LineAmount through the same fzz rate.
        /// </summary>
        private void InventoryQty1Text_TextChanged(object sender, System.EventArgs e) {
            bool isNumber = true;
            double buffQty = 0;
            double buffD = 0;
            double cdblbaserate = 0;
            double buffUnitPrice = 0;
            if (((this.fvu || this.fvt) 
                        && this.fvy)) {
                string strBuffD = "";
                try {
                    strBuffD = this.ggo.EditingValue.ToString();
                }
                catch {
                }
                if (string.IsNullOrEmpty(strBuffD)) {
                    strBuffD = this.ggo.GetFocusedRowCellDisplayText(this.ggu).ToString();
                }
                int x = this.fwt;
                try {
                    double.TryParse(strBuffD, out buffD);
                }
                catch {
                    isNumber = false;
                }
                try {
                    buffQty = ((double)(this.fvm[x].Row["Qty"]));
                }
                catch {
                }
                try {
                    buffUnitPrice = ((double)(this.fvm[x].Row["InventoryUnitPrice"]));
                }
                catch {
                }
                // The row changes only for a nonzero entry on a line whose Qty is still 0.
                // Otherwise only fvy is cleared.
                if ((isNumber 
                            && ((buffD != 0) 
                            && ((buffQty == 0) 
                            && (x != -1))))) {
                    if (((this.fvm[x].Row["ItemType"].ToString().Trim() == const_ItemType_Inv) 
                                || (this.fvm[x].Row["ItemType"].ToString().Trim() == const_ItemType_Ser))) {
                        int intRateRow = this.fzz.Find(this.fvm[x].Row["ID"].ToString());
                        if ((intRateRow != -1)) {
                            try {
                                cdblbaserate = ((double)(this.fzz[intRateRow]["UOMConvertRate"]));
                            }
                            catch {
                            }
                            if ((cdblbaserate != 0)) {
                                if ((this.fvm[x]["InventoryUnit"].ToString().Trim() == this.fzz[intRateRow]["InventoryUnit"].ToString().Trim())) {
                                    // With a rate of 12 and an entry of 24, matching units give
                                    // Qty 24 / 12 = 2, and differing units give 24 × 12 = 288.
                                    buffQty = System.Math.Round((buffD / cdblbaserate), 5);
                                }
                                else {
                                    buffQty = System.Math.Round((buffD * cdblbaserate), 5);
                                }
                            }
                            // If the rate is 0 or cannot be read, buffQty is still 0 here, so Qty
                            // is written as 0 and LineAmount stays untouched.
                            this.fvm[x].Row["Qty"] = buffQty;
                            if ((buffUnitPrice != 0)) {
                                this.fvm[x].Row["LineAmount"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((buffQty * buffUnitPrice)), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }
                    // In this branch, InventoryQty takes the entered value for every item type,
                    // not only Inv and Ser.
                    this.fvm[x].Row["InventoryQty"] = buffD;
                    this.fvm[x].EndEdit();
                    this.gns();
                }
                this.fvy = false;
            }
        }
        
        private void UnitPriceText_TextChanged(object sender, System.EventArgs e) {
            bool isNumber = true;
            double buffQty = 0;
            double buffD = 0;
            double buffMinUnitPrice = 0;
            if (((this.fvu || this.fvt) 
                        && this.fvy)) {
                string strBuffD = "";
                try {
                    strBuffD = this.ggo.EditingValue.ToString();
                }
                catch {
                }
                if (string.IsNullOrEmpty(strBuffD)) {
                    strBuffD = this.ggo.GetFocusedRowCellDisplayText(this.ggw).ToString();
                }
                // The row index is the current binding position of fvm.
                int x = this.BindingContext[this.fvm].Position;
                try {
                    double.TryParse(strBuffD, out buffD);
                }
                catch {
                    isNumber = false;
                }
                try {
                    buffQty = ((double)(this.fvm[x].Row["Qty"]));
                }
                catch {
                }
                try {
                    buffMinUnitPrice = ((double)(this.fvm[x].Row["UnitPrice"]));
                }
                catch {
                }
                // A positive UnitPrice acts as a floor. With UnitPrice 10, typing 8 shows
                // Invalid_UnitPrice and uses 10. A blank or unparsable entry is lifted to 10 in
                // the same way, while 12 is accepted.
                if (((buffMinUnitPrice > 0) 
                            && (buffMinUnitPrice > buffD))) {
                    this.fvr.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                    buffD = buffMinUnitPrice;
                }
                if ((isNumber 
                            && (buffD != 0))) {
                    if ((x != -1)) {
                        this.fvm[x].Row["InventoryUnitPrice"] = buffD;
                        // LineAmount is recomputed only when Qty is nonzero. For example, Qty 4 ×
                        // 10 = 40, rounded like the quantity handler.
                        if ((buffQty != 0)) {
                            this.fvm[x].Row["LineAmount"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((buffQty * buffD)), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }
                else {
                    // Reached only when the price ends up 0, which means no positive UnitPrice
                    // floor applied.
                    this.fvm[x].Row["LineAmount"] = 0;
                }
                this.fvm[x].EndEdit();
                this.gns();
                this.fvy = false;
            }
        }
        
        /// <summary>
        /// The "2" variant of each tax, cost and taxable-amount handler reads from ghq and its own
        /// column instead of ggo. Both variants pass the text to the same Write method.
        /// </summary>
        private void TaxAmountText_TextChanged(object sender, System.EventArgs e) {
            string strBuffD = "";
            try {
                strBuffD = this.ggo.EditingValue.ToString();
            }
            catch {
            }
            if (string.IsNullOrEmpty(strBuffD)) {
                strBuffD = this.ggo.GetFocusedRowCellDisplayText(this.ggz).ToString();
            }
            this.WriteTaxAmount(strBuffD);
        }
        
        private void TaxAmountText2_TextChanged(object sender, System.EventArgs e) {
            string strBuffD = "";
            try {
                strBuffD = this.ghq.EditingValue.ToString();
            }
            catch {
            }
            if (string.IsNullOrEmpty(strBuffD)) {
                strBuffD = this.ghq.GetFocusedRowCellDisplayText(this.ghs).ToString();
            }
            this.WriteTaxAmount(strBuffD);
        }
        
        /// <summary>
        /// Writes the parsed text into TaxAmount of the current row, with unparsable text giving 0,
        /// then commits and calls gns under the shared gate.
        /// </summary>
        private void WriteTaxAmount(string buffE) {
            bool isNumber = true;
            double buffD = 0;
            if (((this.fvu || this.fvt) 
                        && this.fvy)) {
                int x = this.BindingContext[this.fvm].Position;
                try {
                    double.TryParse(buffE, out buffD);
                }
                catch {
                    isNumber = false;
                }
                if (isNumber) {
                    this.fvm[x].Row["TaxAmount"] = buffD;
                    this.fvm[x].EndEdit();
                    this.gns();
                }
                this.fvy = false;
            }
        }
        
        private void CostText_TextChanged(object sender, System.EventArgs e) {
            string strBuffD = "";
            try {
                strBuffD = this.ggo.EditingValue.ToString();
            }
            catch {
            }
            if (string.IsNullOrEmpty(strBuffD)) {
                strBuffD = this.ggo.GetFocusedRowCellDisplayText(this.ghb).ToString();
            }
            this.WriteCost(strBuffD);
        }
        
        private void CostText2_TextChanged(object sender, System.EventArgs e) {
            string strBuffD = "";
            try {
                strBuffD = this.ghq.EditingValue.ToString();
            }
            catch {
            }
            if (string.IsNullOrEmpty(strBuffD)) {
                strBuffD = this.ghq.GetFocusedRowCellDisplayText(this.ghu).ToString();
            }
            this.WriteCost(strBuffD);
        }
        
        /// <summary>
        /// Unlike WriteTaxAmount and WriteTaxableAmount, this runs without the fvu/fvt/fvy gate,
        /// though it still clears fvy.
        /// </summary>
        private void WriteCost(string buffE) {
            bool isNumber = true;
            double buffLineAmount = 0;
            double buffD = 0;
            double buffPercent = 0;
            int x = this.BindingContext[this.fvm].Position;
            try {
                double.TryParse(buffE, out buffD);
            }
            catch {
                isNumber = false;
            }
            if (isNumber) {
                try {
                    buffPercent = ((double)(this.fvm[x].Row["TaxAmount"]));
                }
                catch {
                }
                try {
                    buffLineAmount = ((double)(this.fvm[x].Row["LineAmount"]));
                }
                catch {
                }
                // TaxAmount is treated as a percentage of LineAmount. With TaxAmount 7 and
                // LineAmount 200, the figure is 14.00: entering 14 keeps TaxAmount, while entering
                // 15 zeroes it.
                if ((System.Math.Round(((buffPercent / 100) * buffLineAmount), 2) != buffD)) {
                    this.fvm[x].Row["TaxAmount"] = 0;
                }
                // Cost always takes the entered value, even when TaxAmount is kept.
                this.fvm[x].Row["Cost"] = buffD;
                this.fvm[x].EndEdit();
                this.gns();
            }
            this.fvy = false;
        }
        
        private void TaxableAmountText_TextChanged(object sender, System.EventArgs e) {
            string strBuffD = "";
            try {
                strBuffD = this.ggo.EditingValue.ToString();
            }
            catch {
            }
            if (string.IsNullOrEmpty(strBuffD)) {
                strBuffD = this.ggo.GetFocusedRowCellDisplayText(this.ghh).ToString();
            }
            this.WriteTaxableAmount(strBuffD);
        }
        
        private void TaxableAmountText2_TextChanged(object sender, System.EventArgs e) {
            string strBuffD = "";
            try {
                strBuffD = this.ghq.EditingValue.ToString();
            }
            catch {
            }
            if (string.IsNullOrEmpty(strBuffD)) {
                strBuffD = this.ghq.GetFocusedRowCellDisplayText(this.gia).ToString();
            }
            this.WriteTaxableAmount(strBuffD);
        }
        
        /// <summary>
        /// Same flow as WriteTaxAmount, but writes to TaxableAmount.
        /// </summary>
        private void WriteTaxableAmount(string buffE) {
            bool isNumber = true;
            double buffD = 0;
            if (((this.fvu || this.fvt) 
                        && this.fvy)) {
                int x = this.BindingContext[this.fvm].Position;
                try {
                    double.TryParse(buffE, out buffD);
                }
                catch {
                    isNumber = false;
                }
                if (isNumber) {
                    this.fvm[x].Row["TaxableAmount"] = buffD;
                    this.fvm[x].EndEdit();
                    this.gns();
                }
                this.fvy = false;
            }
        }
        
        private void ShowItemDetail(object sender, System.EventArgs e) {
            string strItemType = "";
            try {
                // With no current row the lookup throws and the type stays "", so the code falls
                // through to the inventory branch.
                strItemType = this.fvm[this.BindingContext[this.fvm].Position]["ItemType"].ToString().Trim();
            }
            catch {
            }
            if ((strItemType == const_ItemType_Non)) {
                this.ShowSerialPanel();
                return;
            }
            if ((strItemType == const_ItemType_Oth)) {
                this.ShowSerialDetail();
                return;
            }
            // For other item types, index 2 of fzn is selected, and gcc is positioned on the
            // line's item ID.
            if (FrmMain.pbIsInventory) {
                this.fzn.SelectedIndex = 2;
                string strInventoryID = "";
                // With no current row, strInventoryID stays "", and the later Find is given an
                // empty key.
                if ((this.BindingContext[this.fvm].Position != -1)) {
                    strInventoryID = this.fvm[this.BindingContext[this.fvm].Position]["ID"].ToString().Trim();
                }
                // gcc is loaded through LoadInventory only while it is empty. If the item ID is not in gcc,
                // Find returns -1 and no row is selected.
                if ((this.gcc.Count == 0)) {
                    this.LoadInventory();
                }
                this.BindingContext[this.gcc].Position = this.gcc.Find(strInventoryID);
            }
        }
        
        /// <summary>
        /// Keystrokes on a line whose ItemType is Txt are swallowed, so the grid does not take the
        /// typed characters.
        /// </summary>
        private void SalesGridView_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            if ((this.fwt != -1)) {
                if ((this.fvm[this.fwt].Row["ItemType"].ToString().Trim() == const_ItemType_Txt)) {
                    e.Handled = true;
                }
            }
        }
        
        private void LoadPostDocLines(object sender, System.EventArgs e) {
            // Rows are removed from the last index down, so the indices still to be removed stay
            // valid after each RemoveAt.
            for (int end = (this.fvm.Count - 1); (end >= 0); end--) {
                BindingManagerBase pBinding = this.BindingContext[this.fvm];
                pBinding.RemoveAt(end);
            }
            // The query is parameterised by the document number currently in ggc.
            this.fvf.Parameters["PostDoc"].Value = this.ggc.Text;
            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed)) {
                FrmMain.ConnectionStd.Open();
            }
            try {
            this.fvh = this.fvf.ExecuteReader();
            while (this.fvh.Read()) {
                // Each reader row becomes a new fvm line through AddNew, is filled field by field
                // and is committed by EndEdit before the next row.
                this.BindingContext[this.fvm].AddNew();
                this.fvn = ((DataRowView)(this.BindingContext[this.fvm].Current));
                this.fvn["ID"] = this.fvh["ID"];
                this.fvn["TransactionType"] = LorveNiaEnum.TransactionType.SalesRT.ToString();
                this.fvn["DocLineType"] = "SalesLine";
                this.fvn["LineNumber"] = this.fvh["LineNumber"];
                this.fvn["Qty"] = this.fvh["Qty"];
                this.fvn["InventoryQty"] = this.fvh["InventoryQty"];
                this.fvn["InventoryUnitPrice"] = this.fvh["InventoryUnitPrice"];
                this.fvn["LineAmount"] = this.fvh["LineAmount"];
                this.fvn["Description"] = this.fvh["Description"];
                this.fvn["InventoryUnit"] = this.fvh["InventoryUnit"];
                this.fvn["TaxCodeB"] = this.fvh["TaxCodeB"];
                // CostCenter, DocumentDate and PostDoc come from the form's current controls, not
                // from the reader.
                this.fvn["CostCenter"] = this.fzr.Text;
                // InventoryQty1 is seeded from the reader's Qty, mirroring QtyText_TextChanged,
                // which keeps the two equal.
                this.fvn["InventoryQty1"] = this.fvh["Qty"];
                this.fvn["TaxAmount"] = this.fvh["TaxAmount"];
                this.fvn["Cost"] = this.fvh["Cost"];
                this.fvn["TaxableAmount"] = this.fvh["TaxableAmount"];
                this.fvn["TaxRate"] = this.fvh["TaxRate"];
                this.fvn["ItemType"] = this.fvh["ItemType"];
                this.fvn["DocumentDate"] = this.gbq.Value.Date;
                this.fvn["LastSaleDate"] = this.fvh["LastSaleDate"];
                this.fvn["LastSalePrice"] = this.fvh["LastSalePrice"];
                this.fvn["PostDoc"] = this.ggc.Text;
                this.fvn["Discount"] = this.fvh["Discount"];
                this.fvn["SerialID"] = this.fvh["SerialID"];
                this.fvn["UnitCost"] = this.fvh["UnitCost"];
                // LongDesc is filled from the reader's LongDescription column as text.
                this.fvn["LongDesc"] = this.fvh["LongDescription"].ToString();
                this.fvn.EndEdit();
            }
            }
            catch {
                // On any failure the reader, if one was opened, and the connection are closed and
                // the exception is rethrown. Lines already added stay in fvm.
                if ((this.fvh != null)) {
                    this.fvh.Close();
                }
                FrmMain.ConnectionStd.Close();
                throw;
            }
            // gns runs before the header is updated, and fwy and fxc are read only after it.
            this.gns();
            int currentIndex = this.BindingContext[this.gaa].Position;
            // The header Memo becomes the text of fzu, a space, and the document number.
            this.gaa[currentIndex]["Memo"] = (this.fzu.Text + " " + this.ggc.Text);
            this.gaa[currentIndex]["InventoryQty1"] = this.fwy;
            this.gaa[currentIndex]["RoundAmount"] = this.fxc;
            this.gaa[currentIndex].EndEdit();
            // The totals are shown in N2 format, for example 1234.5 displays as "1,234.50".
            this.gfz.Text = this.fwy.ToString("N2");
            this.gfy.Text = this.fxc.ToString("N2");
            // EditRecord runs only when neither fvu nor fvt is set.
            if ((!this.fvu 
                        && !this.fvt)) {
                this.EditRecord();
            }
            // The connection is closed on the success path only after the header update and any
            // EditRecord call.
            FrmMain.ConnectionStd.Close();
        }
    }
}
