/*
 * Event handlers for a document entry form with header fields (number, date, delivery date,
 * document discount) and a detail grid of item and service rows bound to anug. Header handlers
 * assign a new document number, derive the delivery date from the document date plus a per-row
 * DeliveryDate offset, and spread a typed discount percentage or amount over the rows before
 * CalculateTotal recomputes totals. Grid handlers resolve typed codes or fixed-layout barcodes
 * through SearchItem and PopulateDetailGrid, open a per-row unit popup, and recompute quantity,
 * unit cost and extended amount when those cells are validated. Boolean fields pass state between
 * handlers: anvc and anvd make the item lookup's popup, close-up and validation events apply one
 * entry once, and anuo, set by Discount_Validated, lets the next quantity or price validation run
 * once.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using System.Collections;
using System.Drawing;

namespace LorveNia
{
    public partial class FrmPeriodBFSales : MDIForm
    {
        /// <summary>
        /// get new number
        /// </summary>
        private void AssignNewNumber()
        {
            // no rows
            if (anxt.Count <= 0) return;

            // reset detail, except edit mode
            if ((bIsAdding || bIsEditing) == false)
            {
                // Outside add or edit mode the form is first switched into a new entry, so the
                // number below lands on a fresh document rather than over a displayed one.
                PrepareAddNew();
            }

            // anuv is raised here and by every other handler that calls PrepareAddNew on the
            // user's behalf.
            anuv = true;

            // get number
            string sqlCmd = "";

            // The number comes from the department-aware generator with FrmMain.pszDepartmentNo
            // when departments are enabled, otherwise from the plain generator; both are asked for
            // the "SI" series.
            if (FrmMain.pbDepartmentNo) sqlCmd = generalPurpose.GetNewNumberDep(FrmMain.pszDepartmentNo, "SI");
            else sqlCmd = generalPurpose.GetNewNumber("SI");

            // Despite its name, sqlCmd holds the generated number itself, which is shown directly
            // in anxq.
            anxq.Text = sqlCmd;
            anxq.Refresh();
            anxq.Focus();

            // Assigning a different date first makes the second assignment a real change even when
            // anzm already holds FrmMain.pdDate, so value-change handling on the picker still sees
            // a new value.
            anzm.Value = FrmMain.pdDate.AddDays(-1);
            anzm.Value = FrmMain.pdDate;
        }

        /// <summary>
        /// message for error
        /// </summary>
        /// <param name="e">message</param>
        private void ShowError(string e)
        {
            // anur is cleared before anything else so the flag is already off when the message box
            // blocks.
            this.anur = false;

            // Any exception from Rollback is swallowed, so this works whether or not
            // FrmMain.pTransaction still has an open transaction; the message is shown in every
            // case.
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            // The message text is shown as given, under the application title, with an exclamation
            // icon.
            MessageBox.Show(e, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// validate date
        /// </summary>
        private void Date_Validated(object sender, EventArgs e)
        {
            // pre-stock
            if ((bIsAdding || bIsEditing) == false && anuw)
            {
                // A validated date on a form that is neither adding nor editing starts a new entry
                // only while anuw is set.
                PrepareAddNew();

                anuv = true;
            }

            if (bIsAdding || bIsEditing)
            {
                // The offset is read from the row of anxt that the binding context currently
                // points at; -1 means that list has no current row.
                int cur = this.BindingContext[anxt].Position;

                // A missing, null or non-integer DeliveryDate leaves the offset at 0, so the
                // delivery date then equals the document date.
                int delDate = 0;

                if (cur != -1)
                {
                    try
                    {
                        // Example: document date on day 10 with DeliveryDate 3 gives a delivery
                        // date on day 13 through the AddDays below.
                        delDate = (int)anxt[cur]["DeliveryDate"];
                    }
                    catch
                    {
                    }
                }

                // delivery date
                aoab.Value = anzm.Value.AddDays(delDate);
            }
        }

        /// <summary>
        /// validate tab
        /// </summary>
        private void ResizeControls(object sender, EventArgs e)
        {
            // While aodw is set (the form was left maximized by the Move handler) resizing is
            // skipped, unless anvb forces it.
            if (aodw && !anvb) return;

            // hide tab
            this.tabControl.Visible = false;

            // entry menu font
            if (FrmMain.pbFontChange) generalPurpose.ControlsSizeGet(this, anvh, anvg);

            // change tab height to match combobox
            aode.Height = anxk.Height;

            // after changing resize, drop number or serial no lose
            anxk.Select(0, 0);
            // Reapplying sizes can leave the text of anxk and anzt selected; Select(0, 0) puts the
            // caret at the start with nothing selected.
            anzt.Select(0, 0);
        }

        /// <summary>
        /// show tab
        /// </summary>
        private void aogz(object sender, EventArgs e)
        {
            // show tab
            this.tabControl.Visible = true;
        }

        /// <summary>
        /// on activated
        /// </summary>
        private void FrmPeriodBFSales_Shown(object sender, EventArgs e)
        {
            // Sizes are applied while the tab control is hidden, then it is shown once and focus
            // moves to anxk for the first entry.
            ResizeControls(sender, e);

            // show tab
            this.tabControl.Visible = true;

            this.anxk.Select();
        }

        /// <summary>
        /// check form size
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Standard Win32 values: the system command message and the restore and maximize
            // command codes.
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_RESTORE = 0xF120;
            const int SC_MAXIMIZE = 0xF030;

            // Only restore and maximize commands update FrmMain.pbIsMaximized; it ends true for
            // maximize and false for restore, and every message is still passed on to the base
            // form.
            if (m.Msg == WM_SYSCOMMAND)
            {
                // system size change
                if (((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                {
                    // The low four bits of WParam are used by the system, so the command is
                    // compared after masking with 0xFFF0.
                    FrmMain.pbIsMaximized = false;

                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE) FrmMain.pbIsMaximized = true;
                }
            }

            // Calling the base keeps normal window behaviour for all messages, including the ones
            // inspected above.
            base.WndProc(ref m);
        }

        /// <summary>
        /// reset tab
        /// </summary>
        private void FrmPeriodBFSales_Move(object sender, EventArgs e)
        {
            // skip system size change
            if (FrmMain.pbIsMaximized && aodw) return;

            // disable resizing
            aodw = false;

            // check maximize
            bool bMaximized = false;

            // The maximized state is captured on the UI thread before the worker starts, and the
            // worker only copies it into aodw.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                bMaximized = true;
            }

            // resize
            System.Threading.ThreadStart ts = new System.Threading.ThreadStart(delegate()
            {
                // The lambda captures bMaximized, so each Move event hands its own snapshot to the
                // worker thread.
                this.ShowTabAfterDelay(bMaximized);
            });

            // A new thread per Move keeps the UI thread free during the delay; several quick moves
            // start several threads, and each later shows the tab.
            new System.Threading.Thread(ts).Start();
        }

        /// <summary>
        /// show tab after a short delay
        /// </summary>
        private void ShowTabAfterDelay(bool isShow)
        {
            // Delay in milliseconds before the tab control is shown again.
            int t = 200;

            // This sleep runs on the worker thread, not on the UI thread.
            System.Threading.Thread.Sleep(t);

            // aodw is written from the worker thread; from now on ResizeControls skips resizing
            // when the form was maximized at the time of the move.
            aodw = isShow;

            // Controls may only be touched on the UI thread, so Invoke marshals the call;
            // exceptions from Invoke are swallowed, so nothing is shown and no error surfaces when
            // the call cannot be made.
            try
            {
                this.tabControl.Invoke(new MethodInvoker(this.ShowTabControl));
            }
            catch
            {
            }
        }

        /// <summary>
        /// set tab visible
        /// </summary>
        private void ShowTabControl()
        {
            // Runs on the UI thread through Invoke from ShowTabAfterDelay.
            this.tabControl.Visible = true;
        }

        /// <summary>
        /// enable tab control
        /// </summary>
        private void AddressList_DoubleClick(object sender, MouseEventArgs e)
        {
            // aode is enabled here on a double-click; nothing in this file disables it.
            aode.Enabled = true;
        }

        /// <summary>
        /// change discount
        /// </summary>
        private void Discount_Changed(object sender, EventArgs e)
        {
            // anuz marks that the discount text was changed, so Amount_Validated knows to compare
            // and apply it.
            this.anuz = true;

            // Empty or non-numeric text is kept as 0; the entered value is kept to compare against on
            // validation.
            double dValue;
            double.TryParse(this.anyg.Text, out dValue);
            this.anvx = dValue;        // save value
        }

        /// <summary>
        /// validate amount
        /// </summary>
        private void Amount_Validated(object sender, EventArgs e)
        {
            // Nothing happens unless the discount text changed since the last validation; the flag
            // is cleared at the end in every case.
            if (this.anuz == true)
            {
                // Empty or non-numeric text leaves dTemp at 0, which clears the percentage on
                // every row if the saved value was nonzero.
                double dTemp = 0;

                if (this.anyg.Text != "")
                {
                    double.TryParse(this.anyg.Text, out dTemp);
                }

                // Values are compared after rounding to FrmMain.piDecimalC places, so differences
                // below that precision do not touch the rows; for example 5.004 and 5.001 at two
                // places both give 5.00.
                if (Math.Round(this.anvx, FrmMain.piDecimalC) != Math.Round(dTemp, FrmMain.piDecimalC))
                {
                    for (int i = 0; i < this.anug.Count; i++)
                    {
                        // Every row gets the same document percentage; per-row amounts are then
                        // recalculated by CalculateTotal.
                        this.anug[i]["DocDscPercent"] = dTemp;
                        // EndEdit commits each row before CalculateTotal reads the rows.
                        this.anug[i].EndEdit();
                    }

                    this.CalculateTotal();
                }
            }

            this.anuz = false;
        }

        /// <summary>
        /// owner draw for tab
        /// </summary>
        private void Tab_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Painting of the tab headers is left entirely to generalPurpose.PaintTab.
            generalPurpose.PaintTab(sender, e);
        }

        /// <summary>
        /// distribute discount amount
        /// </summary>
        private void DistributeDiscount(object sender, EventArgs e)
        {
            // anva arms this handler; it is cleared only after an amount above zero has been
            // distributed, so a zero or negative amount leaves it armed and changes no rows.
            if (anva == false) return;

            double dAmount = 0;

            try
            {
                // Non-numeric text leaves dAmount at 0, which skips the distribution below.
                double.TryParse(this.aodi.Text, out dAmount);
            }
            catch
            {
            }

            double dTotal = 0;
            double dExtended;
            // dSubTotal is the share of the current row; dSum accumulates the rounded shares of
            // all rows before the last one.
            double dSubTotal = 0;
            double dSum = 0;
            // iLast ends as the index of the last row with a nonzero extended amount, or -1 when
            // there is none.
            int iLast = -1;

            if (dAmount > 0)
            {
                // sum of extended amount
                for (int i = 0; i < this.anug.Count; i++)
                {
                    dExtended = 0;

                    // get extended amount
                    try
                    {
                        // A missing or non-double Extended value counts as 0, so that row is left
                        // out of both the total and the distribution.
                        dExtended = (double)anug[i]["Extended"];
                    }
                    catch
                    {
                    }

                    // add after exist quantity
                    if (dExtended != 0)
                    {
                        // Rows with a negative extended amount are still counted, so dTotal is the
                        // signed sum of all nonzero extended amounts.
                        dTotal = dTotal + dExtended;
                        // With a single nonzero row that row is also iLast and receives the whole
                        // amount.
                        iLast = i;
                    }
                }

                // distribute amount
                for (int i = 0; i < this.anug.Count; i++)
                {
                    // This second pass uses the same test as the first, so exactly the rows summed
                    // into dTotal receive a share.
                    dExtended = 0;

                    // get extended amount
                    try
                    {
                        dExtended = (double)anug[i]["Extended"];
                    }
                    catch
                    {
                    }

                    // skip no extended row
                    if (dExtended != 0)
                    {
                        // last extended row -> calc differ amount
                        if (i == iLast)
                        {
                            // The last row with a nonzero extended amount takes the remainder, so
                            // rounded shares always add back to the typed amount exactly. Example:
                            // 100 over extended 1, 1, 1 gives 33.33, 33.33, then 100 - 66.66 = 33.34.
                            dSubTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmount - dSum), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            // Each share is proportional to the row's extended amount and rounded
                            // to FrmMain.piDecimal places with FrmMain.pMRound. Example: 10 over
                            // extended 30 and 70 gives 10 * 30 / 100 = 3.00 for the first row,
                            // then 10 - 3 = 7.00 for the last.
                            dSubTotal = Convert.ToDouble(Math.Round(Convert.ToDecimal(dAmount * dExtended / dTotal), FrmMain.piDecimal, FrmMain.pMRound));

                            // Sum for Connvert.ToDouble
                            dSum = dSum + dSubTotal;
                        }

                        // A fixed discount amount replaces any document percentage on that row, so
                        // the two discounts are not both applied.
                        anug[i]["DocDscPercent"] = 0;
                        anug[i]["DiscAmt"] = dSubTotal;
                        // Each row is committed before CalculateTotal reads the amounts.
                        this.anug[i].EndEdit();
                    }
                }

                // re-calc
                this.CalculateTotal();

                // Disarming stops a later event on the same text from distributing the amount a
                // second time.
                anva = false;
            }
        }

        /// <summary>
        /// Validating key event
        /// - show unit popup
        /// </summary>
        private void Unit_KeyDown(object sender, KeyEventArgs e)
        {
            // skip navigation keys
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Navigation keys move through the grid without opening the unit popup; any other
                // key opens it.
                return;
            }

            // show popup for control row
            this.ShowUnitPopup();
        }

        /// <summary>
        /// KeyPress event - Ignore 'ENTER'
        /// </summary>
        private void Unit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ignore ENTER key
            e.Handled = true;
        }

        // show combo
        private void ShowUnitPopup()
        {
            // The popup is built for the current row of anug; -1 means the grid has no rows.
            int cur = this.BindingContext[this.anug].Position;

            // no data
            if (cur == -1) return;

            // No volume
            if ((bool)this.anug[cur]["NoVolume"])
            {
                // Rows flagged NoVolume list every unit set of their item, which
                // FrmMain.SetDataGridComboUnitSetMany fills into anwt.
                string itemcode = this.anug[cur]["ItemCode"].ToString();

                // uoms refers to the same list as anwt, so filling it fills the popup's source
                // directly.
                ArrayList uoms = anwt;
                FrmMain.SetDataGridComboUnitSetMany(itemcode, uoms);
                anui.orv.DataSource = anwt;
            }
            else
            {
                // Type "10" marks service rows, whose units come from LoadItemUnits into anws.
                if (this.anug[cur]["Type"].ToString().Trim() == "10")
                {
                    LoadItemUnits();

                    anui.orv.DataSource = anws;
                }
                else
                {
                    // For all other rows anwu is cleared first so units from an earlier row do not
                    // remain, then filled for the row's UoMEntry.
                    anwu.Clear();

                    FrmMain.SetComboBoxDataUN(this.anug[cur]["UoMEntry"].ToString(), anwu);

                    anui.orv.DataSource = anwu;
                }
            }

            // show setup popup
            Rectangle r;

            // Tab page 0 hosts the grid view aobb; any other page uses aocc, so the popup opens at
            // the focused cell of whichever view is visible.
            if (this.aoaz.SelectedTabPageIndex == 0)
            {
                // get cell upper-right point for popup
                r = FrmMain.GetCellRect(this.aobb,
                        this.aobb.FocusedRowHandle, this.aobb.FocusedColumn);
            }
            else
            {
                r = FrmMain.GetCellRect(this.aocc,
                        this.aocc.FocusedRowHandle, this.aocc.FocusedColumn);
            }

            // The popup is shown over aoba at the focused cell's rectangle.
            this.anuj.Show(this.aoba, r);
        }

        /// <summary>
        /// Key event 
        /// </summary>
        private void popupGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Key values 13 and 115 are Enter and F4.
            switch (e.KeyValue)
            {
                // enter - apply item
                case 13:
                    // Enter returns straight away because ApplyMultiUnit closes the popup and
                    // focuses the grid itself.
                    this.ApplyMultiUnit();
                    return;

                // close popup
                case 115:
                    // F4 closes the popup without applying a unit and then falls through to
                    // refocus the grid.
                    anuj.Close();
                    break;

                default:
                    // Any other key leaves the popup open and focus unchanged.
                    return;
            }

            // back to grid
            this.aobb.Focus();
        }

        /// <summary>
        /// double click on combobox
        /// </summary>
        private void Combo_DoubleClick(object sender, EventArgs e)
        {
            ApplyMultiUnit();
        }

        /// <summary>
        /// change multi unit value
        /// </summary>
        private void ApplyMultiUnit()
        {
            // The tab page decides which grid gets the unit, matching the choice made when the
            // popup was opened.
            switch (this.aoaz.SelectedTabPageIndex)
            {
                // Item
                case 0:
                    // The focused value of anui.orw in the popup list is written into the focused
                    // row's unit column aobq.
                    this.aobb.SetFocusedRowCellValue(
                        this.aobq, this.anui.ory.GetFocusedRowCellValue(this.anui.orw));

                    // The popup is closed before focus returns so the grid takes focus back from
                    // it.
                    this.anuj.Close();

                    // Back to grid
                    this.aobb.Focus();
                    // Focus returns to the unit column, so editing continues where the unit was
                    // chosen.
                    this.aobb.FocusedColumn = this.aobq;
                    break;

                // Service
                default:
                    // For service rows the chosen unit goes into aoci of the service grid aocc.
                    this.aocc.SetFocusedRowCellValue(
                        this.aoci, this.anui.ory.GetFocusedRowCellValue(this.anui.orw));

                    this.anuj.Close();

                    // Back to grid
                    this.aocc.Focus();
                    this.aocc.FocusedColumn = this.aoci;
                    break;
            }

            // Selected new row, reset detail
            if ((bIsAdding || bIsEditing) == false)
            {
                // Choosing a unit while the form is neither adding nor editing starts a new entry.
                PrepareAddNew();

                anuv = true;
            }
        }

        /// <summary>
        /// enable/disable grid control
        /// </summary>
        private void SetDetailEnabled(bool isEnabled)
        {
            this.aoba.Enabled = isEnabled;
        }

        /// <summary>
        /// Custom Draw Cell on grid 
        /// </summary>
        private void GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // sender is expected to be a grid view; its focused row handle picks the one cell to
            // colour.
            DevExpress.XtraGrid.Views.Grid.GridView v = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            string itemType = "";

            // item type of current row
            try
            {
                // The row type comes from the detail row at anvk, not from e.RowHandle; if that
                // lookup fails itemType stays empty and no colour is applied.
                itemType = this.anug[this.anvk][bv.axad(33108)].ToString();
            }
            catch
            {
            }

            // Only the focused row's cell in column aobf is coloured; every other cell keeps its
            // default look.
            if (e.RowHandle == v.FocusedRowHandle && e.Column.Name == aobf.Name)
            {
                // Three row types map to three background colours; any other type leaves the
                // default colour.
                if (itemType == bv.axad(18222))
                {
                    e.Appearance.BackColor = Color.LightBlue;
                    return;
                }

                if (itemType == bv.axad(33090))
                {
                    e.Appearance.BackColor = Color.LightGray;
                    return;
                }

                if (itemType == bv.axad(33088))
                {
                    e.Appearance.BackColor = Color.LightGreen;
                    return;
                }
            }
        }

        /// <summary>
        /// validate quantity
        /// </summary>
        private void Quantity_Validated(object sender, EventArgs e)
        {
            // Validating a quantity while the form is neither adding nor editing starts a new
            // entry.
            if ((bIsAdding || bIsEditing) == false)
            {
                PrepareAddNew();

                anuv = true;
            }
        }

        /// <summary>
        /// validate discount
        /// </summary>
        private void Discount_Validated(object sender, EventArgs e)
        {
            if ((bIsAdding || bIsEditing) == false)
            {
                PrepareAddNew();

                anuv = true;
            }

            // anuo arms BaseQuantity_Validated and Price_Validated; each clears it at its end, so
            // only the next one of them to finish runs its calculation.
            this.anuo = true;
        }

        /// <summary>
        /// search item or service
        /// </summary>
        private void SearchItem(string ItemCode)
        {
            // nextLine is set only for barcode input with FrmMain.pbIsPOSNextLine, and then a new
            // row is opened after the item is applied.
            bool nextLine = false;
            // notFound stays true unless one of the lookups below yields a code whose description
            // can be found.
            bool notFound = true;

            // no focused row
            if (this.anvk == -1) return;

            // Codes over 25 characters are parsed as fixed-layout barcodes: code from position 2
            // for 14, description from 18, and a ddMMyy date in the last 6.
            if (ItemCode.Length > 25)
            {
                // Example: a 30-character code gives the item code from positions 2 to 15, a
                // 4-character description from 18 to 21 and the date from 24 to 29.
                string itemdesc = "";
                string deliverydate = "";

                string result = ItemCode.Substring(2, 14);

                deliverydate = ItemCode.Substring(ItemCode.Length - 6, 6);

                // Length - 26 assumes an 8-character tail after the description.
                itemdesc = ItemCode.Substring(18, ItemCode.Length - 26);
                DateTime inDate;
                if (!DateTime.TryParseExact(deliverydate, "ddMMyy", new System.Globalization.CultureInfo("en-GB", true), System.Globalization.DateTimeStyles.None, out inDate))
                {
                    MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + ItemCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The filter is cleared so Find searches every row of aodd, not only the rows
                // currently shown.
                this.aodd.RowFilter = "";

                // The current sort is kept in fnd and restored after Find, which searches on the
                // sort column.
                string fnd = this.aodd.Sort;
                this.aodd.Sort = bv.axad(19219);

                // When the barcode's code is found, the row's own ItemCode replaces it; otherwise
                // the 14-character text is used as it stands.
                int index = this.aodd.Find(result);

                if (index != -1)
                {
                    result = this.aodd[index]["ItemCode"].ToString();
                }

                this.aodd.Sort = fnd;

                // focus row
                this.anug[this.anvk]["ItemCode"] = result;
                // The description taken from the barcode is written to the row before
                // PopulateDetailGrid runs.
                this.anug[this.anvk]["ItemDesc"] = itemdesc;
                // The date was checked above with the en-GB culture; an invalid date stops the
                // entry before the row is changed.
                this.anug[this.anvk]["InDate"] = inDate;

                // The barcode fields are committed before the item lookup below.
                this.anug[this.anvk].EndEdit();

                // Change to find result
                ItemCode = result;
                // From here on the lookups use the resolved code instead of the full barcode text.
                if (FrmMain.pbIsPOSNextLine) nextLine = true;
            }

            // itemResult keeps an empty ItemID unless the second lookup runs, and the unit
            // override after PopulateDetailGrid depends on that.
            ItemSetDetail itemResult = new ItemSetDetail();

            // An empty code stops here; for barcodes the row was already updated above.
            if (string.IsNullOrEmpty(ItemCode)) return;

            // A code with a known description is accepted directly; otherwise FrmMain.GetItemID is
            // tried, and only when that returns nothing, FrmMain.GetItemIDManyUnits.
            if (string.IsNullOrEmpty(this.FindItemDescription(ItemCode)))
            {
                // 1st Search.
                string tempResult = FrmMain.GetItemID(ItemCode);

                if (!string.IsNullOrEmpty(tempResult))
                {
                    // A non-empty result from GetItemID replaces the code even when its
                    // description is then not found, so the message shows the replaced code.
                    ItemCode = tempResult;

                    if (!string.IsNullOrEmpty(this.FindItemDescription(ItemCode)))
                    {
                        notFound = false;
                    }
                }
                else
                {
                    // 2nd Search
                    itemResult = FrmMain.GetItemIDManyUnits(ItemCode);

                    if (!string.IsNullOrEmpty(itemResult.ItemID))
                    {
                        // The second lookup also returns a unit, which is applied after the row is
                        // populated.
                        ItemCode = itemResult.ItemID;

                        if (!string.IsNullOrEmpty(this.FindItemDescription(ItemCode)))
                        {
                            notFound = false;
                        }
                    }
                }
            }
            else
            {
                notFound = false;
            }

            if (notFound)
            {
                // The warning text is built from FrmMain.GetWord and fixed text around the code
                // that failed.
                MessageBox.Show(FrmMain.GetWord(bv.axad(59137)) + bv.axad(59194) + ItemCode + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The row at anvk is filled from the found code.
                this.PopulateDetailGrid(ItemCode);

                // Second Search Item Code
                if (!string.IsNullOrEmpty(itemResult.ItemID))
                {
                    // Set after PopulateDetailGrid so the barcode's unit overrides the item's default unit.
                    this.anug[this.anvk]["UoMEntry"] = itemResult.UnitOfMeasure;
                    this.anug[this.anvk].EndEdit();
                }
            }

            // Pos Next Line
            if (nextLine)
            {
                // The current row is committed before the new row is added, so its values are not
                // lost when focus moves.
                this.aobb.UpdateCurrentRow();

                // AddNew followed by EndCurrentEdit appends an empty row to anug and commits it so
                // the grid shows it after RefreshDataSource.
                this.BindingContext[this.anug].AddNew();
                this.BindingContext[this.anug].EndCurrentEdit();
                this.aoba.RefreshDataSource();

                this.aobb.FocusedColumn = this.aobc;

                // Focus moves to the row below in column aobc, ready for the next scan.
                this.aobb.FocusedRowHandle = this.aobb.FocusedRowHandle + 1;

                this.aoba.Focus();
            }

            // back to grid
            this.aobb.Focus();
        }

        /// <summary>
        /// Validating event
        /// </summary>
        private void txtRepGrid2Inventory_EditValueChanged(object sender, EventArgs e)
        {
            // validating from return key press
            if (this.anvc)
            {
                // popup closed
                if ((bIsAdding || bIsEditing) == false)
                {
                    // Entering an item while the form is neither adding nor editing starts a new
                    // entry.
                    PrepareAddNew();
                }

                // no validating from close up
                if (this.anvc)
                {
                    // Clearing anvd makes the following Item_Validating return at once, so the
                    // same value is not applied a second time.
                    this.anvd = false;

                    // have value
                    CustomGridLookUpEdit s = sender as CustomGridLookUpEdit;

                    string result = "";

                    try
                    {
                        result = s.EditValue.ToString();
                    }
                    catch
                    {
                    }

                    // The editor value is posted and the row committed before PopulateDetailGrid
                    // fills the row.
                    this.aobb.PostEditor();
                    this.aobb.CloseEditor();
                    this.aobb.UpdateCurrentRow();

                    // apply item
                    this.PopulateDetailGrid(result);
                    // Two Escape key presses are queued to the focused control; they are processed
                    // after this handler returns.
                    SendKeys.Send("{Esc}");

                    SendKeys.Send("{Esc}");

                    // Clearing anvc ends this cycle, so later value changes are ignored until a
                    // key press or popup sets it again.
                    this.anvc = false;
                }
            }
        }

        /// <summary>
        /// close up lookup
        /// </summary>
        private void Lookup_CloseUp(object sender, EventArgs e)
        {
            // Closing the lookup arms Item_Validating for the next validation.
            this.anvd = true;
        }

        /// <summary>
        /// validating item
        /// </summary>
        private void Item_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs only after Lookup_CloseUp has armed it; the flag is cleared at the end whatever
            // the outcome.
            if (this.anvd == false) return;

            CustomGridLookUpEdit s = sender as CustomGridLookUpEdit;

            // have value
            string result = "";

            try
            {
                result = s.EditValue.ToString();
            }
            catch
            {
            }

            // validation Return 
            if (String.IsNullOrEmpty(result) == false)
            {
                // The editor value is committed to the grid before the row is filled from it.
                this.aobb.PostEditor();
                this.aobb.CloseEditor();
                this.aobb.UpdateCurrentRow();

                this.PopulateDetailGrid(result);
                SendKeys.Send("{Esc}");

                // pre-stock
                if ((bIsAdding || bIsEditing) == false)
                {
                    // PrepareAddNew runs here after the row is populated, the reverse of the order
                    // in txtRepGrid2Inventory_EditValueChanged.
                    PrepareAddNew();
                }
            }

            this.anvd = false;
        }

        /// <summary>
        /// selected item on close up event
        /// </summary>
        private void Item_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // The popup window's size is stored in anve and anvf when the popup closes.
            Control owner = (sender as DevExpress.Utils.Win.IPopupControl).PopupWindow;

            // Initial size 
            if (owner != null)
            {
                // A sender that is not a popup control throws here, since the cast gives null
                // before PopupWindow is read.
                this.anve = owner.Size.Height;
                this.anvf = owner.Size.Width;
            }

            // change text at last row
            if (this.anvc == false)
            {
                // validating from close up
                this.anvc = true;

                (sender as CustomGridLookUpEdit).Text = this.anwa;
            }
        }

        /// <summary>
        /// return key press
        /// </summary>
        private void repitemno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press in the lookup marks the next value change as user entry.
            this.anvc = true;
        }

        /// <summary>
        /// popup on dropdown
        /// </summary>
        private void Lookup_Popup(object sender, EventArgs e)
        {
            // Opening the dropdown likewise marks the next value change as user entry.
            this.anvc = true;
        }

        /// <summary>
        /// new value
        /// </summary>
        private void Item_ProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e)
        {
            // Text typed into the lookup that is not one of its values arrives here.
            CustomGridLookUpEdit s = sender as CustomGridLookUpEdit;

            // have value
            string result = "";

            try
            {
                result = s.EditValue.ToString();
            }
            catch
            {
            }

            // check item code from editbox
            if (String.IsNullOrEmpty(result) == false)
            {
                // new search
                this.SearchItem(result);

                // Escape is queued to leave the editor after the search has filled the row.
                SendKeys.Send("{Esc}");
            }
            else
            {
                // With no edit value, anvc is cleared when the lookup's search text matches an
                // item description.
                if (!String.IsNullOrEmpty(this.aodo.SearchText))
                {
                    if (String.IsNullOrEmpty(this.FindItemDescription(this.aodo.SearchText)) == false)
                    {
                        this.anvc = false;
                    }
                }
            }

            // Both flags are settled here so the following close-up and validation events do not
            // apply the entry again.
            this.anvd = false;
            // Marking the new value as handled stops the editor from processing the typed value
            // itself.
            e.Handled = true;
        }

        /// <summary>
        /// refresh quantity
        /// </summary>
        private void txtRepGrid2Inventory_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With online inventory, quantities in anxx.Inventory are refreshed just before the
            // lookup list opens.
            if (FrmMain.pbIsOnlineInv)
            {
                this.generalPurpose.GetInventorySIx(this.anxx.Inventory);
            }
        }

        /// <summary>
        /// reset size for lookup popup
        /// </summary>
        private void Lookup_ResizePopup(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// validate quantity in base packing
        /// </summary>
        private void BaseQuantity_Validated(object sender, EventArgs e)
        {
            // skip if not entry mode
            if ((bIsAdding == false && bIsEditing == false) || anuo == false) return;

            // get text of grid editing
            string sTextBox = "";

            try
            {
                // The value still in the active editor is preferred; if there is none, the
                // displayed text of column aobf is used.
                sTextBox = this.aobb.EditingValue.ToString();
            }
            catch
            {
            }

            // No Editing Value
            if (String.IsNullOrEmpty(sTextBox) == true)
            {
                sTextBox = aobb.GetFocusedRowCellDisplayText(aobf).ToString();
            }

            // find index
            int index = this.anvk;

            // Case Tab,Enter Return 0
            double result = 0;

            bool isNumeric = true;

            // get number for quantity
            try
            {
                // double.TryParse does not throw, so non-numeric text gives 0 and takes the reset
                // branch below.
                double.TryParse(sTextBox, out result);
            }
            catch
            {
                isNumeric = false;
            }

            // Box Conv
            double dBoxCom = 0;

            try
            {
                // Missing or non-double BoxConv and UnitCost values count as 0.
                dBoxCom = (double)this.anug[index].Row["BoxConv"];
            }
            catch
            {
            }

            // service
            double dUnitCost = 0;

            try
            {
                dUnitCost = (double)this.anug[index].Row["UnitCost"];
            }
            catch
            {
            }

            // validate quantity
            if (isNumeric && result != 0)
            {
                // avoid re-invalidate when press before open document  
                if (index != -1)
                {
                    // entered quantity
                    this.anug[index].Row["Quantity"] = result;

                    // Stock, Return
                    if (bIsAdding) this.anug[index].Row["StockPrice"] = result;

                    // extended amount
                    if (dBoxCom != 0)
                    {
                        // Extended is quantity times BoxConv, rounded to FrmMain.piDecimal places
                        // with FrmMain.pMRound; for example 3 times 2.5 gives 7.5. With BoxConv 0
                        // the extended amount is left as it was.
                        this.anug[index].Row["Extended"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(result * dBoxCom), FrmMain.piDecimal, FrmMain.pMRound));
                    }

                    // apply service amount
                    if (this.anug[index].Row["Type"].ToString().Trim() == "10"
                            && dUnitCost == 0)
                    {
                        // A service row without a unit cost takes its price from the anxs row
                        // found by item code; if none is found the cost stays 0.
                        int iRowIndex = this.anxs.Find(this.anug[index].Row["ItemCode"].ToString());

                        if (iRowIndex != -1)
                        {
                            double dForeignUnitPrice = 0.0;

                            try
                            {
                                dForeignUnitPrice = (double)this.anxs[iRowIndex]["ForeignUnitPrice"];
                            }
                            catch
                            {
                            }

                            // Apply UnitCost from Services
                            if (dForeignUnitPrice != 0)
                            {
                                // With the same unit as the service, cost is quantity times
                                // ForeignUnitPrice, otherwise quantity divided by it, both rounded
                                // to 5 places. Example: quantity 4 and price 2.5 give 10 or 1.6.
                                if (this.anug[index]["UoMEntry"].ToString().Trim() == this.anxs[iRowIndex]["UoMEntry"].ToString().Trim())
                                {
                                    this.anug[index].Row["UnitCost"] = Math.Round(result * dForeignUnitPrice, 5);
                                }
                                else
                                {
                                    this.anug[index].Row["UnitCost"] = Math.Round(result / dForeignUnitPrice, 5);
                                }
                            }
                        }
                    }
                }
            }
            else if (index != -1)
            {
                // no quantity -> reset to 0
                this.anug[index].Row["Quantity"] = 0;
                // Both values are reset together so the total is not left with an extended amount
                // for a zero quantity.
                this.anug[index].Row["Extended"] = 0;
            }

            // update row only when the quantity column is not the first one
            if (this.aobf.VisibleIndex != 0 && index != -1)
            {
                // EndEdit and CalculateTotal run only when aobf is not the first visible column;
                // when it is, the changed row is left uncommitted and totals are not recalculated
                // here.
                this.anug[index].EndEdit();

                // total
                this.CalculateTotal();
            }

            // Disarming means a further validation changes nothing until Discount_Validated sets
            // the flag again.
            anuo = false;
        }

        /// <summary>
        /// validate price
        /// </summary>
        private void Price_Validated(object sender, EventArgs e)
        {
            // skip if not entry mode
            if ((bIsAdding == false && bIsEditing == false) || anuo == false) return;

            // get text of grid editing
            string sTextBox = "";

            try
            {
                sTextBox = this.aobb.EditingValue.ToString();
            }
            catch
            {
            }

            // No Editing Value
            if (String.IsNullOrEmpty(sTextBox) == true)
            {
                // The fallback text comes from the price column aobh.
                sTextBox = aobb.GetFocusedRowCellDisplayText(aobh).ToString();
            }

            // find index
            int index = this.anvk;

            // Case Tab,Enter Return 0
            double result = 0;

            bool isNumeric = true;

            // get number for price
            try
            {
                double.TryParse(sTextBox, out result);
            }
            catch
            {
                isNumeric = false;
            }

            double dQuantity = 0;

            // Box Conv
            double dBoxCom = 0;

            try
            {
                // The row's current quantity is read; an index of -1 or a missing value leaves it
                // at 0.
                dQuantity = (double)this.anug[index].Row["Quantity"];
            }
            catch
            {
            }

            try
            {
                dBoxCom = (double)this.anug[index].Row["BoxConv"];
            }
            catch
            {
            }

            // Only a nonzero price on a row whose quantity is still 0 is applied; a row that
            // already has a quantity keeps its price unchanged.
            if (isNumeric && result != 0 && dQuantity == 0 && index != -1)
            {
                // For a service row the quantity is derived from the price, the reverse of
                // BaseQuantity_Validated.
                if (this.anug[index].Row["Type"].ToString().Trim() == "10")
                {
                    int iRowIndex = this.anxs.Find(this.anug[index].Row["ItemCode"].ToString());

                    if (iRowIndex != -1)
                    {
                        double dForeignUnitPrice = 0.0;

                        try
                        {
                            dForeignUnitPrice = (double)this.anxs[iRowIndex]["ForeignUnitPrice"];
                        }
                        catch
                        {
                        }

                        // Apply Quantity from Services
                        if (dForeignUnitPrice != 0)
                        {
                            // Same unit divides the price by ForeignUnitPrice, another unit
                            // multiplies, both rounded to 5 places. Example: price 10 with 2.5
                            // gives quantity 4 or 25.
                            if (this.anug[index]["UoMEntry"].ToString().Trim() == this.anxs[iRowIndex]["UoMEntry"].ToString().Trim())
                            {
                                dQuantity = Math.Round(result / dForeignUnitPrice, 5);
                            }
                            else
                            {
                                dQuantity = Math.Round(result * dForeignUnitPrice, 5);
                            }
                        }

                        // entered quantity
                        this.anug[index].Row["Quantity"] = dQuantity;

                        // Stock, Return
                        if (bIsAdding) this.anug[index].Row["StockPrice"] = dQuantity;

                        // extended amount
                        if (dBoxCom != 0)
                        {
                            // Extended follows the derived quantity times BoxConv with the same
                            // rounding as in BaseQuantity_Validated.
                            this.anug[index].Row["Extended"] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dQuantity * dBoxCom), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                }

                // unit price
                this.anug[index].Row["UnitCost"] = result;

                // The row is committed before totals are recalculated from it.
                this.anug[index].EndEdit();

                // total
                this.CalculateTotal();
            }

            // Cleared in every case so a later validation does not rerun the calculation until
            // Discount_Validated arms it again.
            anuo = false;
        }
    }
}
