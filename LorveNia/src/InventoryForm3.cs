/*
 * Loads a header row's document into the form and keeps its fields, lines and side grids in step.
 * LoadDocument resets totals and edit flags and copies the header's dates and rates into the
 * pickers, clamping them to the order date. It then reloads the detail lines into
 * inventoryData.fava through selectDetailsCommand, recomputes each line's TotalNTD and fills the
 * notes, print header, links and contacts grids. ShowAddressLines and ShowDueDate fill listBox1
 * from the customer at the customersView binding position, and LoadItemsFromDatabase and
 * LoadDetailRows rebuild SourceLines from reader results. The key, mouse and leave handlers share
 * isAdding, LogEnabled, dofo and the edited flags to call BeginEditing when an edit starts outside
 * add or log mode, and the database methods open MainForm.ConnectionPrimary when it is closed and
 * close it when they finish.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data;
using System.Data.Odbc;
using AxShockwaveFlashObjects;

public partial class InventoryForm3 : BaseForm
{
    private void LoadDocument(string e)
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        // Running totals and edit flags are zeroed before anything is read, so values from the
        // previously shown document cannot carry over; AdjustmentAmount and unitCost are not reset
        // here and are set further down instead.
        this.dogn = 0;
        this.dogo = 0;
        this.totalTax = 0;
        this.dogr = 0;
        this.ServiceAmount = 0;
        this.BaseAmount = 0;
        this.nameEdited = false;
        this.checkEdited = false;
        this.dofo = false;
        // Position of the header binding; -1 means no header row is current, and then all document
        // loading is skipped and only the close checkbox, normal mode, the attachment picture and
        // the edit flags are updated.
        int num = this.BindingContext[this.HeaderRows].Position;
        this.checkBoxClose.Checked = false;
        // The close checkbox stays disabled for the whole load and is enabled again at the end of
        // the method, or in the detail-load error path before the early return.
        this.checkBoxClose.Enabled = false;
        this.rowTextAfter = "";

        if ((num != -1))
        {
            // The order date is the lower bound for the closing, required, contact and shipping
            // dates below: each is raised to it when earlier, and it is the fallback when the
            // stored value cannot be cast.
            System.DateTime dateTime = (System.DateTime)this.HeaderRows[num]["OrderDate"];

            // Snapshot of the current header row built by MainForm.BuildRowText before the load
            // changes it; rowTextAfter was cleared just above.
            this.rowTextBefore = MainForm.BuildRowText((System.Data.DataRowView)this.BindingContext[this.HeaderRows].Current);
            this.doog.SelectedIndex = 0;
            this.SuffixTextBox.Text = "";
            // Moves customersView to the customer whose key matches customerLookup's EditValue, so
            // ShowAddressLines reads that customer; when Find returns -1 the address list is only
            // cleared.
            this.BindingContext[this.customersView].Position = this.customersView.Find(((DevExpress.XtraEditors.BaseEdit)(this.customerLookup)).EditValue);
            this.ShowAddressLines();

            this.documentName = this.HeaderRows[num]["ViewName"].ToString();

            try
            {

                // A DBNull or non-date Closing_Date makes the cast throw and the catch uses the
                // order date; a valid date earlier than the order date is raised to it, e.g. order
                // on day 10 and closing on day 5 shows day 10.
                this.dateTimePicker2.Value = ((System.DateTime)(this.HeaderRows[num]["Closing_Date"]));
                if ((System.DateTime.Compare(this.dateTimePicker2.Value, dateTime) < 0))
                {
                    this.dateTimePicker2.Value = dateTime;
                }
            }
            catch
            {
                this.dateTimePicker2.Value = dateTime;
            }

            try
            {

                // Required_Date follows the same clamp-or-fallback rule; it must be set before the
                // shipping date block, which can derive its value from this picker.
                this.dateTimePicker1.Value = ((System.DateTime)(this.HeaderRows[num]["Required_Date"]));
                if ((System.DateTime.Compare(this.dateTimePicker1.Value, dateTime) < 0))
                {
                    this.dateTimePicker1.Value = dateTime;

                }

            }
            catch
            {
                this.dateTimePicker1.Value = dateTime;
            }

            try
            {

                this.dateTimePicker6.Value = ((System.DateTime)(this.HeaderRows[num]["ContactDate"]));
                if ((System.DateTime.Compare(this.dateTimePicker6.Value, dateTime) < 0))
                {
                    this.dateTimePicker6.Value = dateTime;
                }
            }
            catch
            {
                this.dateTimePicker6.Value = dateTime;
            }

            try
            {
                // Remark and commission dates are not clamped, and on a failed cast the pickers
                // keep whatever value they already held.
                this.dateTimePickerR1.Value = ((System.DateTime)(this.HeaderRows[num]["RemarkDate"]));
            }
            catch
            {
            }

            try
            {
                this.dateTimePickerCommission.Value = ((System.DateTime)(this.HeaderRows[num]["SalesCommissionDate"]));
            }
            catch
            {
            }

            try
            {
                // ShippingDate is clamped like the other dates; when it cannot be read and
                // EndUser_Code is empty, it is derived from the required date shifted by
                // Credit_Term, otherwise dola keeps its previous value.
                this.dola.Value = ((System.DateTime)(this.HeaderRows[num]["ShippingDate"]));
                if ((System.DateTime.Compare(this.dola.Value, dateTime) < 0))
                {

                    this.dola.Value = dateTime;
                }
            }
            catch
            {

                if (string.IsNullOrEmpty(this.HeaderRows[num]["EndUser_Code"].ToString()))
                {
                    int lastShippingLeadtime = 0;
                    try
                    {
                        // A missing or non-integer Credit_Term leaves the offset at 0, so
                        // GetDateFromOffset is passed 0 and the required date.
                        lastShippingLeadtime = ((int)(this.HeaderRows[num]["Credit_Term"]));
                    }
                    catch
                    {
                    }

                    this.dola.Value = MainForm.GetDateFromOffset(lastShippingLeadtime, this.dateTimePicker1.Value);
                }
            }

            try
            {

                this.textBox8.Text = this.HeaderRows[num]["ShippingComment"].ToString().Trim();
            }
            catch
            {
            }

            try
            {

                this.checkBox5.Checked = ((bool)(this.HeaderRows[num]["RevisedItem"]));

            }
            catch
            {
            }

            try
            {

                // A failed cast leaves AdjustmentAmount at the value from the previously loaded
                // document, since it is not reset at the start.
                this.AdjustmentAmount = ((double)(this.HeaderRows[num]["ExchangeRate"]));

            }
            catch
            {
            }

            try
            {

                this.unitCost = ((double)(this.HeaderRows[num]["aExchangeRate"]));

            }
            catch
            {
                this.unitCost = 0;
            }

            // A zero rate becomes 1, so later code never sees a zero rate from this path.
            if ((this.AdjustmentAmount == 0))
            {
                this.AdjustmentAmount = 1;
            }

            // When a currency is set but the rate is still 1 (including a missing or zero rate
            // coerced above), the rate is looked up with GetMonthlyQuantity for that currency and
            // the closing date's date part, then written back into the header's ExchangeRate.
            if ((!string.IsNullOrEmpty(this.HeaderRows[num]["CurrencyID"].ToString()) && (this.AdjustmentAmount == 1)))
            {
                this.AdjustmentAmount = MainForm.GetMonthlyQuantity(this.HeaderRows[num]["CurrencyID"].ToString(), this.dateTimePicker2.Value.Date);
                this.HeaderRows[num]["ExchangeRate"] = this.AdjustmentAmount;
            }


            // The grid is detached while fava is cleared and reloaded, and is only reattached when
            // lines are found.
            this.linesGrid.DataSource = null;

            try
            {

                this.inventoryData.fava.Clear();
            }
            catch
            {
            }

            // The detail query is keyed by the argument e, not by the ViewName read from the
            // header row.
            this.selectDetailsCommand.Parameters["ViewName"].Value = e;
            if ((MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed))
            {
                MainForm.ConnectionPrimary.Open();
            }

            try
            {

                // On a load failure the connection is closed, the checkbox re-enabled, the cursor
                // restored and the message shown, and the method returns without ShowNormalMode,
                // the attachment check or ClearEditFlags.
                this.inventoryData.fava.Load(this.selectDetailsCommand.ExecuteReader());
            }
            catch (System.Exception ex)
            {
                MainForm.ConnectionPrimary.Close();
                this.checkBoxClose.Enabled = true;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(ex.Message);
                return;
            }

            int num2 = -1;
            double price;
            double quantity;

            // With lines present their totals are recomputed and the side grids loaded; with none,
            // the detail fields are zeroed and one blank line is added.
            if ((this.SourceLines.Count > 0))
            {

                for (int i = 0; (i < this.SourceLines.Count); i = (i + 1))
                {
                    try
                    {
                        // A missing price counts as 0, and a negative price is clamped to 0 and
                        // written back to the row.
                        price = ((double)(this.SourceLines[i].Row["NewPrice"]));
                    }
                    catch
                    {
                        price = 0;
                    }

                    if ((price < 0))
                    {
                        price = 0;
                        this.SourceLines[i].Row["NewPrice"] = price;
                    }

                    try
                    {
                        quantity = ((double)(this.SourceLines[i].Row["VolumeQuantity"]));
                    }
                    catch
                    {
                        quantity = 0;
                    }

                    // TotalNTD is price times quantity rounded through decimal to
                    // MainForm.DecimalPlaces with MainForm.RoundingMode, e.g. 2.5 × 3 gives 7.5; a
                    // negative quantity with a positive price still produces a total here because
                    // only zero is excluded.
                    if (((quantity != 0)
                                && (price > 0)))
                    {
                        this.SourceLines[i].Row["TotalNTD"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((price * quantity)), MainForm.DecimalPlaces, MainForm.RoundingMode));
                    }
                    else
                    {
                        this.SourceLines[i].Row["TotalNTD"] = 0;
                    }

                    // Lines with no vToTal_Amount get ItemPrice_Result and vToTal_Amount copied
                    // from the itemsView row whose sort key matches the line's ItemCode; lines
                    // whose item is not found stay blank.
                    if ((string.IsNullOrEmpty(this.SourceLines[i].Row["vToTal_Amount"].ToString())))
                    {
                        num2 = this.itemsView.Find(this.SourceLines[i].Row["ItemCode"]);
                        if ((num2 != -1))
                        {
                            this.SourceLines[i].Row["ItemPrice_Result"] = this.itemsView[num2].Row["ItemPrice_Result"];
                            this.SourceLines[i].Row["vToTal_Amount"] = this.itemsView[num2].Row["vToTal_Amount"];

                        }
                    }

                    // Commits the edits made to this line so they are visible before ShowTotals
                    // reads the lines.
                    this.SourceLines[i].EndEdit();
                }

                this.ShowTotals();

                if ((this.AdjustmentAmount != 1))
                {
                    // The converted total is only shown when the rate differs from 1.
                    this.ShowConvertedTotal();
                }

                // An empty header comment is given a default built from the CommentHeader string
                // and the customer lookup text.
                if ((this.HeaderRows[num]["Comment"].ToString() == string.Empty))
                {
                    this.HeaderRows[num]["Comment"] = (MainForm.LookupString("CommentHeader") + ("'  " + this.customerLookup.Text));
                    this.HeaderRows[num].EndEdit();
                }

                // AcceptChanges marks the recomputed totals, backfilled prices, default comment
                // and rate as original values, so they do not count as pending changes of the
                // document.
                this.SourceLines.Table.AcceptChanges();
                this.HeaderRows.Table.AcceptChanges();

                this.linesGrid.DataSource = this.SourceLines;

                // These loaders do not open the connection themselves and rely on it still being
                // open here; it is closed only after the contacts load.
                this.LoadNotes(e);
                this.LoadHeaderForPrint(e);
                this.LoadLinks(e);

                try
                {

                    // Contacts are keyed by the document and the header's EndUser_Code; any
                    // failure is ignored so the rest of the load continues.
                    this.LoadContacts(e, this.HeaderRows[num]["EndUser_Code"].ToString());


                }
                catch
                {
                }

                this.SelectFirstLine();

            }
            else
            {
                // The notes, links, contacts and print header are not reloaded in this branch, so
                // those grids keep their earlier contents.
                this.ClearDetailFields();

                this.BindingContext[this.SourceLines].AddNew();
            }

            MainForm.ConnectionPrimary.Close();

        }

        this.checkBoxClose.Enabled = true;
        this.ShowNormalMode();
        // The attachment picture is shown only when amountFormatter reports an attachment for this
        // document under the "Shipping Request" type.
        pictureBoxA.Visible = amountFormatter.IsAttached(e, "Shipping Request");
        ClearEditFlags();

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

    }

    /// <summary>
    /// Reloads only the detail lines, notes, print header and links for document e, without
    /// touching header fields, dates or rates and without recomputing totals; load errors are
    /// swallowed, so the grid is reattached to whatever fava holds.
    /// </summary>
    private void ReloadDetails(string e)
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.linesGrid.DataSource = null;

        try
        {

            this.inventoryData.fava.Clear();
        }
        catch
        {
        }

        this.selectDetailsCommand.Parameters["ViewName"].Value = e;
        if ((MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed))
        {
            MainForm.ConnectionPrimary.Open();
        }

        try
        {

            this.inventoryData.fava.Load(this.selectDetailsCommand.ExecuteReader());
        }
        catch
        {
        }

        // Marks the freshly loaded lines as unchanged so they are not reported as edits.
        this.SourceLines.Table.AcceptChanges();

        this.linesGrid.DataSource = this.SourceLines;

        this.LoadNotes(e);
        this.LoadHeaderForPrint(e);
        this.LoadLinks(e);

        MainForm.ConnectionPrimary.Close();

        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// Drops every header row whose trimmed ViewName does not appear in the favc result of dodx,
    /// executing dodw with the row's Recid for each one; if dodx fails, favc is cleared and no
    /// header is touched.
    /// </summary>
    private void PurgeStaleHeaders()
    {
        if ((MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed))
        {
            MainForm.ConnectionPrimary.Open();
        }
        try
        {
            this.inventoryData.favc.Load(this.dodx.ExecuteReader());
        }
        catch
        {
            this.inventoryData.favc.Clear();
            MainForm.ConnectionPrimary.Close();
            return;
        }

        // Sorting favc's view by ViewName is what lets DefaultView.Find search by that column.
        this.inventoryData.favc.DefaultView.Sort = "ViewName";

        // The loop runs backward because RemoveAt shifts later rows down; going forward, removing
        // index 2 would move index 3 into slot 2 and it would be skipped.
        for (int i = (this.HeaderRows.Count - 1); (i >= 0); i = (i - 1))
        {
            if ((this.inventoryData.favc.DefaultView.Find(this.HeaderRows[i]["ViewName"].ToString().Trim()) == -1))
            {
                this.dodw.Parameters["Recid"].Value = this.HeaderRows[i]["Recid"];

                this.dodw.ExecuteNonQuery();
                this.BindingContext[this.HeaderRows].RemoveAt(i);
            }
        }

        // AcceptChanges turns the removals into final local deletions, so they are not kept as
        // pending deletes.
        this.HeaderRows.Table.AcceptChanges();
        // favc is emptied after use because DataTable.Load adds to rows already present, so the
        // next call starts from an empty table.
        this.inventoryData.favc.Clear();
        MainForm.ConnectionPrimary.Close();
    }

    /// <summary>
    /// Zeroes the detail summary boxes and empties the address list; with the format "###,###.0"
    /// the value 0 shows as ".0", while 1234.5 would show as "1,234.5".
    /// </summary>
    private void ClearDetailFields()
    {
        int num = 0;
        this.textBoxQuantity.Text = num.ToString("###,###.0");
        this.textBoxListed.Text = num.ToString("###,###.0");
        this.textBoxTotal.Text = num.ToString("###,###.0");
        this.textBoxT3.Text = num.ToString("###,###.0");
        this.listBox1.Items.Clear();
    }

    /// <summary>
    /// Fills listBox1 with name, email, two address lines and country plus zip of the customer at
    /// the customersView position, and, when adding, in log mode with the customer lookup focused,
    /// or when the header has no EU_Name, copies that customer's terms, currency and rates onto the
    /// current header row.
    /// </summary>
    private void ShowAddressLines()
    {
        if ((this.HeaderRows.Count != 0))
        {

            // dofo is saved, cleared for the duration and restored at the end, so the caller's
            // value survives whatever the field changes below trigger.
            bool flag = this.dofo;
            this.dofo = false;
            int num = this.BindingContext[this.customersView].Position;

            this.listBox1.Items.Clear();

            if ((num != -1))
            {

                // Each field sits in its own try, so a missing column or bad value skips only that
                // line of the list.
                try
                {

                    if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Name1"].ToString().Trim()))
                    {
                        this.listBox1.Items.Add(this.customersView[num]["CUST_Name1"].ToString().Trim().TrimEnd());
                        this.textBox26.Text = MainForm.LookupString("CommentHeader") + ("'  " + this.customersView[num]["CUST_Name1"].ToString().Trim());
                        this.textBox26.Refresh();
                    }
                }
                catch
                {
                }

                try
                {

                    if (!string.IsNullOrEmpty(this.customersView[num]["EMAIL_ADDRESS"].ToString().Trim()))
                    {
                        this.listBox1.Items.Add(this.customersView[num]["EMAIL_ADDRESS"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {

                    if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Address1"].ToString().Trim()))
                    {
                        this.listBox1.Items.Add(this.customersView[num]["CUST_Address1"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {

                    if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Address2"].ToString().Trim()))
                    {
                        this.listBox1.Items.Add(this.customersView[num]["CUST_Address2"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {

                    if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Country"].ToString().Trim()))
                    {
                        // Country and zip share one list line, joined by a comma and two spaces.
                        this.listBox1.Items.Add((this.customersView[num]["CUST_Country"].ToString().Trim().TrimEnd() + (",  " + this.customersView[num]["CUST_Zip_Code"].ToString().Trim().TrimEnd())));
                    }
                }
                catch
                {
                }

                this.currentCode = this.customersView[num]["Currency_Name"].ToString();
                // Terms are copied only for a new document, when the user is changing the customer
                // in log mode, or when the header has no EU_Name yet, so an existing document's
                // terms are otherwise left alone.
                if (this.isAdding || ((this.LogEnabled && ((DevExpress.XtraEditors.BaseEdit)(this.customerLookup)).EditorContainsFocus) || string.IsNullOrEmpty(this.HeaderRows[this.BindingContext[this.HeaderRows].Position]["EU_Name"].ToString())))
                {
                    this.currentRow = ((System.Data.DataRowView)(this.BindingContext[this.HeaderRows].Current));
                    this.currentRow["Currency_Name"] = this.customersView[num]["Currency_Name"];
                    this.currentRow["CurrencyExchange"] = this.customersView[num]["CurrencyExchange"];
                    this.currentRow["Pay_Format"] = this.customersView[num]["Pay_Format"];
                    this.currentRow["PayCondition"] = this.customersView[num]["PayCondition"];
                    this.currentRow["Credit_Term"] = this.customersView[num]["Credit_Term"];
                    this.currentRow["ShippingComment"] = this.customersView[num]["ShippingComment"];
                    this.currentRow["RevisedItem"] = this.customersView[num]["RevisedItem"];
                    // The header's EU_Name takes the customer's SA_ZH_Code value.
                    this.currentRow["EU_Name"] = this.customersView[num]["SA_ZH_Code"];
                    this.currentRow["CurrencyID"] = this.customersView[num]["CurrencyID"];
                    this.currentRow["PlaceOrderPerson"] = this.customersView[num]["PlaceOrderPerson"];
                    this.currentRow[StringTable.Lookup(26813)] = this.customersView[num][StringTable.Lookup(26813)];
                    int num2;
                    int num3 = 0;
                    try
                    {
                        // An unparsable Credit_Term leaves 0, and the shipping date is set from
                        // the required date's date part shifted by that offset.
                        num3 = int.Parse(this.customersView[num]["Credit_Term"].ToString());
                    }
                    catch
                    {
                    }

                    this.dola.Value = MainForm.GetDateFromOffset(num3, this.dateTimePicker1.Value.Date);
                    string str = "";

                    try
                    {

                        str = this.customersView[num]["CurrencyID"].ToString().Trim();
                    }
                    catch
                    {
                    }

                    // With no customer currency the rate is fixed at 1 and both currency combos go
                    // to their first entry; otherwise ApplyCurrencyRate sets the rate and the
                    // combo selects the currency.
                    if (string.IsNullOrEmpty(str))
                    {
                        this.AdjustmentAmount = 1;
                        this.comboBox10.SelectedIndex = 0;
                        this.comboBox101.SelectedIndex = 0;
                        this.currentRow["ExchangeRate"] = 1;
                        this.textBoxNote.Text = "@ 1";
                    }
                    else
                    {
                        this.ApplyCurrencyRate(str);
                        this.comboBox101.SelectedValue = str;
                        this.comboBox101.Refresh();
                    }

                    // When the customer's EXT_Name is found in currenciesView, its aExchangeRate
                    // is copied onto the header and parsed into unitCost; otherwise both keep
                    // their previous values.
                    num2 = this.currenciesView.Find(((string)(this.customersView[num]["EXT_Name"])));
                    if ((num2 != -1))
                    {
                        this.currentRow["aExchangeRate"] = this.currenciesView[num2]["aExchangeRate"];
                        this.unitCost = double.Parse(this.currenciesView[num2]["aExchangeRate"].ToString());
                    }

                    this.textBox8.Text = this.customersView[num]["ShippingComment"].ToString().Trim();
                    this.checkBox5.Checked = ((bool)(this.customersView[num]["RevisedItem"]));
                    this.checkBox1.Checked = ((bool)(this.customersView[num]["SA_FA_No"]));
                    // Totals are recomputed because the rate and terms used by ShowTotals may have
                    // just changed.
                    this.ShowTotals();
                }
            }

            this.dofo = flag;
        }
    }

    /// <summary>
    /// Fills listBox1 from the current customer the same way as ShowAddressLines but copies no
    /// terms onto the header, and when adding sets the closing date from MainForm.BaseDate plus the
    /// customer's Credit_Term days.
    /// </summary>
    private void ShowDueDate()
    {
        if ((this.HeaderRows.Count == 0))
        {
            return;
        }

        // dofo is saved, cleared and restored around the updates, as in ShowAddressLines.
        bool flag = this.dofo;
        this.dofo = false;
        int num = this.BindingContext[this.customersView].Position;

        this.listBox1.Items.Clear();

        if ((num != -1))
        {

            try
            {

                if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Name1"].ToString().Trim()))
                {
                    this.listBox1.Items.Add(this.customersView[num]["CUST_Name1"].ToString().Trim().TrimEnd());
                    this.textBox26.Text = MainForm.LookupString("CommentHeader") + ("'  " + this.customersView[num]["CUST_Name1"].ToString().Trim());

                }
            }
            catch
            {
            }

            try
            {

                if (!string.IsNullOrEmpty(this.customersView[num]["EMAIL_ADDRESS"].ToString().Trim()))
                {
                    this.listBox1.Items.Add(this.customersView[num]["EMAIL_ADDRESS"].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }

            try
            {

                if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Address1"].ToString().Trim()))
                {
                    this.listBox1.Items.Add(this.customersView[num]["CUST_Address1"].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }

            try
            {

                if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Address2"].ToString().Trim()))
                {
                    this.listBox1.Items.Add(this.customersView[num]["CUST_Address2"].ToString().Trim().TrimEnd());
                }
            }
            catch
            {
            }

            try
            {

                if (!string.IsNullOrEmpty(this.customersView[num]["CUST_Country"].ToString().Trim()))
                {
                    this.listBox1.Items.Add((this.customersView[num]["CUST_Country"].ToString().Trim().TrimEnd() + (",  " + this.customersView[num]["CUST_Zip_Code"].ToString().Trim().TrimEnd())));
                }
            }
            catch
            {
            }

            if (this.isAdding)
            {
                try
                {

                    // Example: a Credit_Term of "30" sets the closing date to BaseDate plus 30
                    // days; an unparsable value leaves the picker unchanged.
                    double num2 = double.Parse(this.customersView[num]["Credit_Term"].ToString().Trim());
                    this.dateTimePicker2.Value = MainForm.BaseDate.AddDays(num2);
                }
                catch
                {
                }
            }
        }

        this.dofo = flag;

    }

    /// <summary>
    /// Rebuilds the current document from data found by the customer's Currency_Name: dodl's rows
    /// overwrite the header's terms and rates, and the detail lines of the ViewName it returns are
    /// copied into new SourceLines rows, after which totals are recomputed and dofo is set.
    /// </summary>
    private void LoadItemsFromDatabase()
    {
        this.dofo = false;
        string str = "";
        double num = 0;

        double num2 = 0;

        // All existing lines are removed through the binding manager, backward so removal does not
        // shift rows that are still to be visited.
        for (int i = (this.SourceLines.Count - 1); (i >= 0); i = (i - 1))
        {
            this.BindingContext[this.SourceLines].RemoveAt(i);
        }

        this.currentRow = ((System.Data.DataRowView)(this.BindingContext[this.HeaderRows].Current));

        if ((MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed))
        {
            MainForm.ConnectionPrimary.Open();
        }

        // The dodl query is keyed by the Currency_Name of the customer at the current
        // customersView position.
        this.dodl.Parameters["Currency_Name"].Value = this.customersView[this.BindingContext[this.customersView].Position]["Currency_Name"];

        this.detailReader = this.dodl.ExecuteReader();

        // Every dodl row overwrites the same header row, so with several rows the last one wins,
        // including the ViewName kept in str; a failing column aborts the rest of that row while
        // the assignments made before it stay applied.
        while (this.detailReader.Read())
        {

            try
            {

                this.currentRow["CurrencyExchange"] = this.detailReader["CurrencyExchange"];
                this.currentRow["Pay_Format"] = this.detailReader["Pay_Format"];
                this.currentRow["PayCondition"] = this.detailReader["PayCondition"];
                this.currentRow["Credit_Term"] = this.detailReader["Credit_Term"];
                this.currentRow["ShippingComment"] = this.detailReader["ShippingComment"];
                this.currentRow["RevisedItem"] = this.detailReader["RevisedItem"];
                this.currentRow["EU_Name"] = this.detailReader["EU_Name"];
                this.currentRow[StringTable.Lookup(29191)] = this.detailReader[StringTable.Lookup(29191)];
                this.currentRow["SA_FA_No"] = this.detailReader["SA_FA_No"];
                this.currentRow[StringTable.Lookup(29185)] = this.detailReader[StringTable.Lookup(29185)];
                this.currentRow[StringTable.Lookup(26890)] = this.detailReader[StringTable.Lookup(26890)];
                this.currentRow["aExchangeRate"] = this.detailReader["aExchangeRate"];
                this.currentRow[StringTable.Lookup(355868)] = this.detailReader[StringTable.Lookup(355868)];
                this.currentRow[StringTable.Lookup(26652)] = this.detailReader[StringTable.Lookup(26652)];
                this.currentRow[StringTable.Lookup(26728)] = this.detailReader[StringTable.Lookup(26728)];
                this.currentRow[StringTable.Lookup(26739)] = this.detailReader[StringTable.Lookup(26739)];
                this.currentRow[StringTable.Lookup(26746)] = this.detailReader[StringTable.Lookup(26746)];
                this.currentRow[StringTable.Lookup(26693)] = this.detailReader[StringTable.Lookup(26693)];
                this.currentRow[StringTable.Lookup(26700)] = this.detailReader[StringTable.Lookup(26700)];
                this.currentRow[StringTable.Lookup(26711)] = this.detailReader[StringTable.Lookup(26711)];
                this.currentRow[StringTable.Lookup(26785)] = this.detailReader[StringTable.Lookup(26785)];
                this.currentRow[StringTable.Lookup(26795)] = this.detailReader[StringTable.Lookup(26795)];
                this.currentRow[StringTable.Lookup(26803)] = this.detailReader[StringTable.Lookup(26803)];
                this.currentRow[StringTable.Lookup(26813)] = this.detailReader[StringTable.Lookup(26813)];
                this.currentRow[StringTable.Lookup(26757)] = this.detailReader[StringTable.Lookup(26757)];
                this.currentRow["Currency_Name"] = this.detailReader["Currency_Name"];
                this.currentRow["CurrencyID"] = this.detailReader["CurrencyID"];
                this.currentRow["ExchangeRate"] = this.detailReader["ExchangeRate"];
                this.textBox8.Text = this.detailReader["ShippingComment"].ToString().Trim();

                str = this.detailReader["ViewName"].ToString().Trim();
                this.currentRow.EndEdit();
            }
            catch
            {
            }
        }
        this.detailReader.Close();

        try
        {

            if ((this.SourceLines.Count > 0))
            {
                this.inventoryData.fava.Clear();
            }
        }
        catch
        {
        }

        // If dodl returned no rows str is still empty and the detail query is run with an empty
        // ViewName.
        this.selectDetailsCommand.Parameters["ViewName"].Value = str;

        OdbcDataReader odbcDataReader = this.selectDetailsCommand.ExecuteReader();

        while (odbcDataReader.Read())
        {
            try
            {
                this.BindingContext[this.SourceLines].AddNew();
                this.currentRow = ((System.Data.DataRowView)(this.BindingContext[this.SourceLines].Current));

                try
                {
                    // Unparsable price or quantity counts as 0, and TotalNTD is their plain
                    // product with no rounding here, e.g. 2.5 × 4 gives 10; a zero in either gives
                    // 0.
                    num = double.Parse(odbcDataReader[StringTable.Lookup(26660)].ToString());
                }
                catch
                {
                    num = 0;
                }

                try
                {
                    num2 = (double.Parse(odbcDataReader["VolumeQuantity"].ToString()));
                }
                catch
                {
                    num2 = 0;
                }


                if (((num != 0)
                            && (num2 != 0)))
                { this.currentRow["TotalNTD"] = (num * num2); }
                else
                { this.currentRow["TotalNTD"] = 0; }


                this.currentRow["ItemCode"] = odbcDataReader["ItemCode"];
                this.currentRow["Transaction"] = "Shipping Request";
                this.currentRow["InvoiceType"] = StringTable.Lookup(886078);
                this.currentRow["NewNote"] = odbcDataReader["NewNote"];
                this.currentRow["NewPrice"] = num;
                this.currentRow[StringTable.Lookup(100266)] = odbcDataReader[StringTable.Lookup(100266)];
                this.currentRow["VolumeQuantity"] = num2;
                this.currentRow[StringTable.Lookup(26167)] = odbcDataReader[StringTable.Lookup(26167)];
                this.currentRow[StringTable.Lookup(101158)] = odbcDataReader[StringTable.Lookup(101158)];
                this.currentRow[StringTable.Lookup(101172)] = odbcDataReader[StringTable.Lookup(101172)];
                this.currentRow[StringTable.Lookup(100259)] = odbcDataReader[StringTable.Lookup(100259)];
                // The new lines take their ViewName from buttonEdit1, not from the ViewName read
                // from dodl.
                this.currentRow["ViewName"] = buttonEdit1.Text;
                this.currentRow[StringTable.Lookup(26660)] = num;
                this.currentRow["PayCondition"] = odbcDataReader["PayCondition"];
                this.currentRow[StringTable.Lookup(27535)] = odbcDataReader[StringTable.Lookup(27535)];
                this.currentRow["aExchangeRate"] = odbcDataReader["aExchangeRate"];
                this.currentRow[StringTable.Lookup(29663)] = odbcDataReader[StringTable.Lookup(29663)];
                this.currentRow["vToTal_Amount"] = odbcDataReader["vToTal_Amount"];
                this.currentRow["ItemPrice_Result"] = odbcDataReader["ItemPrice_Result"];
                this.currentRow[StringTable.Lookup(29185)] = odbcDataReader[StringTable.Lookup(29185)];
                // Each line's OrderDate is the date part of the required date picker.
                this.currentRow["OrderDate"] = this.dateTimePicker1.Value.Date;
                this.currentRow.EndEdit();
            }
            catch
            {
            }
        }

        // The reader is closed before the connection, and ShowTotals runs only after all lines are
        // added.
        odbcDataReader.Close();
        MainForm.ConnectionPrimary.Close();
        this.ShowTotals();
        this.dofo = true;

    }

    /// <summary>
    /// Appends the detail rows of document e as new SourceLines rows, then recomputes each line's
    /// TotalNTD; unlike LoadDocument it neither backfills item prices nor calls ShowTotals.
    /// </summary>
    private void LoadDetailRows(string e)
    {
        try
        {

            if ((this.SourceLines.Count > 0))
            {
                this.inventoryData.fava.Clear();
            }
        }
        catch
        {
        }

        this.selectDetailsCommand.Parameters["ViewName"].Value = e;

        if ((MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed))
        {
            MainForm.ConnectionPrimary.Open();
        }

        this.detailReader = this.selectDetailsCommand.ExecuteReader();

        while (this.detailReader.Read())
        {
            try
            {

                this.BindingContext[this.SourceLines].AddNew();
                this.currentRow = ((System.Data.DataRowView)(this.BindingContext[this.SourceLines].Current));
                this.currentRow["ItemCode"] = this.detailReader["ItemCode"];
                this.currentRow["Transaction"] = "Shipping Request";
                this.currentRow["InvoiceType"] = this.sourceCode;
                this.currentRow["NewNote"] = this.detailReader["NewNote"];
                this.currentRow["NewPrice"] = this.detailReader[StringTable.Lookup(26660)];
                // NewPrice and NewPriceS start from the same reader column, and StockAdd starts at
                // 0.
                this.currentRow["NewPriceS"] = this.detailReader[StringTable.Lookup(26660)];
                this.currentRow["StockAdd"] = 0;
                this.currentRow[StringTable.Lookup(100266)] = this.detailReader[StringTable.Lookup(100266)];
                this.currentRow["VolumeQuantity"] = this.detailReader["VolumeQuantity"];
                // The stored TotalNTD is copied here but overwritten by the recompute loop below.
                this.currentRow["TotalNTD"] = this.detailReader["TotalNTD"];
                this.currentRow[StringTable.Lookup(26167)] = this.detailReader[StringTable.Lookup(26167)];
                this.currentRow[StringTable.Lookup(101158)] = this.detailReader[StringTable.Lookup(101158)];
                this.currentRow[StringTable.Lookup(101172)] = this.detailReader[StringTable.Lookup(101172)];
                this.currentRow[StringTable.Lookup(100259)] = this.detailReader[StringTable.Lookup(100259)];
                this.currentRow["ViewName"] = buttonEdit1.Text;
                this.currentRow[StringTable.Lookup(26660)] = this.detailReader[StringTable.Lookup(26660)];
                this.currentRow["PayCondition"] = this.detailReader["PayCondition"];
                this.currentRow[StringTable.Lookup(27535)] = this.detailReader[StringTable.Lookup(27535)];
                this.currentRow["aExchangeRate"] = this.detailReader["aExchangeRate"];
                this.currentRow[StringTable.Lookup(29663)] = this.detailReader[StringTable.Lookup(29663)];
                this.currentRow["vToTal_Amount"] = this.detailReader["vToTal_Amount"];
                this.currentRow.EndEdit();
            }
            catch
            {
            }
        }

        this.detailReader.Close();
        // The connection is closed before the recompute loop because that loop only touches rows
        // in memory.
        MainForm.ConnectionPrimary.Close();

        double num = 0;
        double num2 = 0;

        for (int i = 0; (i < this.SourceLines.Count); i = (i + 1))
        {

            try
            {

                num = ((double)(this.SourceLines[i].Row["NewPrice"]));
            }
            catch
            {
                num = 0;
            }

            try
            {

                num2 = ((double)(this.SourceLines[i].Row["VolumeQuantity"]));
            }
            catch
            {
                num2 = 0;
            }

            // Here both quantity and price must be positive, so a negative quantity yields 0;
            // otherwise the product is rounded as in LoadDocument, e.g. 1.005 × 2 rounded to 2
            // places with MainForm.RoundingMode.
            if (((num2 > 0) && (num > 0)))
            {
                this.SourceLines[i].Row["TotalNTD"] = Convert.ToDouble(Math.Round(Convert.ToDecimal((num * num2)), MainForm.DecimalPlaces, MainForm.RoundingMode));
            }
            else
            {
                this.SourceLines[i].Row["TotalNTD"] = 0;
            }

            this.SourceLines[i].EndEdit();
        }

    }

    /// <summary>
    /// Reloads the document named in buttonEdit1 only while isReloadPending is set; otherwise the
    /// event does nothing.
    /// </summary>
    private void OnReloadRequested(object e, System.EventArgs m)
    {
        if (this.isReloadPending)
        {
            this.LoadDocument(this.buttonEdit1.Text);
        }
    }

    /// <summary>
    /// In add or log mode a parsable value is reformatted with thousands separators and one
    /// decimal, e.g. "1234.56" becomes "1,234.6"; text that does not parse is left as typed, and
    /// the sender must be a TextBox.
    /// </summary>
    private void OnQuantityLeave(object e, System.EventArgs m)
    {
        if ((this.isAdding || this.LogEnabled))
        {
            System.Windows.Forms.TextBox textBox = ((System.Windows.Forms.TextBox)(e));
            decimal value;
            if (decimal.TryParse(textBox.Text, out value))
            {
                textBox.Text = value.ToString("###,###.0");
            }
        }
    }

    /// <summary>
    /// The rate is taken from the box only after something was typed in it, in add or log mode; the
    /// flag is cleared even when the text does not parse, and then the old rate stays.
    /// </summary>
    private void OnRateLeave(object e, System.EventArgs m)
    {
        if (((this.isAdding || this.LogEnabled) && this.amountTyped))
        {
            this.amountTyped = false;
            System.Windows.Forms.TextBox textBox = ((System.Windows.Forms.TextBox)(e));
            double rate;
            if (double.TryParse(textBox.Text, out rate))
            {
                this.AdjustmentAmount = rate;
            }
        }
    }

    /// <summary>
    /// Any key except Enter or Escape (27) outside add and log mode starts editing; every key but
    /// Enter, Escape included, marks the amount as typed for OnRateLeave.
    /// </summary>
    private void OnAmountKeyPress(object e, System.Windows.Forms.KeyPressEventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false)
                    && ((m.KeyChar != '\r') && (m.KeyChar != 27)))))
        {
            this.BeginEditing();
            this.dofo = true;
        }

        if ((m.KeyChar != '\r'))
        {
            this.amountTyped = true;
        }

    }

    private void OnCodeKeyPress(object e, System.Windows.Forms.KeyPressEventArgs m)
    {
        // Set on every key press, before the edit-mode check.
        this.textInputActive = true;

        if (((this.isAdding == false)
                    && ((this.LogEnabled == false)
                    && ((m.KeyChar != '\r') && (m.KeyChar != 27)))))
        {
            this.BeginEditing();
            this.dofo = true;
        }

    }

    private void OnDescriptionKeyPress(object e, System.Windows.Forms.KeyPressEventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false)
                    && ((m.KeyChar != '\r') && (m.KeyChar != 27)))))
        {
            this.BeginEditing();
            this.dofo = true;
        }

    }

    private void OnReferenceKeyPress(object e, System.Windows.Forms.KeyPressEventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false)
                    && ((m.KeyChar != '\r') && (m.KeyChar != 27)))))
        {
            this.BeginEditing();
            this.dofo = true;
        }

    }

    /// <summary>
    /// Delete outside add and log mode starts editing and returns without moving focus; Down or
    /// Return move focus forward and Up moves it back, so the grid behaves like tab navigation.
    /// </summary>
    private void OnGridKeyDown(object e, System.Windows.Forms.KeyEventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false) && (m.KeyCode == Keys.Delete))))
        {
            this.BeginEditing();
            this.dofo = true;
            return;
        }

        if (((m.KeyCode == Keys.Down) | (m.KeyCode == Keys.Return)))
        {
            this.ProcessTabKey(true);
            return;
        }

        if ((m.KeyCode == Keys.Up))
        {
            this.ProcessTabKey(false);
        }

    }

    /// <summary>
    /// A right click moves focus to textBox1A.
    /// </summary>
    private void OnTextBoxMouseDown(object e, System.Windows.Forms.MouseEventArgs m)
    {
        if ((m.Button == System.Windows.Forms.MouseButtons.Right))
        {
            this.textBox1A.Focus();
        }
    }

    private void OnNoteKeyPress(object e, System.Windows.Forms.KeyPressEventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false)
                    && ((m.KeyChar != '\r') && (m.KeyChar != 27)))))
        {
            this.BeginEditing();
            this.dofo = true;
        }

    }

    /// <summary>
    /// Return is turned into a Tab key press, and any key marks the list as edited.
    /// </summary>
    private void OnListKeyDown(object e, System.Windows.Forms.KeyEventArgs m)
    {
        if ((m.KeyCode == Keys.Return))
        {
            SendKeys.Send("{TAB}");
        }

        this.nameEdited = true;
    }

    /// <summary>
    /// Return is turned into a Tab key press, and any key marks the combo as edited for
    /// OnComboLeave.
    /// </summary>
    private void OnCodeKeyDown(object e, System.Windows.Forms.KeyEventArgs m)
    {
        if ((m.KeyCode == Keys.Return))
        {
            SendKeys.Send("{TAB}");
        }

        this.comboEdited = true;
    }

    /// <summary>
    /// Editing starts on leave only when the combo was changed by key or mouse and the form is in
    /// neither add nor log mode.
    /// </summary>
    private void OnComboLeave(object e, System.EventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false) && this.comboEdited)))
        {
            this.BeginEditing();
            this.dofo = true;
        }

    }

    /// <summary>
    /// Text the user typed is kept as a new item when no item matches it exactly; FindStringExact
    /// ignores case, so "abc" is not added when "ABC" exists.
    /// </summary>
    private void OnComboLeaveAddItem(object e, System.EventArgs m)
    {
        System.Windows.Forms.ComboBox comboBox = ((System.Windows.Forms.ComboBox)(e));
        if ((comboBox.FindStringExact(comboBox.Text) == -1))
        {
            comboBox.Items.Add(comboBox.Text);
        }

    }

    private void OnComboMouseUp(object e, System.Windows.Forms.MouseEventArgs m)
    {
        this.comboEdited = true;
    }

    private void OnListMouseUp(object e, System.Windows.Forms.MouseEventArgs m)
    {
        this.nameEdited = true;
    }

    /// <summary>
    /// Return moves focus forward; Up or Down, which change the selection, start editing outside
    /// add and log mode; every key marks the value as edited.
    /// </summary>
    private void OnRateKeyDown(object e, System.Windows.Forms.KeyEventArgs m)
    {
        if ((m.KeyCode == Keys.Return))
        {
            this.ProcessTabKey(true);
        }
        else if ((((m.KeyCode == Keys.Down) | (m.KeyCode == Keys.Up))
                    && ((this.isAdding == false)
                    && (this.LogEnabled == false))))
        {
            this.BeginEditing();
            this.dofo = true;
        }

        this.nameEdited = true;

    }

    /// <summary>
    /// Enter moves focus forward, and any key marks the checkbox as edited.
    /// </summary>
    private void OnCheckKeyPress(object e, System.Windows.Forms.KeyPressEventArgs m)
    {
        System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)e;

        if (m.KeyChar == '\r')
        {
            this.ProcessTabKey(true);
        }

        this.checkEdited = true;
    }

    private void OnCheckMouseUp(object e, System.Windows.Forms.MouseEventArgs m)
    {
        this.checkEdited = true;
    }

    /// <summary>
    /// BeginEditing is called only outside add and log mode, but dofo and the totals refresh happen
    /// in any mode once the checkbox was changed.
    /// </summary>
    private void OnCheckLeave(object e, System.EventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false) && this.checkEdited)))
        {
            this.BeginEditing();
        }
        if (this.checkEdited)
        {
            this.dofo = true;
            this.ShowTotals();
        }
    }

    /// <summary>
    /// dofo is set on every leave, even without a change; a checked close box while
    /// MainForm.IsLoggedIn shows the ManageClosing warning before the totals refresh.
    /// </summary>
    private void OnCloseCheckLeave(object e, System.EventArgs m)
    {
        if (((this.isAdding == false)
                    && ((this.LogEnabled == false) && this.checkEdited)))
        {
            this.BeginEditing();
        }
        this.dofo = true;
        if (this.checkEdited)
        {
            if (((this.checkBoxClose.Checked & MainForm.IsLoggedIn)))
            {
                this.amountFormatter.ShowWarning(MenuCommands.WarningKind.ManageClosing);
            }

            this.ShowTotals();
        }
    }

    /// <summary>
    /// Highlights the focused checkbox; OnCheckExit restores checkBoxLeaveColor.
    /// </summary>
    private void OnCheckEnter(object e, System.EventArgs m)
    {
        ((System.Windows.Forms.CheckBox)(e)).BackColor = System.Drawing.Color.AntiqueWhite;
    }

    private void OnCheckExit(object e, System.EventArgs m)
    {
        ((System.Windows.Forms.CheckBox)(e)).BackColor = this.checkBoxLeaveColor;
    }

    /// <summary>
    /// Clears itemsView's filter so Find searches all items, sets lookupName to the found ItemCode
    /// and returns its NewNote; when the key is not found both are empty strings.
    /// </summary>
    private string FindDisplayName(string e)
    {
        this.itemsView.RowFilter = "";
        int num = this.itemsView.Find(e);
        string item_Price_Result = "";
        this.lookupName = "";

        if ((num != -1))
        {
            this.lookupName = this.itemsView[num].Row["ItemCode"].ToString().Trim();
            item_Price_Result = this.itemsView[num].Row["NewNote"].ToString().Trim();
        }

        return item_Price_Result;
    }

    /// <summary>
    /// Reloads faux with the notes of document e while the grid is detached; a failed query is
    /// ignored and leaves the table empty, and it needs the connection already open.
    /// </summary>
    private void LoadNotes(string e)
    {
        this.notesGrid.DataSource = null;

        try
        {

            if ((this.notesView.Count > 0))
            {
                this.inventoryData.faux.Clear();
            }
        }
        catch
        {
        }

        this.selectNotesCommand.Parameters["ViewName"].Value = e;
        try
        {

            this.inventoryData.faux.Load(this.selectNotesCommand.ExecuteReader());
        }
        catch
        {
        }

        this.notesGrid.DataSource = this.notesView;

        // Loaded notes are marked unchanged so they do not show as edits.
        this.inventoryData.faux.AcceptChanges();
    }

    /// <summary>
    /// Same pattern as LoadNotes for fawp, keyed by the RecordID parameter.
    /// </summary>
    private void LoadLinks(string e)
    {
        this.linksGrid.DataSource = null;
        try
        {

            if ((this.linkView.Count > 0))
            {
                this.inventoryData.fawp.Clear();
            }
        }
        catch
        {
        }

        this.selectLinksCommand.Parameters["RecordID"].Value = e;
        try
        {

            this.inventoryData.fawp.Load(this.selectLinksCommand.ExecuteReader());
        }
        catch
        {
        }

        this.linksGrid.DataSource = this.linkView;
        this.inventoryData.fawp.AcceptChanges();
    }

    private void LoadContacts(string e, string exist)
    {
        this.contactsGrid.DataSource = null;
        try
        {

            if ((this.contactView.Count > 0))
            {
                this.inventoryData.fawn.Clear();
            }
        }
        catch
        {
        }
        // An empty end-user code is replaced by the fixed value "aaFixCust" before the contacts
        // query runs.
        if (string.IsNullOrEmpty(exist))
        {
            exist = "aaFixCust";
        }

        this.selectContactsCommand.Parameters["ViewName"].Value = e;
        this.selectContactsCommand.Parameters["EndUser_Code"].Value = exist;
        try
        {

            this.inventoryData.fawn.Load(this.selectContactsCommand.ExecuteReader());
        }
        catch
        {
        }

        this.contactsGrid.DataSource = this.contactView;
        this.inventoryData.fawn.AcceptChanges();
    }

    /// <summary>
    /// Takes the item of the current line, reads two code columns from its itemsView row and
    /// refills CategoryList with the entries MainForm.FillItemsByKey gives for each; when the item
    /// is not found, both codes are passed as empty strings.
    /// </summary>
    private void LoadWarnings()
    {
        string code = "";
        string code1 = "";
        int num = this.BindingContext[this.SourceLines].Position;

        this.itemsView.RowFilter = "";
        int num2 = this.itemsView.Find(this.SourceLines[num].Row["ItemCode"].ToString().Trim());
        if ((num2 != -1))
        {
            code = this.itemsView[num2].Row[StringTable.Lookup(101158)].ToString().Trim();
            code1 = this.itemsView[num2].Row[StringTable.Lookup(355927)].ToString().Trim();
        }

        this.CategoryList.Clear();
        MainForm.FillItemsByKey(code, this.CategoryList);
        MainForm.FillItemsByKey(code1, this.CategoryList);

    }
}
