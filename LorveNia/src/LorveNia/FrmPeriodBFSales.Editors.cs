/*
 * Event handlers and helpers for a partial MDI form that loads a stored sales document into bound
 * data views, checks and reserves a document number, and switches the form into editing when the
 * user first types or clicks in a control. LoadStoredDocument copies one header record from a
 * reader into the current row of anxt. It then rebuilds the rows of anug from a second reader,
 * keyed by the invoice number that the first reader returned. The key and mouse handlers share the
 * bIsAdding and bIsEditing mode flags. They call PrepareAddNew from view mode and set anuv, while
 * the flags anuw, anux, anuy, anuu and anva record that a control has had user input. CheckNumber
 * and CheckNewNumber share anvz, which holds the number accepted for the current add.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using System.Data.SqlClient;
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Data.Filtering;
using DevExpress.PivotGrid.OLAP;
using DevExpress.PivotGrid.OLAP.Adomd;
using System.Data.OleDb;
using System.Linq;
using DataGridNetPlus;
using SpreadsheetGear;
using SpreadsheetGear.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

namespace LorveNia
{
	public partial class FrmPeriodBFSales : MDIForm
	{
        private void LoadStoredDocument()
        {
            // Both flags are cleared first, and anuv and anut are set back to true only after the
            // totals and customer details are refreshed at the end. Handlers that test them
            // therefore see a partly loaded document as not ready.
            anut = false;
            anuv = false;
            string invoiceNo = "";
            double quantity = 0d;
            double price = 0d;
            // Rows are removed from the last index down, so each RemoveAt leaves the lower indexes
            // that are still to be visited unchanged.
            for (int index = anug.Count - 1; (index >= 0); index--) {
                this.BindingContext[anug].RemoveAt(index);
            }
            currentRow = ((DataRowView)(this.BindingContext[anxt].Current));
            // The connection is opened only if it is closed, but it is closed unconditionally at
            // the end of this method.
            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed)) {
                FrmMain.ConnectionStd.Open();
            }
            // The query parameter takes its value from the row of anxu at its current binding
            // position, so the record loaded follows whichever row is selected there.
            anth.Parameters[bv.axad(18157)].Value = anxu[this.BindingContext[anxu].Position][bv.axad(18157)];
            anub = anth.ExecuteReader();
            // If the reader returns several rows, each one overwrites the same currentRow. Because
            // of that, the header fields, anyg.Text and invoiceNo end up holding the values of the
            // last row read.
            while (anub.Read())
            {
                // If any assignment throws, for example because a column is missing, the rest of
                // that row is skipped silently and the fields already copied stay in currentRow.
                try {
                    currentRow[bv.axad(20148)] = anub[bv.axad(20148)];
                    currentRow[bv.axad(20099)] = anub[bv.axad(20099)];
                    currentRow[bv.axad(16512)] = anub[bv.axad(16512)];
                    currentRow[bv.axad(20122)] = anub[bv.axad(20122)];
                    currentRow[bv.axad(20221)] = anub[bv.axad(20221)];
                    currentRow[bv.axad(20189)] = anub[bv.axad(20189)];
                    currentRow[bv.axad(20014)] = anub[bv.axad(20014)];
                    currentRow[bv.axad(20400)] = anub[bv.axad(20400)];
                    currentRow[bv.axad(16780)] = anub[bv.axad(16780)];
                    currentRow[bv.axad(18393)] = anub[bv.axad(18393)];
                    currentRow[bv.axad(19669)] = anub[bv.axad(19669)];
                    currentRow[bv.axad(17250)] = anub[bv.axad(17250)];
                    currentRow[bv.axad(16814)] = anub[bv.axad(16814)];
                    currentRow[bv.axad(19586)] = anub[bv.axad(19586)];
                    currentRow[bv.axad(20449)] = anub[bv.axad(20449)];
                    currentRow[bv.axad(20466)] = anub[bv.axad(20466)];
                    currentRow[bv.axad(20431)] = anub[bv.axad(20431)];
                    currentRow[bv.axad(20351)] = anub[bv.axad(20351)];
                    currentRow[bv.axad(20372)] = anub[bv.axad(20372)];
                    currentRow[bv.axad(20225)] = anub[bv.axad(20225)];
                    currentRow[bv.axad(20443)] = anub[bv.axad(20443)];
                    currentRow[bv.axad(97922)] = anub[bv.axad(97922)];
                    currentRow[bv.axad(57232)] = anub[bv.axad(57232)];
                    currentRow[bv.axad(19620)] = anub[bv.axad(19620)];
                    currentRow[bv.axad(20277)] = anub[bv.axad(20277)];
                    currentRow[bv.axad(18157)] = anub[bv.axad(18157)];
                    currentRow[bv.axad(16761)] = anub[bv.axad(16761)];
                    currentRow[bv.axad(16723)] = anub[bv.axad(16723)];
                    anyg.Text = anub[bv.axad(20221)].ToString().Trim();
                    // invoiceNo stays an empty string when the first reader returns no rows, and
                    // that empty value is then passed as the detail query parameter below.
                    invoiceNo = anub[bv.axad(18031)].ToString().Trim();
                    currentRow.EndEdit();
                }
                catch {
                }
            }
            anub.Close();
            try {
                // The count is taken after the removal loop above, so SalesDetail is cleared only
                // when rows of anug are still left at this point.
                if ((anug.Count > 0)) {
                    anxx.SalesDetail.Clear();
                }
            }
            catch {
            }
            // The detail query runs only after the first reader is closed, because it uses the
            // same connection.
            antg.Parameters[bv.axad(18031)].Value = invoiceNo;
            anub = antg.ExecuteReader();
            while (anub.Read())
            {
                try {
                    // AddNew makes the new row current, so it must run before currentRow is
                    // reassigned from the binding position on the next line.
                    this.BindingContext[anug].AddNew();
                    currentRow = ((DataRowView)(this.BindingContext[anug].Current));
                    // TryParse sets quantity and price to 0 when the text does not parse, so a
                    // value from the previous detail row is never carried over.
                    Double.TryParse(anub[bv.axad(18322)].ToString(), out quantity);
                    Double.TryParse(anub[bv.axad(18361)].ToString(), out price);
                    // The line amount is quantity times price, for example 3 and 2.5 give 7.5. If
                    // either value is 0, the amount is written as 0.
                    if (((quantity != 0d) 
                                && 
                                (price != 0d))) {
                        currentRow[bv.axad(18336)] = (quantity * price);
                    }
                    else {
                        currentRow[bv.axad(18336)] = 0;
                    }
                    currentRow[bv.axad(4542)] = anub[bv.axad(4542)];
                    currentRow[bv.axad(53507)] = bv.axad(29791);
                    currentRow[bv.axad(53559)] = bv.axad(4579);
                    currentRow[bv.axad(4525)] = anub[bv.axad(4525)];
                    currentRow[bv.axad(16602)] = quantity;
                    currentRow[bv.axad(16636)] = anub[bv.axad(16636)];
                    currentRow[bv.axad(53563)] = anub[bv.axad(53563)];
                    currentRow[bv.axad(18361)] = price;
                    currentRow[bv.axad(18279)] = anub[bv.axad(18279)];
                    currentRow[bv.axad(18387)] = anub[bv.axad(18387)];
                    currentRow[bv.axad(53722)] = anub[bv.axad(53722)];
                    currentRow[bv.axad(53514)] = anub[bv.axad(53514)];
                    currentRow[bv.axad(33428)] = anub[bv.axad(33428)];
                    // The invoice number of each detail row is taken from the text of anxk, not
                    // from the reader.
                    currentRow[bv.axad(18031)] = anxk.Text;
                    currentRow[bv.axad(18322)] = quantity;
                    currentRow[bv.axad(16512)] = anub[bv.axad(16512)];
                    currentRow[bv.axad(16555)] = anub[bv.axad(16555)];
                    currentRow[bv.axad(17250)] = anub[bv.axad(17250)];
                    currentRow[bv.axad(17172)] = anub[bv.axad(17172)];
                    currentRow[bv.axad(33108)] = anub[bv.axad(33108)];
                    currentRow[bv.axad(18393)] = anub[bv.axad(18393)];
                    currentRow[bv.axad(19815)] = anub[bv.axad(19815)];
                    // Only the date part of anzl's value is stored, so the time of day is dropped.
                    currentRow[bv.axad(18471)] = anzl.Value.Date;
                    currentRow.EndEdit();
                }
                catch {
                }
            }
            anub.Close();
            FrmMain.ConnectionStd.Close();
            // Totals are calculated only after every detail row is in place.
            CalculateTotal();
            anuv = true;
            FillCustomerDetails();
            anut = true;
        }
        private void dataView2_PositionChanged(object sender, System.EventArgs e)
        {
            // Details are reloaded for the number in anxk only while anus is true.
            if (anus) {
                LoadInvoiceDetails(anxk.Text);
            }
        }
        /// <summary>
        /// A position change reloads the record only when the form is in one of its two editing
        /// modes and the shared flag on FrmMain is false. This is skipped while LoadStoredDocument is running,
        /// because anut is false then.
        /// </summary>
        private void dataView3_PositionChanged(object sender, System.EventArgs e)
        {
            if (anut) {
                if (((bIsAdding || bIsEditing) 
                            && (FrmMain.pbIsEmpty 
                                == false))) {
                    LoadStoredDocument();
                }
                FillCustomerDetails();
            }
        }
        private void lblSalesNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, which moves focus to the next control instead of being typed.
            if ((e.KeyChar == ((System.Char)(13)))) {
                this.ProcessTabKey(true);
            }
            else {
                // Once a number has been accepted (anvz is set) and bIsAdding holds, typing in the
                // number box is refused, so the accepted number cannot be changed.
                if ((bIsAdding && (string.IsNullOrEmpty(anvz) == false))) {
                    generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    e.Handled = true;
                }
            }
        }
        private void lblSalesNo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // ConfirmSaveOnClose runs only when a selection changes during an add or edit and anuq
            // is set.
            if ((bIsEditing || bIsAdding)) {
                if (anuq) {
                    ConfirmSaveOnClose();
                }
            }
        }
        private void CheckNumber()
        {
            string number;
            // The number is trimmed before checking, so surrounding spaces cannot produce a
            // different key.
            number = anxk.Text.Trim();
            // Empty text stops the check with a message, and anup stays false so the next
            // Validating runs the check again.
            if ((string.IsNullOrEmpty(number) == true)) {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Enter_Number);
                anxk.Select();
                return;
            }
            else {
                // A free number is applied only when no number has yet been accepted in anvz. If
                // anvz is already set, nothing changes and anup stays false.
                if ((generalPurpose.CheckExisting(4, number) == false)) {
                    if ((string.IsNullOrEmpty(anvz) == true)) {
                        anvz = number;
                        currentRow = ((DataRowView)(this.BindingContext[anxt].Current));
                        currentRow.BeginEdit();
                        currentRow[bv.axad(4345)] = number;
                        currentRow[bv.axad(18031)] = number;
                        currentRow[bv.axad(20014)] = FrmMain.psEmployee_id;
                        currentRow[bv.axad(16780)] = FrmMain.pbExclusive;
                        currentRow[bv.axad(16814)] = FrmMain.pbTaxOnTotal;
                        // Besides the two number columns, the accepted row gets the employee id
                        // and two flags from FrmMain, and the column for key 18157 is reset to an
                        // empty string.
                        currentRow[bv.axad(18157)] = "";
                        currentRow.EndEdit();
                        anzv.Items.Clear();
                        // The last used number is saved per department when FrmMain.pbDepartmentNo
                        // is true, and otherwise through SaveLastNumberLo with 0.
                        if (FrmMain.pbDepartmentNo) {
                            generalPurpose.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(85302), number);
                        }
                        else {
                            generalPurpose.SaveLastNumberLo(0, number);
                        }
                        // Setting anup stops lblSalesNo_Validating from checking again for this
                        // add.
                        anup = true;
                    }
                }
                else {
                    generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                    anxk.Select();
                    // When the number is taken, the next number is made from anvm by AddNumber. It
                    // is written into row anvl of anxt, the binding moves back to that row, and
                    // anvz is cleared so that a later check can accept a number.
                    anvm = generalPurpose.AddNumber(anvm);
                    anxt[anvl][bv.axad(4345)] = anvm;
                    this.BindingContext[anxt].Position = anvl;
                    anvz = string.Empty;
                }
            }
        }
        /// <summary>
        /// Works like CheckNumber, but it also returns whether the number was free. It returns true even
        /// when a number had already been accepted, without applying it again.
        /// </summary>
        private bool CheckNewNumber()
        {
            string number;
            // Unlike CheckNumber, this performs no empty-text check and sets none of the employee,
            // flag, anzv or anup updates.
            number = anxk.Text.Trim();
            if (generalPurpose.CheckExisting(4, number)) {
                generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                anxk.Select();
                // A taken number clears anvz and makes the method return false, but no replacement
                // number is generated.
                anvz = string.Empty;
            }
            else {
                if ((string.IsNullOrEmpty(anvz) == true)) {
                    anvz = number;
                    currentRow = ((DataRowView)(this.BindingContext[anxt].Current));
                    currentRow.BeginEdit();
                    currentRow[bv.axad(4345)] = number;
                    currentRow[bv.axad(18031)] = number;
                    currentRow.EndEdit();
                    if (FrmMain.pbDepartmentNo) {
                        generalPurpose.SaveLastNumberDep(FrmMain.pszDepartmentNo, bv.axad(85302), number);
                    }
                    else {
                        generalPurpose.SaveLastNumberLo(0, number);
                    }
                }
                return true;
            }
            return false;
        }
        private void lblSalesNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The number is checked only once (anup) while bIsAdding holds.
            if ((bIsAdding && (anup == false))) {
                CheckNumber();
            }
        }
        private void txtTotalAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key except Enter and Escape in a view mode switches the form to editing through
            // PrepareAddNew and marks it as changed.
            if ((((bIsAdding || bIsEditing) == false) 
                        && (e.KeyChar != ((System.Char)(13)) && e.KeyChar != ((System.Char)(27))))) {
                PrepareAddNew();
                anuv = true;
            }
        }
        private void aofj(object sender, KeyEventArgs e)
        {
            // Enter sends the key sequence held by bv.axad(64415). Every key, Enter included, sets
            // anuw.
            if ((e.KeyCode == Keys.Return)) {
                System.Windows.Forms.SendKeys.Send(bv.axad(64415));
            }
            anuw = true;
        }
        private void DatePicker_MouseDown(object sender, MouseEventArgs e)
        {
            anuw = true;
        }
        private void ComboBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return)) {
                // The same Enter handling as aofj, but any key here sets anux instead of anuw.
                System.Windows.Forms.SendKeys.Send(bv.axad(64415));
            }
            anux = true;
        }
        private void PrintMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only a change after a key press or mouse press on the control (anux) switches view
            // mode to editing. An index change with no such input leaves the mode unchanged.
            if (((((bIsAdding || bIsEditing) == false)) && anux)) {
                PrepareAddNew();
                anuv = true;
            }
        }
        private void PrintMode_MouseDown(object sender, MouseEventArgs e)
        {
            anux = true;
        }
        private void Date_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return)) {
                this.ProcessTabKey(true);
            }
            else {
                // In view mode the Up and Down arrows switch the form to editing, and any other
                // key except Enter only sets anuw.
                if (((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Up))) {
                    if ((bIsAdding || bIsEditing)){
                    }else {
                        PrepareAddNew();
                        anuv = true;
                    }
                }
            }
            anuw = true;
        }
        private void txtCaption6_Validated(object sender, System.EventArgs e)
        {
            if ((bIsAdding || bIsEditing)) {
                TextBox textBox;
                // The cast throws unless the sender is a TextBox, so this handler must only be
                // attached to TextBox controls.
                textBox = ((TextBox)(sender));
                decimal value;
                // Empty or non-numeric text is left as it is. Otherwise the text is reformatted
                // with the format string from bv.axad(18363).
                if (decimal.TryParse(textBox.Text, out value)) {
                    // For example, text "12.5" parses to 12.5 and is rewritten in that format.
                    // Text that does not parse is left exactly as typed.
                    textBox.Text = value.ToString(bv.axad(18363));
                }
            }
        }
        private void RemarksInHead6_Validated(object sender, System.EventArgs e)
        {
            if ((bIsAdding || bIsEditing)) {
                // The value is captured only after a key other than Enter was pressed (anuu is set
                // in RemarksInHead6_KeyPress), and only once per edit. Text that does not parse keeps the rate.
                if (anuu) {
                    anuu = false;
                    TextBox textBox;
                    textBox = ((TextBox)(sender));
                    double parsed;
                    if (Double.TryParse(textBox.Text, out parsed)) anvy = parsed;
                }
            }
        }
        private void RemarksInHead6_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((bIsAdding || bIsEditing) == false) 
                        && (e.KeyChar != ((System.Char)(13)) && e.KeyChar != ((System.Char)(27))))) {
                PrepareAddNew();
                anuv = true;
            }
            // Escape and every other non-Enter key set anuu, even though Escape does not switch to
            // editing above.
            if ((e.KeyChar != ((System.Char)(13)))) {
                anuu = true;
            }
        }
        private void txtCaption6_KeyPress(object sender, KeyPressEventArgs e)
        {
            // anva is set for every key, in view mode too, before the mode check.
            anva = true;
            if ((((bIsAdding || bIsEditing) == false) 
                        && (e.KeyChar != ((System.Char)(13)) && e.KeyChar != ((System.Char)(27))))) {
                PrepareAddNew();
                anuv = true;
            }
        }
        private void txtSalesNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((bIsAdding || bIsEditing) == false) 
                        && (e.KeyChar != ((System.Char)(13)) && e.KeyChar != ((System.Char)(27))))) {
                PrepareAddNew();
                anuv = true;
            }
        }
        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            // In view mode only Delete switches to editing. Delete pressed while already editing
            // falls into the arrow-key branch, which ignores it.
            if ((((bIsAdding || bIsEditing) == false) && (e.KeyCode == Keys.Delete))) {
                PrepareAddNew();
                anuv = true;
            }
            else {
                if (((e.KeyCode == Keys.Down) 
                                || (e.KeyCode == Keys.Return))) {
                    // Down and Enter move focus forward and Up moves it back, so the arrow keys
                    // step through fields instead of changing the text.
                    this.ProcessTabKey(true);
                }
                else {
                    if ((e.KeyCode == Keys.Up)) {
                        this.ProcessTabKey(false);
                    }
                }
            }
        }
        private void aofv(object sender, KeyEventArgs e)
        {
            // Only the Delete-key part of Text_KeyDown: other keys and keys pressed while editing
            // do nothing here.
            if ((((bIsAdding || bIsEditing) == false) && (e.KeyCode == Keys.Delete))) {
                PrepareAddNew();
                anuv = true;
            }
        }
        private void cboSalesNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((((bIsAdding || bIsEditing) == false) 
                        && (e.KeyChar != ((System.Char)(13)) && e.KeyChar != ((System.Char)(27))))) {
                PrepareAddNew();
                anuv = true;
            }
        }
        private void txtSalesNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Each branch returns, so only one of the mode switch, the focus move and the F5
            // lookup runs per key.
            if ((((bIsAdding || bIsEditing) == false) && (e.KeyCode == Keys.Delete))) {
                PrepareAddNew();
                anuv = true;
                return;
            }
            if (((e.KeyCode == Keys.Down) 
                            || (e.KeyCode == Keys.Return))) {
                this.ProcessTabKey(true);
                return;
            }
            if ((e.KeyCode == Keys.Up)) {
                this.ProcessTabKey(false);
                return;
            }
            // F5 opens the lookup (AssignNewNumber) only while anzy is shown.
            if ((e.KeyCode == Keys.F5 && anzy.Visible)) {
                AssignNewNumber();
            }
        }
        private void RemarksInHead5_Validated(object sender, System.EventArgs e)
        {
            if (((bIsAdding || bIsEditing) == false)) {
                return;
            }
            else {
                double value;
                // The value is read from anyh, not from the sender, and text that does not parse
                // gives 0.
                double.TryParse(anyh.Text, out value);
                // A value is pushed only when it differs from the last one applied. For example,
                // if anvt is 5 and 7 is entered, every row of anug gets 7 and the totals are
                // recalculated, but entering 7 again changes nothing.
                if ((value != anvt)) {
                    for (int index = 0; (index < anug.Count); index++) {
                        anug[index][bv.axad(17250)] = value;
                        anug[index].EndEdit();
                    }
                    CalculateTotal();
                }
                // anvt is updated even when no rows changed, so it always holds the last value
                // read during editing.
                anvt = value;
            }
        }
        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            CheckBox checkBox;
            checkBox = ((CheckBox)(sender));
            if ((e.KeyChar == ((System.Char)(13)))) {
                this.ProcessTabKey(true);
            }
            // Any key, Enter included, marks the check box as touched by the user through anuy.
            anuy = true;
        }
        private void CheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            anuy = true;
        }
        private void chkInclusiveTax_CheckedChanged(object sender, System.EventArgs e)
        {
            // anuv is set on every change, but the switch to editing and the recalculation happen
            // only after user input on a check box has set anuy.
            if (((((bIsAdding || bIsEditing) == false) && anuy))) {
                PrepareAddNew();
            }
            anuv = true;
            if (anuy) {
                CalculateTotal();
            }
        }
        private void chkInclude_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rule as chkInclusiveTax_CheckedChanged: only a change that follows check-box
            // input switches mode and recalculates.
            if (((((bIsAdding || bIsEditing) == false) && anuy))) {
                PrepareAddNew();
            }
            anuv = true;
            if (anuy) {
                CalculateTotal();
            }
        }
        private void CheckBox_Enter(object sender, System.EventArgs e)
        {
            CheckBox checkBox;
            checkBox = ((CheckBox)(sender));
            // The highlight set on entry is undone in CheckBox_Leave, which restores the color
            // held in anuf.
            checkBox.BackColor = System.Drawing.Color.AntiqueWhite;
        }
        private void CheckBox_Leave(object sender, System.EventArgs e)
        {
            CheckBox checkBox;
            checkBox = ((CheckBox)(sender));
            checkBox.BackColor = anuf;
        }
        private string FindItemDescription(string code)
        {
            // Clearing the row filter first lets Find search every row, not just the rows a
            // previous filter left visible. The filter stays cleared after the method returns.
            anxs.RowFilter = string.Empty;
            System.Int32 index;
            // Find matches on the view's sort key and returns -1 when no row matches.
            index = anxs.Find(code);
            string description = string.Empty;
            // anwa is reset before the lookup, so when no row matches it is empty and the method
            // returns an empty description, with no value left from an earlier call.
            anwa = string.Empty;
            if((index != -1)) {
                anwa = anxs[index][bv.axad(4542)].ToString().Trim();
                description = anxs[index][bv.axad(4525)].ToString().Trim();
            }
            return description;
        }
    }
}
