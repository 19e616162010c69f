/*
 * Manages the item lines of an invoice detail grid (gvDetail, bound to the atro rows). It picks an
 * item or a unit from popup grids, resolves typed or scanned item codes, and recomputes a line's
 * quantities, Total and LineDiscount when a quantity, price or discount cell is left. The handlers
 * coordinate through shared flags. Change events set atsd (item text changed) or atsc (numeric
 * value changed), and ItemEditor_Enter sets atsn. The Leave and Validated handlers act only when
 * their flag is set and atrz or atry is true, then clear it. When neither atrz nor atry is set,
 * several handlers call EditRecord and set atsq; row changes end with EndEdit and CalculateTotals
 * so the invoice totals follow each line.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace LorveNia
{
    public partial class FrmSalesInvoicePOS : MDIForm
    {
        /// <summary>
        /// Copies the focused item from the product popup into the current detail row and returns
        /// focus to the grid. It does nothing when atvq has no rows, so an empty source never
        /// reaches the popup read.
        /// </summary>
        private void SelectProductFromPopup()
        {
            int count = this.atvq.Count;
            int num = 0;
            if (count <= num)
            {
                return;
            }
            this.atsq = true;
            // Clearing atsd here stops ItemEditor_Validated and ItemEditor_Leave from running
            // ApplyEnteredItem again on a value the popup has already filled.
            this.atsd = false;
            // The value is read through atrq.dn at column atrq.dk. ToString throws if the focused
            // cell has no value.
            this.atto = atrq.dn.GetFocusedRowCellValue(atrq.dk).ToString();
            this.gvDetail.SetFocusedRowCellValue(this.auac, this.atto);
            // FillItemDetail fills the rest of the row from the chosen item id. It runs after the
            // cell is set so both hold the same id.
            this.FillItemDetail(this.atto);
            this.atrr.Close();
            this.gvDetail.Focus();
            // When pbIsPOSNextLine is off, focus moves to the next cell to edit. That is auak when
            // auag is the first visible column, otherwise auag.
            if (!FrmMain.pbIsPOSNextLine)
            {
                if (this.auag.VisibleIndex == 0)
                {
                    this.gvDetail.FocusedColumn = this.auak;
                }
                else
                {
                    this.gvDetail.FocusedColumn = this.auag;
                }
            }
            this.CalculateTotals();
            // The refresh in EditRecord runs only when neither edit mode flag is set; the editor
            // handlers below use the same guard.
            if (!this.atrz && !this.atry)
            {
                this.EditRecord();
            }
        }
        /// <summary>
        /// Uses Windows Forms key values: Enter (13) and F3 (114) select the focused product, while
        /// F4 (115) and F6 (117) close the popup without selecting. All other keys are left to the
        /// popup.
        /// </summary>
        private void ProductPopupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = (int)e.KeyValue;
            if (keyValue == 13)
            {
                this.SelectProductFromPopup();
                return;
            }
            switch (keyValue)
            {
                case 114:
                    this.SelectProductFromPopup();
                    return;
                case 115:
                    this.atrr.Close();
                    this.gvDetail.Focus();
                    break;
                case 117:
                    this.atrr.Close();
                    this.gvDetail.Focus();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Selects only when the click lands on a data row (row handle 0 or more). A click on a
        /// header or empty area instead calls RefreshAutoSize on atrx with a fixed layout name.
        /// </summary>
        private void ProductPopupGrid_Click(object sender, EventArgs e)
        {
            GridHitInfo gridHitInfo = this.atrq.dn.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
            if (gridHitInfo.RowHandle >= 0)
            {
                this.SelectProductFromPopup();
            }
            else
            {
                this.atrx.RefreshAutoSize(this, "cs_cn_InputInvoice_InputInvoiceDetail");
            }
            // atsm is cleared after either branch, so a later ApplyEnteredItem call needs a new
            // ItemEditor_Validated or ItemEditor_Leave to set it again.
            this.atsm = false;
        }

        private void UnitEditor_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            this.ShowUnitPopup();
        }
        /// <summary>
        /// Enter, Tab and the Up/Down arrows are let through so the user can still move around the
        /// grid. Any other key opens the unit popup instead of typing into the cell.
        /// </summary>
        private void UnitEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
            {
                this.ShowUnitPopup();
            }
        }
        /// <summary>
        /// Fills the unit popup's data source for the current atro row and shows the popup over the
        /// focused cell. A position of -1 means no current row, so nothing is shown.
        /// </summary>
        private void ShowUnitPopup()
        {
            int position = this.BindingContext[this.atro].Position;
            if (position == -1)
            {
                return;
            }
            // The unit list source depends on the item: unit sets for BOM items, a FIFO list from
            // LoadItemUnits, otherwise units for the row's unit of measure.
            if ((bool)this.atro[position]["IsBOM"])
            {
                string name = this.atro[position]["ItemID"].ToString();
                ArrayList dataSource = this.atur;
                FrmMain.SetDataGridComboUnitSetMany(name, dataSource);
                this.atrs.orv.DataSource = this.atur;
            }
            else if (this.atro[position]["InventoryPolicy"].ToString().Trim() == "FIFO")
            {
                this.LoadItemUnits();
                this.atrs.orv.DataSource = this.atuq;
            }
            else
            {
                // atus is cleared before SetComboBoxDataUN fills it, so units from an earlier row
                // do not carry over.
                this.atus.Clear();
                FrmMain.SetComboBoxDataUN(this.atro[position]["UnitOfMeasure"].ToString(), this.atus);
                this.atrs.orv.DataSource = this.atus;
            }
            // The popup is anchored to the rectangle of the focused cell in gcDetail, so it opens
            // directly over the unit cell being edited.
            Rectangle cellRect = FrmMain.GetCellRect(this.gvDetail, this.gvDetail.FocusedRowHandle, this.gvDetail.FocusedColumn);
            this.atrt.Show(this.gcDetail, cellRect);
        }
        /// <summary>
        /// Enter takes the focused unit. F4 only closes the popup and refocuses the grid. Any other
        /// key returns early and leaves focus where it is.
        /// </summary>
        private void UnitPopupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = (int)e.KeyValue;
            if (keyValue != 13)
            {
                if (keyValue != 115)
                    return;
                this.atrt.Close();
            }
            else
            {
                this.SelectUnitFromPopup();
                return;
            }
            this.gvDetail.Focus();
        }
        private void UnitPopupGrid_Click(object sender, EventArgs e)
        {
            this.SelectUnitFromPopup();
        }
        /// <summary>
        /// Writes the chosen value from atrs.ory, column atrs.orw, into the auaq cell of the
        /// focused detail row, then closes the popup. Focus returns to that same column.
        /// </summary>
        private void SelectUnitFromPopup()
        {
            object focusedRowCellValue = this.atrs.ory.GetFocusedRowCellValue(this.atrs.orw);
            this.gvDetail.SetFocusedRowCellValue(this.auaq, focusedRowCellValue);
            this.atrt.Close();
            bool flag = this.gvDetail.Focus();
            this.gvDetail.FocusedColumn = this.auaq;
            // Unlike the product popup, atsq is set only when EditRecord runs here, so choosing a
            // unit while already in an edit mode leaves atsq unchanged.
            if (!this.atrz && !this.atry)
            {
                this.EditRecord();
                this.atsq = true;
            }
        }

        /// <summary>
        /// Turns the detail grid and the listed header controls on or off together with one flag.
        /// </summary>
        private void SetInputEnabled(bool enabled)
        {
            this.gcDetail.Enabled = enabled;
            this.atvl.Enabled = enabled;
            this.atwc.Enabled = enabled;
            this.atwm.Enabled = enabled;
            this.atwn.Enabled = enabled;
            this.atwl.Enabled = enabled;
            this.atwk.Enabled = enabled;
            this.atwj.Enabled = enabled;
            this.atwu.Enabled = enabled;
            this.atww.Enabled = enabled;
            this.atyb.Enabled = enabled;
            this.atwz.Enabled = enabled;
            this.atyk.Enabled = enabled;
            this.atyl.Enabled = enabled;
            this.atzc.Enabled = enabled;
            this.cboInvoiceNo.Enabled = enabled;
            this.comboBox12.Enabled = enabled;
        }
        /// <summary>
        /// Colours the auag cell of the focused row by the ItemType of row atsz: IV light blue, SV
        /// light gray, BM light green. Other types and other cells keep their normal look.
        /// </summary>
        private void DetailGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView gridView = sender as GridView;
            string str = "";
            // An exception here (for example, atsz is -1 or out of range) leaves the type empty,
            // so no colour is applied instead of the paint failing.
            try
            {
                str = this.atro[this.atsz]["ItemType"].ToString();
            }
            catch
            {
            }
            int rowHandle = e.RowHandle;
            int focusedRowHandle = gridView.FocusedRowHandle;
            if (rowHandle == focusedRowHandle && e.Column.Name == this.auag.Name)
            {
                if (str == "IV")
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
                else if (str == "SV")
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
                else if (str == "BM")
                {
                    e.Appearance.BackColor = Color.LightGreen;
                }
            }
        }
        private void DetailCell_ValueChanged(object sender, EventArgs e)
        {
            if (!this.atrz)
            {
                if (!this.atry)
                {
                    this.EditRecord();
                    this.atsq = true;
                }
            }
        }
        /// <summary>
        /// Besides the edit-mode guard, this always sets atsc. Every numeric Leave handler except
        /// the discount one returns without changes when atsc is false, so this event enables the
        /// recalculation on leaving the cell.
        /// </summary>
        private void NumericEditor_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.atrz)
            {
                if (!this.atry)
                {
                    this.EditRecord();
                    this.atsq = true;
                }
            }
            this.atsc = true;
        }
        /// <summary>
        /// Runs ApplyEnteredItem only in an edit mode (atrz or atry), only after the item text
        /// changed (atsd) and only once the editor was entered (atsn). atsm is set first because
        /// ApplyEnteredItem needs it.
        /// </summary>
        private void ItemEditor_Validated(object sender, EventArgs e)
        {
            if (this.atrz)
            {
                if (this.atsd)
                {
                    this.atsm = true;
                    if (this.atsn)
                    {
                        this.ApplyEnteredItem();
                        this.CalculateTotals();
                    }
                }
            }
            else if (this.atry)
            {
                if (this.atsd)
                {
                    this.atsm = true;
                    if (this.atsn)
                    {
                        this.ApplyEnteredItem();
                        this.CalculateTotals();
                    }
                }
            }
            // atsd is cleared in every case, so validating again without a new edit does not look
            // up the item a second time.
            this.atsd = false;
        }
        /// <summary>
        /// F4 (115) opens the online inventory lookup. It is skipped for rows whose ItemType is SV
        /// or BM, and the lookup's exceptions are swallowed.
        /// </summary>
        private void ItemEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // auav is cleared on every key press, so ItemEditor_Leave closes and commits the
            // editor unless the button was used after the last key.
            this.auav = false;
            if (e.KeyValue == 115)
            {
                bool flag = true;
                if (this.atsz != -1)
                {
                    try
                    {
                        // The non-short-circuit | evaluates both sides. If reading the row throws,
                        // the catch below leaves flag true and the lookup still runs.
                        if (this.atro[atsz].Row["ItemType"].ToString().Trim() == "SV" | this.atro[atsz].Row["ItemType"].ToString().Trim() == "BM")
                        {
                            flag = false;
                        }
                    }
                    catch
                    {
                    }
                }
                if (flag)
                {
                    try
                    {
                        this.LoadOnlineInventory();
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Marks that the item text was typed or changed, which ItemEditor_Validated and
        /// ItemEditor_Leave need before they resolve the code.
        /// </summary>
        private void ItemEditor_EditValueChanged(object sender, EventArgs e)
        {
            this.atsd = true;
            this.auav = false;
        }
        private void ItemEditor_Enter(object sender, EventArgs e)
        {
            if (!this.atrz && !this.atry)
            {
                this.EditRecord();
                this.atsq = true;
            }
            this.atsn = true;
        }
        /// <summary>
        /// Resolves the ItemID typed or scanned into row atsz and fills the line from it. SV and BM
        /// rows are skipped, and the row is used only when atsm is set and atsz is not -1. An early
        /// return (failed read, bad date or empty code) leaves atsm as it was.
        /// </summary>
        private void ApplyEnteredItem()
        {
            string text = "";
            bool flag = true;
            bool flag2 = false;
            try
            {
                text = this.atro[this.atsz]["ItemID"].ToString().Trim();
            }
            catch
            {
                return;
            }
            if (!(this.atro[this.atsz]["ItemType"].ToString().Trim() == "SV" | this.atro[atsz]["ItemType"].ToString().Trim() == "BM"))
            {
                if (this.atsm && this.atsz != -1)
                {
                    this.atsd = false;
                    string text2 = text;
                    // Codes longer than 25 characters are split by position. Example: a
                    // 30-character code gives an item reference from characters 2 to 15, a
                    // UtilityItemRef from characters 18 to 21 (length 30 − 26 = 4) and an expiry
                    // from the last 6 characters. Characters 22 and 23 are not used.
                    if (text2.Length > 25)
                    {
                        string utilityItemRef = "";
                        string text3 = "";
                        text = text2.Substring(2, 14);
                        text3 = text2.Substring(text2.Length - 6, 6);
                        // Length minus 26 covers the 18-char prefix plus the 8 trailing chars, so
                        // only codes of more than 25 characters are read this way.
                        utilityItemRef = text2.Substring(18, text2.Length - 26);
                        DateTime expirationDate;
                        if (!DateTime.TryParseExact(text3, "yyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out expirationDate))
                        {
                            MessageBox.Show(FrmMain.GetWord("ItemISNotFound") + " " + text2 + " CodeIN", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // atzy's filter is cleared and its sort set to ItemRef2 because
                        // DataView.Find searches the sort key. The old sort is restored
                        // afterwards. When nothing matches, the 14-character reference itself
                        // becomes the ItemID.
                        this.atzy.RowFilter = "";
                        string sort = this.atzy.Sort;
                        this.atzy.Sort = "ItemRef2";
                        int num = this.atzy.Find(text);
                        if (num != -1)
                        {
                            text = this.atzy[num]["ItemID"].ToString();
                        }
                        this.atzy.Sort = sort;
                        this.atro[this.atsz]["ItemID"] = text;
                        this.atro[this.atsz]["UtilityItemRef"] = utilityItemRef;
                        // The expiry is parsed above with the invariant culture, so the two-digit
                        // year is read in the Gregorian calendar; a code whose last 6 characters
                        // are not a yyMMdd date stops there, before the row is changed.
                        this.atro[this.atsz]["ExpirationDate"] = expirationDate;
                        this.atro[this.atsz].EndEdit();
                        text2 = text;
                        // Only scanned long codes can trigger moving to a new line, and only when
                        // pbIsPOSNextLine is on.
                        bool pisCanFindItemAndSetOpenedRowEmptyItemWithBarcodeScan = FrmMain.pbIsPOSNextLine; if (pisCanFindItemAndSetOpenedRowEmptyItemWithBarcodeScan)
                        {
                            flag2 = true;
                        }
                    }
                    ItemSetDetail itemIDManyUnits = new ItemSetDetail();
                    if (string.IsNullOrEmpty(text2))
                    {
                        return;
                    }
                    // A code counts as found when aucx returns a non-empty string. Otherwise it is
                    // tried as input to GetItemID and then GetItemIDManyUnits, and text2 is
                    // replaced by whichever returns an id. flag stays true and the not-found
                    // message is shown when none of them leads to a non-empty aucx result.
                    if (string.IsNullOrEmpty(this.aucx(text2)))
                    {
                        text = FrmMain.GetItemID(text2);
                        if (!string.IsNullOrEmpty(text))
                        {
                            text2 = text;
                            if (!string.IsNullOrEmpty(this.aucx(text2)))
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            itemIDManyUnits = FrmMain.GetItemIDManyUnits(text2);
                            if (!string.IsNullOrEmpty(itemIDManyUnits.ItemID))
                            {
                                text2 = itemIDManyUnits.ItemID;
                                if (!string.IsNullOrEmpty(this.aucx(text2)))
                                {
                                    flag = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                    if (flag)
                    {
                        MessageBox.Show(FrmMain.GetWord("ItemISNotFound") + " " + text2 + " CodeIN", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        this.FillItemDetail(text2);
                        if (!string.IsNullOrEmpty(itemIDManyUnits.ItemID))
                        {
                            // Written after FillItemDetail so the multi-unit unit and sales price replace
                            // whatever FillItemDetail put on the row; UnitCost is set to the sales price as
                            // well.
                            this.atro[this.atsz]["UnitOfMeasure"] = itemIDManyUnits.UnitOfMeasure;
                            this.atro[this.atsz]["UnitCost"] = itemIDManyUnits.SalesPrice;
                            this.atro[this.atsz]["UnitPrice"] = itemIDManyUnits.SalesPrice;
                            this.atro[this.atsz].EndEdit();
                        }
                    }
                    // For a long code with pbIsPOSNextLine on, the current row is committed, a new
                    // row is added through the binding manager, and focus moves one row down to
                    // the auac column so the next code can be entered.
                    if (flag2)
                    {
                        this.gvDetail.UpdateCurrentRow();
                        this.BindingContext[this.atro].AddNew();
                        this.BindingContext[this.atro].EndCurrentEdit();
                        this.gcDetail.RefreshDataSource();
                        this.gvDetail.FocusedColumn = this.auac;
                        this.gvDetail.FocusedRowHandle++;
                        this.gcDetail.Focus();
                    }
                    this.gvDetail.Focus();
                    this.atsm = false;
                }
            }
        }
        /// <summary>
        /// Opens the online inventory lookup unless the row's ItemType is SV or BM. auav is set
        /// afterwards so ItemEditor_Leave reads the value from the grid's editor instead of closing
        /// it.
        /// </summary>
        private void ItemEditor_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            bool flag = true;
            if (this.atsz != -1)
            {
                try
                {
                    if (this.atro[atsz].Row["ItemType"].ToString().Trim() == "SV" | this.atro[atsz].Row["ItemType"].ToString().Trim() == "BM")
                    {
                        flag = false;
                    }
                }
                catch
                {
                }
            }
            if (flag)
            {
                this.LoadOnlineInventory();
            }
            this.auav = true;
        }
        /// <summary>
        /// Decides whether to remove the line or resolve its item code when the item editor loses
        /// focus. str starts as a fixed literal, which stays in place if the value cannot be read.
        /// </summary>
        private void ItemEditor_Leave(object sender, EventArgs e)
        {
            string str = "(ใหม่)";
            if (this.auav)
            {
                try
                {
                    // With auav set, the editor is left open and its current value is read, so a
                    // null value throws and keeps the literal.
                    str = ((object)this.gvDetail.EditingValue).ToString();
                }
                catch
                {
                }
            }
            else
            {
                // Otherwise the editor is closed and the row committed before the ButtonEdit value
                // is read, so the row holds the same value as the editor.
                this.gvDetail.CloseEditor();
                this.gvDetail.UpdateCurrentRow();
                try
                {
                    DevExpress.XtraEditors.ButtonEdit be1 = (DevExpress.XtraEditors.ButtonEdit)sender;
                    str = ((object)be1.EditValue).ToString();
                }
                catch
                {
                }
            }
            // The row is removed when both the editor text and the stored ItemID are empty, or
            // when auav is set and str still equals the starting literal. Removal needs at least
            // one row, and the auac cell of the newly focused row is then selected.
            if ((string.IsNullOrEmpty(str) && string.IsNullOrEmpty(this.atro[this.atsz]["ItemID"].ToString())) | (this.auav && str == "(ใหม่)"))
            {
                if (this.atro.Count > 0)
                {
                    this.BindingContext[this.atro].RemoveAt(this.atsz);
                    this.gvDetail.SelectCell(this.gvDetail.FocusedRowHandle, this.auac);
                }
            }
            else
            {
                // Same conditions as ItemEditor_Validated, plus a non-empty editor text.
                // ApplyEnteredItem is not called for an empty value.
                if (atrz || atry)
                {
                    if (atsd)
                    {
                        atsm = true;
                        if (atsn)
                        {
                            if (!String.IsNullOrEmpty(str))
                            {
                                ApplyEnteredItem();
                            }
                        }
                    }
                }
                this.atsd = false;
            }
            this.auav = false;
        }
        /// <summary>
        /// Recomputes the line after its quantity is edited, using the typed value or, when that is
        /// empty, the auag display text. It does nothing unless in an edit mode with atsc set.
        /// </summary>
        private void QtyEditor_Leave(object sender, EventArgs e)
        {
            if (this.atrz || this.atry)
            {
                if (this.atsc)
                {
                    double num = 0.0;
                    double num2 = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    double num5 = 0.0;
                    double num7 = 0.0;
                    string str = "";
                    try
                    {
                        str = this.gvDetail.EditingValue.ToString();
                    }
                    catch
                    {
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = this.gvDetail.GetFocusedRowCellDisplayText(this.auag).ToString();
                    }
                    int num6 = this.atsz;
                    bool result = true;
                    try
                    {
                        // TryParse's result is not kept, so unparsable text leaves num at 0 and
                        // takes the branch that zeroes InvoicedQty and Total.
                        double.TryParse(str, out num);
                    }
                    catch
                    {
                        result = false;
                    }
                    try
                    {
                        num3 = (double)this.atro[num6].Row["UnitPrice"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The OutstandingQty read here is the value before the update below. The
                        // SV conversion further down runs only when this old value was 0.
                        num2 = (double)this.atro[num6].Row["OutstandingQty"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        num5 = (double)this.atro[num6].Row["LineDiscount"];
                    }
                    catch
                    {
                    }
                    if (result && num != 0.0)
                    {
                        if (num6 != -1)
                        {
                            // A non-zero quantity sets both InvoicedQty and OutstandingQty to it.
                            // Total is recomputed only when the row has a non-zero UnitPrice.
                            this.atro[num6].Row["InvoicedQty"] = num;
                            this.atro[num6].Row["OutstandingQty"] = num;
                            if (num3 != 0.0)
                            {
                                // Gross = qty × UnitPrice rounded to piDecimal, e.g. 3 × 12.50 =
                                // 37.50.
                                num4 = Convert.ToDouble(Math.Round(Convert.ToDecimal(num * num3), FrmMain.piDecimal, FrmMain.pMRound));
                                // With pbIsVolDisPOS, LineDiscount is a whole-line amount, 0 when
                                // atzw is checked or else returned by aufs for the item, the
                                // DisCAlType of the current atvq row and the quantity. Example:
                                // gross 37.50 with aufs returning 2.00 gives Total 35.50 and
                                // LineDiscount 2.00.
                                if (FrmMain.pbIsVolDisPOS)
                                {
                                    bool isChecked = this.atzw.Checked; if (isChecked)
                                    {
                                        num5 = 0.0;
                                    }
                                    else
                                    {
                                        num5 = this.aufs(atro[atsz].Row["ItemID"].ToString(), atvq[this.BindingContext[this.atvq].Position]["DisCAlType"].ToString(), num);
                                    }
                                    this.atro[atsz].Row["Total"] = num4 - num5;
                                    this.atro[atsz].Row["LineDiscount"] = num5;
                                }
                                else
                                {
                                    bool isChecked2 = this.atzw.Checked; if (!isChecked2)
                                    {
                                        // Otherwise LineDiscount is per unit, unless atzw is
                                        // checked: Total = qty × (price − discount), e.g.
                                        // 3 × (12.50 − 0.50) = 36.00.
                                        this.atro[atsz].Row["Total"] = Math.Round(num * (num3 - num5), FrmMain.piDecimal, FrmMain.pMRound);
                                    }
                                    else
                                    {
                                        this.atro[atsz].Row["Total"] = num4;
                                    }
                                }
                            }
                            // For an SV line with no earlier OutstandingQty, OutstandingQty is
                            // converted with atvp's InventoryFactor. Example: qty 2 and factor 12
                            // give 24 when the unit matches atvp's UnitOfMeasure, and 2 ÷ 12 =
                            // 0.16667 otherwise. A missing row or a zero factor leaves it equal to
                            // the quantity.
                            bool flag = this.atro[this.atsz].Row["ItemType"].ToString().Trim() == "SV" && num2 == 0.0; if (flag)
                            {
                                int index = this.atvp.Find(this.atro[this.atsz].Row["ItemID"].ToString());
                                bool flag2 = index != -1; if (flag2)
                                {
                                    try
                                    {
                                        num7 = (double)this.atvp[index]["InventoryFactor"];
                                    }
                                    catch
                                    {
                                    }
                                    bool flag3 = num7 != 0.0; if (flag3)
                                    {
                                        bool flag4 = this.atro[this.atsz]["UnitOfMeasure"].ToString().Trim() == this.atvp[index]["UnitOfMeasure"].ToString().Trim(); if (flag4)
                                        {
                                            this.atro[this.atsz].Row["OutstandingQty"] = Math.Round(num * num7, 5);
                                        }
                                        else
                                        {
                                            this.atro[this.atsz].Row["OutstandingQty"] = Math.Round(num / num7, 5);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        this.atro[num6].Row["InvoicedQty"] = 0;
                        this.atro[num6].Row["Total"] = 0;
                    }
                    // The row is committed and totals recalculated only when auag is not the first
                    // visible column. Otherwise the changes stay pending until a later EndEdit.
                    if (this.auag.VisibleIndex != 0)
                    {
                        this.atro[num6].EndEdit();
                        this.CalculateTotals();
                    }
                    this.atsc = false;
                }
            }
        }
        /// <summary>
        /// Handles an edit to the outstanding quantity, using the auai display text when no editing
        /// value is available. Changes are made only when the parsed value is non-zero, InvoicedQty
        /// is still 0 and atsz is valid, so a line that already has an invoiced quantity is left
        /// alone.
        /// </summary>
        private void OutstandingQtyEditor_Leave(object sender, EventArgs e)
        {
            if (this.atrz || this.atry)
            {
                if (this.atsc)
                {
                    double num = 0.0;
                    double num2 = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    double num5 = 0.0;
                    double num6 = 0.0;
                    string str = "";
                    try
                    {
                        str = this.gvDetail.EditingValue.ToString();
                    }
                    catch
                    {
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = this.gvDetail.GetFocusedRowCellDisplayText(this.auai).ToString();
                    }
                    int num7 = this.atsz;
                    bool result = true;
                    try
                    {
                        double.TryParse(str, out num2);
                    }
                    catch
                    {
                        result = false;
                    }
                    try
                    {
                        num = (double)this.atro[num7].Row["InvoicedQty"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        num4 = (double)this.atro[num7].Row["UnitPrice"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        num6 = (double)this.atro[num7].Row["LineDiscount"];
                    }
                    catch
                    {
                    }
                    bool flag = result && num2 != 0.0 && num == 0.0 && num7 != -1; if (flag)
                    {
                        // For SV items found in atvp, InvoicedQty is derived by reversing the
                        // quantity conversion. Example: 24 with factor 12 gives 2 when the units
                        // match, 24 × 12 = 288 when they differ. A zero factor leaves InvoicedQty
                        // at 0.
                        bool flag2 = this.atro[num7].Row["ItemType"].ToString().Trim() == "SV"; if (flag2)
                        {
                            int index = this.atvp.Find(this.atro[num7].Row["ItemID"].ToString());
                            bool flag3 = index != -1; if (flag3)
                            {
                                try
                                {
                                    num3 = (double)this.atvp[index]["InventoryFactor"];
                                }
                                catch
                                {
                                }
                                bool flag4 = num3 != 0.0; if (flag4)
                                {
                                    bool flag5 = this.atro[num7]["UnitOfMeasure"].ToString().Trim() == this.atvp[index]["UnitOfMeasure"].ToString().Trim(); if (flag5)
                                    {
                                        num = Math.Round(num2 / num3, 5);
                                    }
                                    else
                                    {
                                        num = Math.Round(num2 * num3, 5);
                                    }
                                }
                                this.atro[num7].Row["InvoicedQty"] = num;
                                this.atro[num7].Row["OutstandingQty"] = num;
                                bool flag6 = num4 != 0.0; if (flag6)
                                {
                                    // The Total and LineDiscount rules are the same as in
                                    // QtyEditor_Leave, applied to the derived quantity.
                                    num5 = Convert.ToDouble(Math.Round(Convert.ToDecimal(num * num4), FrmMain.piDecimal, FrmMain.pMRound));
                                    bool pbIsVolDisPOS = FrmMain.pbIsVolDisPOS; if (pbIsVolDisPOS)
                                    {
                                        bool isChecked = this.atzw.Checked; if (isChecked)
                                        {
                                            num6 = 0.0;
                                        }
                                        else
                                        {
                                            num6 = this.aufs(atro[atsz].Row["ItemID"].ToString(), atvq[this.BindingContext[this.atvq].Position]["DisCAlType"].ToString(), num);
                                        }
                                        this.atro[atsz].Row["Total"] = num5 - num6;
                                        this.atro[atsz].Row["LineDiscount"] = num6;
                                    }
                                    else
                                    {
                                        bool isChecked2 = this.atzw.Checked; if (!isChecked2)
                                        {
                                            this.atro[atsz].Row["Total"] = Math.Round(num * (num4 - num6), FrmMain.piDecimal, FrmMain.pMRound);
                                        }
                                        else
                                        {
                                            this.atro[atsz].Row["Total"] = num5;
                                        }
                                    }
                                }
                            }
                        }
                        // OutstandingQty ends as the entered value in every case that passes the
                        // check, overwriting the derived quantity written just above. Non-SV lines
                        // only get this value.
                        this.atro[num7].Row["OutstandingQty"] = num2;
                        this.atro[num7].EndEdit();
                        this.CalculateTotals();
                    }
                    this.atsc = false;
                }
            }
        }
        /// <summary>
        /// Applies an edited unit price to the binding manager's current row rather than row atsz,
        /// using the auak display text when no editing value is available.
        /// </summary>
        private void UnitPriceEditor_Leave(object sender, EventArgs e)
        {
            if (this.atrz || this.atry)
            {
                if (this.atsc)
                {
                    double num2 = 0.0;
                    double num3 = 0.0;
                    double num4 = 0.0;
                    double num5 = 0.0;
                    string str = "";
                    try
                    {
                        str = this.gvDetail.EditingValue.ToString();
                    }
                    catch
                    {
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = this.gvDetail.GetFocusedRowCellDisplayText(this.auak).ToString();
                    }
                    int position = this.BindingContext[this.atro].Position;
                    bool result = true;
                    try
                    {
                        double.TryParse(str, out num5);
                    }
                    catch
                    {
                        result = false;
                    }
                    try
                    {
                        num2 = (double)this.atro[position].Row["InvoicedQty"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        num4 = (double)this.atro[position].Row["UnitPrice"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        num3 = (double)this.atro[position].Row["LineDiscount"];
                    }
                    catch
                    {
                    }
                    // The price cannot drop below the stored UnitPrice. Example: stored 12.50 and
                    // typed 10 shows Invalid_UnitPrice and keeps 12.50. Because unparsable text
                    // reads as 0, a blank or bad entry is also replaced by a stored price above 0.
                    bool flag = num4 > 0.0 && num4 > num5; if (flag)
                    {
                        this.atrx.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_UnitPrice);
                        num5 = num4;
                    }
                    if (result && num5 != 0.0)
                    {
                        bool flag2 = position == -1; if (!flag2)
                        {
                            this.atro[position].Row["UnitPrice"] = num5;
                            bool flag3 = num2 == 0.0; if (!flag3)
                            {
                                bool pbIsVolDisPOS = FrmMain.pbIsVolDisPOS;
                                // With pbIsVolDisPOS, Total = qty × price rounded to piDecimal
                                // with Math.Round's default midpoint rule, minus the whole-line
                                // LineDiscount. Otherwise LineDiscount is taken per unit. Example:
                                // 3 × 12.50 − 2.00 = 35.50 versus 3 × (12.50 − 0.50) = 36.00.
                                if (pbIsVolDisPOS)
                                {
                                    this.atro[position].Row["Total"] = Math.Round(num2 * num5, FrmMain.piDecimal) - num3;
                                }
                                else
                                {
                                    this.atro[position].Row["Total"] = Math.Round(num2 * (num5 - num3), FrmMain.piDecimal, FrmMain.pMRound);
                                }
                            }
                        }
                    }
                    else
                    {
                        // A zero price, reachable only when no stored price replaced it, sets
                        // Total to 0.
                        this.atro[position].Row["Total"] = 0;
                    }
                    this.atro[position].EndEdit();
                    this.CalculateTotals();
                    this.atsc = false;
                }
            }
        }
        /// <summary>
        /// Unlike the other Leave handlers, this one checks neither the edit-mode flags nor atsc,
        /// so leaving the discount cell always applies the discount. It reads the editing value or
        /// falls back to the auao display text.
        /// </summary>
        private void DiscountEditor_Leave(object sender, EventArgs e)
        {
            string str = "";
            try
            {
                str = this.gvDetail.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(str))
            {
                str = this.gvDetail.GetFocusedRowCellDisplayText(this.auao).ToString();
            }
            this.ApplyLineDiscount(str);
        }
        /// <summary>
        /// Stores a line discount on the current binding row and recomputes Total from InvoicedQty
        /// and UnitPrice. Here TryParse's result is checked, so unparsable text changes no values,
        /// though the row is still committed and totals recalculated.
        /// </summary>
        private void ApplyLineDiscount(string discountText)
        {
            double num = 0.0;
            double num2 = 0.0;
            double result = 0.0;
            int position = this.BindingContext[this.atro].Position;
            bool result2 = true;
            try
            {
                result2 = double.TryParse(discountText, out result);
            }
            catch
            {
                result2 = false;
            }
            try
            {
                num = (double)this.atro[position].Row["InvoicedQty"];
            }
            catch
            {
            }
            try
            {
                num2 = (double)this.atro[position].Row["UnitPrice"];
            }
            catch
            {
            }
            // A checked atzw forces the discount to 0 whatever was typed, matching the quantity
            // handlers.
            bool isChecked = this.atzw.Checked; if (isChecked)
            {
                result = 0.0;
            }
            if (result2 && position != -1)
            {
                this.atro[position].Row["LineDiscount"] = result;
                // With a zero quantity only LineDiscount is stored. Otherwise Total follows the
                // same whole-line or per-unit rule as UnitPriceEditor_Leave. Example: with
                // pbIsVolDisPOS, qty 3, price 12.50 and discount 2.00 give 35.50.
                bool flag = num != 0.0; if (flag)
                {
                    bool pbIsVolDisPOS = FrmMain.pbIsVolDisPOS;
                    if (pbIsVolDisPOS)
                    {
                        this.atro[position].Row["Total"] = Math.Round(num * num2, FrmMain.piDecimal) - result;
                    }
                    else
                    {
                        this.atro[position].Row["Total"] = Math.Round(num * (num2 - result), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                }
            }
            // The final EndEdit uses the binding position even when it is -1, and atsc is cleared
            // so a following quantity or price Leave does not recalculate without a new change.
            this.atro[position].EndEdit();
            this.CalculateTotals();
            this.atsc = false;
        }
    }
}
