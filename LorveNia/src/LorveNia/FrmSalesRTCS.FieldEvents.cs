/*
 * Handles field events and data loading for a tabbed sales form whose page is chosen by ajzg. When
 * the sale id changes, LoadSale reads the dates and exchange rate from the current ajzt row,
 * reloads the detail lines through a command, recalculates line costs and totals, and calls
 * LoadCustomer to rebuild the address list and, for new or edited records, copy customer defaults
 * into the sale row. The key, mouse and change handlers share flags: ajwe, ajwf and ajwg record
 * that the user touched a date, combo or check box, and ajwc is set when a change is kept. When
 * neither ajvs nor ajvr is set, typing first calls EditRecord. RefreshToolbar clears the touch
 * flags, commits the pending edit, sets the toolbar for the current page and then shows that
 * page's record count.
 */
using System;  
using System.ComponentModel;  
using System.Data;  
using System.Data.Odbc;  
using System.Drawing;  
using System.IO;  
using System.Windows.Forms;  
using static LorveNia.LorveNiaEnum;
namespace LorveNia  
{  
    public partial class FrmSalesRTCS : MDIForm  
    {
        /// <summary>
        /// Restores saved grid layouts for pages 2, 3 and 4 from their streams. Each stream is
        /// rewound before the restore so reading starts at offset 0, and rewound again afterwards
        /// so the next restore also starts there. Pages 0, 1 and 5 have no layout to restore.
        /// </summary>
        private void RestoreGridLayout_Click(object sender, EventArgs e)
        {
            switch (ajzg.SelectedIndex)
            {
                case 2:
                    akkw.Seek(0, SeekOrigin.Begin);
                    akdt.RestoreLayoutFromStream(akkw);
                    akkw.Seek(0, SeekOrigin.Begin);
                    akkx.Seek(0, SeekOrigin.Begin);
                    akdp.RestoreLayoutFromStream(akkx);
                    akkx.Seek(0, SeekOrigin.Begin);
                    break;
                case 3:
                    akky.Seek(0, SeekOrigin.Begin);
                    akey.RestoreLayoutFromStream(akky);
                    akky.Seek(0, SeekOrigin.Begin);
                    akkz.Seek(0, SeekOrigin.Begin);
                    akeo.RestoreLayoutFromStream(akkz);
                    akkz.Seek(0, SeekOrigin.Begin);
                    break;
                case 4:
                    akla.Seek(0, SeekOrigin.Begin);
                    akfn.RestoreLayoutFromStream(akla);
                    akla.Seek(0, SeekOrigin.Begin);
                    break;
            }

            // Runs after any page's restore, so when FrmMain.pbIsCost is off, akdy and akdz end up
            // hidden whatever the restored layout said.
            if (!FrmMain.pbIsCost)
            {
                akdy.Visible = false;
                akdz.Visible = false;
            }
        }  
  
        /// <summary>
        /// Runs when the toolbar is refreshed. Each page sets its own toolbar state through
        /// RefreshColor, and the status bar count is always updated at the end.
        /// </summary>
        private void pMToolBarFirst_RefreshToolbar(object sender, EventArgs e)  
        {  
            // The touch flags are cleared so that a control changed later is not treated as user
            // input from before the refresh.
            ajwe = false;  
            ajwf = false;  
            ajwg = false;  
            ajvx = false;  
  
            // ajvx is false while EndCurrentEdit commits the pending edit, so SaleId_Modified does
            // not start DialogAction for changes raised by that commit. Setting ajvx afterwards
            // also stops DoubleText_Leave and IntegerText_Leave from reformatting.
            this.BindingContext[this.ajzt].EndCurrentEdit();  
            ajvx = true;  
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;  
  
            switch (ajzg.SelectedIndex)  
            {  
                case 0:  
                    // On page 0, if ajvs or ajvr is set, only save, restore and delete stay
                    // enabled and the totals are recalculated. Otherwise the toolbar state stored
                    // in ajvl is applied.
                    if (ajvs || ajvr)  
                    {  
                        RefreshColor(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);  
                        CalculateTotals();  
                    }  
                    else  
                    {  
                        RefreshColor(ajvl);  
                    }  
                    break;  
                case 1:  
                    RefreshColor(RefreshToolbarText.DisableAll);  
                    FormatAmountTextBoxes();  
                    break;  
                case 2:  
                    // Page 2 fetches items from the server only while akbv is empty, so later
                    // visits reuse the loaded list.
                    if (akbv.Count == 0)  
                    {  
                        GetItemFromServer();  
                    }  
                    RefreshColor(RefreshToolbarText.DisableAll);  
                    break;  
                case 3:  
                    RefreshColor(RefreshToolbarText.DisableAll);  
                    break;  
                case 4:  
                    RefreshColor(RefreshToolbarText.PrintOnly);  
                    // On tab 4 the second list (akda, the customers by name) is moved to the customer
                    // selected in ajzu, and LoadSalesData runs only when the position actually changes.
                    if (BindingContext[this.ajzu].Position != -1)  
                    {  
                        // The buyer name of the customer at ajzu's current position is the key for
                        // the Find on akda.
                        int liPosition = this.akda.Find (ajzu[ BindingContext[ajzu].Position]["BuyerName"].ToString ());  
                        if (liPosition != BindingContext[this.akda].Position)  
                        {  
                            BindingContext[this.akda].Position = liPosition;  
                            LoadSalesData();  
                        }  
                        
                    }  
                    
                    break;  
                case 5:  
  
                    RefreshColor(RefreshToolbarText.DisableAll);  
                    break;  
                 
            }  
  
            // The wait cursor is reset before the count is shown. An exception thrown by a page
            // step would skip both lines.
            System.Windows.Forms.Cursor.Current = Cursors.Default;  
            ShowRecordCount();  
        }  
  
        /// <summary>
        /// Writes the record count of the current page to the main status label, formatted with
        /// FrmMain.pszNumberF. Pages 0 and 1 count ajzt, page 2 counts akbv, page 3 akcp and page 4
        /// akdb. Page 5 has no case, so the label keeps its previous text.
        /// </summary>
        private void ShowRecordCount()  
        {  
            switch (ajzg.SelectedIndex )  
            {  
                case 0:  
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " +  
                        (this.ajzt.Count).ToString(FrmMain.pszNumberF);  
                    break;  
                case 1:  
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " +  
                        (this.ajzt.Count).ToString(FrmMain.pszNumberF);  
                    break;  
                case 2:  
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " +  
                        (this.akbv.Count).ToString(FrmMain.pszNumberF);  
                    break;  
                case 3:  
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " +  
                        (this.akcp.Count).ToString(FrmMain.pszNumberF);  
                    break;  
                case 4:  
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " +  
                       (akdb.Count).ToString(FrmMain.pszNumberF);  
                    break;  
            }  
        }  
        /// <summary>
        /// Loads one sale into the form. It moves the customer list to the sale's customer and
        /// calls LoadCustomer, sets the date pickers and the exchange rate, reloads SalesDetail for
        /// asSaleId, recalculates line costs and totals, and then loads inventory lookups for the
        /// sale.
        /// </summary>
        private void LoadSale(string asSaleId)  
        {  
            Cursor cursorCache = System.Windows.Forms.Cursors.WaitCursor;  
            System.Windows.Forms.Cursor.Current = cursorCache;  
  
            // ajwg is cleared before akbz is unchecked, so a CheckedChanged handler that tests
            // ajwg does not treat the uncheck as a user edit.
            ajwe = false;  
            ajwg = false;  
            ajwc = false;  
            akbz.Checked = false;  
            int current = this.BindingContext[this.ajzt].Position;  
            // With no current sale row, the cursor is reset and nothing is loaded.
            if (current == -1)  
            { 
                System.Windows.Forms.Cursor.Current = Cursors.Default; 
                return; 
            }  
            
            // LoadCustomer reads the customer at ajzu's position, so that position must be set
            // from akio first.
            this.BindingContext[this.ajzu].Position = ajzu.Find(akio.EditValue);  
            LoadCustomer();  
  
            // ajvs is the new-record case. All three dates default to FrmMain.pdDate, and the
            // second and third pickers take only its date part.
            if (ajvs)  
            {  
                akbj.Value = FrmMain.pdDate;  
                akbk.Value = akbj.Value.Date;  
                akcq.Value = akbj.Value.Date;  
            }  
            else  
            {  
                // The casts throw on a null or non-DateTime value, and the empty catch then keeps
                // whatever the remaining pickers held. For example, if Due_date is null, akbj
                // takes Sale_date while akbk and akcq keep their previous values.
                try  
                {  
                    akbj.Value = (DateTime)this.ajzt[current]["Sale_date"];  
                    akbk.Value = (DateTime)this.ajzt[current]["Due_date"];  
                    akcq.Value = (DateTime)this.ajzt[current]["Pay_date"];  
                }  
                catch{} 
            }  
  
            // A missing or non-double Exchange_rate falls back to 1, and the check below also
            // turns a stored 0 into 1, so ajxe is never 0 after loading.
            try  
            {  
                ajxe = (double)this.ajzt[current]["Exchange_rate"];  
            }  
            catch  
            {  
                ajxe = 1;  
            }  
  
            if (ajxe == 0)  
            {  
                ajxe = 1;  
            }  
  
            try
            {
                // Old detail rows are removed before the reload, so lines from the previously
                // shown sale do not stay in the table.
                this.ajzx.SalesDetail.Clear();
            }  
            catch {}  
  
            // The sale id is bound to ajtl's sale_id parameter. The shared connection is opened
            // only when it is closed.
            ajtl.Parameters["sale_id"].Value = asSaleId;  
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)  
            {  
                FrmMain.ConnectionStd.Open();  
            }  
  
            try  
            {  
                this.ajzx.SalesDetail.Load(ajtl.ExecuteReader());  
            }  
            catch { }  
            // Close follows the caught load, so the connection is closed even when the query or
            // the load fails. A failure in Open itself is not caught.
            FrmMain.ConnectionStd.Close();  
  
            // The count comes from the binding manager of ajvo, the view over the loaded detail
            // rows. Zero rows skip the cost loop and clear the totals.
            int liLoop = this.BindingContext[this.ajvo].Count;  
            if (liLoop > 0)  
            {
                double lnrQty;
                double lnrCost;

                for (int i = 0; i < liLoop; ++i)  
                {  
                    try  
                    {  
                        // A null or non-double qty or cost_per_unit is treated as 0, and that
                        // line's stored cost is then left unchanged.
                        lnrQty = (double)this.ajvo[i].Row["qty"];  
                    }  
                    catch  
                    {  
                        lnrQty = 0;  
                    }  
                    try  
                    {  
                        lnrCost = (double)this.ajvo[i].Row["cost_per_unit"];  
                    }  
                    catch   
                    {  
                        lnrCost = 0;  
                    }  
  
                    // Cost is recalculated only when both qty and unit cost are positive. The
                    // product is converted to decimal and rounded to FrmMain.piDecimal places
                    // using the FrmMain.pMRound mode. For example, qty 3 and unit cost 1.255 give
                    // 3.765, which becomes 3.76 with banker's rounding or 3.77 with away-from-zero
                    // at 2 places.
                    if ((lnrCost > 0) && (lnrQty > 0))  
                    {  
                        this.ajvo[i].Row["cost"] =  
                            Convert.ToDouble(Math.Round(Convert.ToDecimal(lnrQty * lnrCost), FrmMain.piDecimal, FrmMain.pMRound));  
                        this.ajvo[i].EndEdit();  
                    }  
                }  
  
                CalculateTotals();  
                // AcceptChanges runs after the cost recalculation and CalculateTotals, so the recalculated
                // costs are not counted as user edits of the loaded document.
                ajvo.Table.AcceptChanges();   
                // Clearing Sort puts the detail rows back in the order the table holds them. The
                // inventory lookups for the same sale id run after that.
                this.ajvo.Sort = "";   
                subLookupInventory(asSaleId);  
                LoadInventoryCS(asSaleId);  
            }  
            else  
            {  
                // A sale with no detail lines shows zero totals and an empty address list.
                ClearTotals();  
            }  
  
            System.Windows.Forms.Cursor.Current = Cursors.Default;  
        }  
        /// <summary>
        /// The loop body runs once with i equal to 0, so the four total boxes show zero formatted
        /// with FrmMain.pszNumberFi, akcn is emptied and the address list akby is cleared.
        /// </summary>
        private void ClearTotals()  
        {  
            for (int i = 0; i < 1; i++)  
            {  
                this.akgb.Text = i.ToString(FrmMain.pszNumberFi);
                akga.Text = i.ToString(FrmMain.pszNumberFi);
                akfz.Text = i.ToString(FrmMain.pszNumberFi);
                akfy.Text = i.ToString(FrmMain.pszNumberFi);
                akcn.Text = "";  
            }  
            akby.Items.Clear();  
        }  
        /// <summary>
        /// Rebuilds akby from the selected customer's address fields. For a new record, or for an
        /// edit made while the customer editor akio has focus, it also copies the customer's tax,
        /// discount, term, currency, payment account and address into the current sale row and
        /// recalculates totals. It ends by loading the customer's serials.
        /// </summary>
        private void LoadCustomer()  
        {  
  
            // A new record is skipped until ValidateSaleId has accepted its id and set ajvw. The
            // method is also skipped when there are no sale rows.
            if ((ajvw == false && ajvs)  
                || ajzt.Count == 0)  
            {  
                return;  
            }  
  
            // ajwc is saved and cleared here and put back at the end, so any handler that sets it
            // while customer fields are written leaves the flag as it was on entry.
            bool lbRunOnce = ajwc;  
            ajwc = false;  
  
            int current = this.BindingContext[this.ajzu].Position;
  
            // Only non-blank address parts are added, one per line, in the order address_1,
            // address_2, address_3, city, then zip with state.
            akby.Items.Clear();  
            if (current != -1)  
            {  
                try  
                {  
                    if (!string.IsNullOrEmpty(this.ajzu[current]["address_1"].ToString().Trim()))  
                    {  
                        akby.Items.Add(this.ajzu[current]["address_1"].ToString().Trim().TrimEnd(new char[] { }));  
                        // akcn shows the translated word Total followed by the first address line.
                        // It is set only when address_1 is not blank.
                        akcn.Text = FrmMain.GetWord ("Total") + " : " + this.ajzu[current]["address_1"].ToString().Trim();  
                    }  
                }  
                catch  
                { akby.Items.Add("");  
                }  
  
                try  
                {  
                    if (!string.IsNullOrEmpty(this.ajzu[current]["address_2"].ToString().Trim()))  
                        akby.Items.Add(this.ajzu[current]["address_2"].ToString().Trim().TrimEnd(new char[] { }));  
                }  
                catch  
                {  
                }  
                try  
                {  
                    if (!string.IsNullOrEmpty(this.ajzu[current]["address_3"].ToString().Trim()))  
                        akby.Items.Add(this.ajzu[current]["address_3"].ToString().Trim().TrimEnd(new char[] { }));  
                }  
                catch  
                {  
                }  
                try  
                {  
                    if (!string.IsNullOrEmpty(this.ajzu[current]["city"].ToString().Trim()))  
                        akby.Items.Add(this.ajzu[current]["city"].ToString().Trim().TrimEnd(new char[] { }));  
                }  
                catch  
                {  
                }  
                try  
                {  
                    // Zip and state are joined with a space on one line, and this line is added
                    // only when zip is not blank. A blank state leaves a trailing space after the
                    // zip.
                    if (!string.IsNullOrEmpty(this.ajzu[current]["zip"].ToString().Trim()))  
                        akby.Items.Add(this.ajzu[current]["zip"].ToString().Trim().TrimEnd(new char[] { }) + " " + this.ajzu[current]["state"].ToString().Trim().TrimEnd(new char[] { }));  
                }  
                catch  
                {  
                }  
                // Defaults are copied only when FrmMain.pbIsEmpty is set, and either the record is
                // new or it is being edited from the customer editor. Other edits keep the values
                // already stored in the sale.
                if ((ajvs || (ajvr && akio.EditorContainsFocus)) && FrmMain.pbIsEmpty)  
                {  
  
                    this.ajvp = (DataRowView)this.BindingContext[this.ajzt].Current;  
                    this.ajvp["tax_id"] = this.ajzu[current]["tax_id"];  
                    ajvp["tax_type"] = this.ajzu[current]["tax_type"];  
                    ajvp["pax_per"] = this.ajzu[current]["pax_per"];  
                    ajvp["sales_id"] = this.ajzu[current]["sales_id"];  
                    ajvp["discount_per"] = this.ajzu[current]["discount_per"];  
                    ajvp["discount_comp"] = this.ajzu[current]["discount_comp"];  
                    ajvp["shipvia"] = this.ajzu[current]["user_define01"];  
                    ajvp["branch_no"] = this.ajzu[current]["current_balance"];  
                    ajvp["Term_id"] = this.ajzu[current]["Term_id"];  
                    ajvp["currency_id"] = this.ajzu[current]["currency_id"];  
                    string lsCurrencyID = "";  
                    try  
                    {  
                        lsCurrencyID = this.ajzu[current]["currency_id"].ToString().Trim();  
                    }  
                    catch  
                    {  
                    }  
  
                    // With no currency, the exchange rate is set to 1 and the first currency entry
                    // is selected. Otherwise SetExchangeRate applies the currency.
                    if (string.IsNullOrEmpty(lsCurrencyID))  
                    {  
                        this.ajxe = 1;  
                        this.akbq.SelectedIndex = 0;  
                        ajvp["exchange_rate"] = 1;  
                    }  
                    else  
                    {  
                        SetExchangeRate(lsCurrencyID);  
                    }  
  
                    // The customer's payment_metd is looked up in ajzy. When it is not found (-1),
                    // acc_no keeps its current value.
                    int liPosition = this.ajzy.Find(this.ajzu[current]["payment_metd"].ToString());  
  
                    if (liPosition != -1)  
                    {  
                        ajvp["acc_no"] = this.ajzy[liPosition]["acc_no"];  
                    }  
                    ajvp["ad1"] = this.ajzu[current]["address_1"];  
                    ajvp["ad2"] = this.ajzu[current]["address_2"];  
                    ajvp["ad3"] = this.ajzu[current]["address_3"];  
                    ajvp["cit"] = this.ajzu[current]["city"];  
                    ajvp["sta"] = this.ajzu[current]["state"];  
                    ajvp["zip"] = this.ajzu[current]["zip"];  
                    ajvp["cou"] = this.ajzu[current]["country"];  
                    // EndEdit commits all copied columns together. akbw is then reset to its first
                    // entry, and the totals are recalculated with the new tax and discount values.
                    ajvp["type"] = FrmMain.pbExclusive;  
                    ajvp.EndEdit();  
                    akbw.SelectedIndex = 0;  
                    CalculateTotals();  
                }  
  
                // Serials are loaded for every selected customer, whatever the edit mode.
                LoadCustomerSerials(ajzu[current]["cust_id"]);  
            }
  
            ajwc = lbRunOnce;  
        }  
        /// <summary>
        /// Replaces InventorySerial1 with the serials returned by ajto for the given customer id.
        /// The table is cleared first, so if the query fails the table stays empty. The shared
        /// connection is opened if it is closed and is closed again afterwards.
        /// </summary>
        private void LoadCustomerSerials(object aoCustId)  
        {  
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)  
            {  
                FrmMain.ConnectionStd.Open();  
            }  
  
            if (this.ajzx.InventorySerial1.Rows.Count > 0)  
            {  
                this.ajzx.InventorySerial1.Clear();  
            }  
  
            ajto.Parameters["@p_co_id"].Value = aoCustId;  
            try  
            {  
                this.ajzx.InventorySerial1.Load(ajto.ExecuteReader());  
            }  
            catch   
            {}  
            FrmMain.ConnectionStd.Close();  
        }  
        /// <summary>
        /// The sale is reloaded on an id change only while ajvz is set, so id changes made while
        /// ajvz is clear do not trigger LoadSale.
        /// </summary>
        private void SaleId_Changed(object sender, EventArgs e)  
        {  
            if (ajvz)  
            {  
                LoadSale(ajzk.Text);  
            }  
  
        }  
        /// <summary>
        /// Enter moves focus to the next control. In new-record mode, once ajxh holds an accepted
        /// id, every other key is rejected with a Can_not_change message, so the id cannot be
        /// edited after acceptance.
        /// </summary>
        private void SaleId_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            char lcKeyAscii = e.KeyChar;  
            int liReturnKey = (int)(Keys.Enter);  
  
            // Keys.Enter has the value 13, the same as the carriage-return character, so this
            // matches the Enter key press.
            if (lcKeyAscii == liReturnKey)
            {
                this.ProcessTabKey(true);
            }
            else
            {
                bool lbEdit = ajvs;
                if (lbEdit)
                {
                    if (!string.IsNullOrEmpty(ajxh))
                    {
                        ajvq.SendMessageBox(ErrorMessage.Can_not_change);
                        e.Handled = true;
                    }
                }
            }
        }  
        /// <summary>
        /// DialogAction runs only in new or edit mode, and only while ajvx is set, which
        /// RefreshToolbar does after it has committed the pending edit.
        /// </summary>
        private void SaleId_Modified(object sender, EventArgs e)  
        {  
            if ((ajvr || ajvs) && ajvx)  
            {  
                DialogAction();  
            }  
        }  
        /// <summary>
        /// Accepts a typed sale id for a new record. An empty id is refused and focus returns to
        /// the id box. When CheckExisting reports the id as unused and none is accepted yet, it
        /// writes the id and the default fields into the current row, stores the id as the last
        /// used number, applies address 0 and sets ajvw. If an id was already accepted, the method
        /// returns without changes.
        /// </summary>
        private void ValidateSaleId()  
        {
            string lsTemp = ajzk.Text.Trim(); 
            
            if (string.IsNullOrEmpty(lsTemp))
            {
                ajvq.SendMessageBox(ErrorMessage.Please_enter_code);
                this.ajzk.Select();
                return;
            }  
  
            if (!ajvq.CheckExisting(4, lsTemp))  
            {  
                if (string.IsNullOrEmpty(ajxh))  
                {  
                    // ajxh holds the accepted id. SaleId_KeyPress uses it to block later edits,
                    // and the check above keeps a second validation from writing the row again.
                    ajxh = lsTemp;
                    this.ajvp = (DataRowView)this.BindingContext[this.ajzt].Current;  
                    this.ajvp.BeginEdit();  
                    ajvp["Sale_id"] = lsTemp;  
                    ajvp["search"] = lsTemp;  
                    ajvp["employee_id"] = FrmMain.psEmployee_id;  
                    ajvp["type"] = FrmMain.pbExclusive;  
                    ajvp["tax_type"] = FrmMain.pbTaxOnTotal;  
                    ajvp["store_id"] = "";  
                    ajvp.EndEdit();  
                    akby.Items.Clear();  
                    // The last number is saved per department under the SARTCS_id key when
                    // FrmMain.pbDepartmentNo is set, and through SaveLastNumberLo with 3
                    // otherwise.
                    if (FrmMain.pbDepartmentNo)  
                    {  
                        ajvq.SaveLastNumberDep(FrmMain.pszDepartmentNo, "SARTCS_id", lsTemp);  
                    }  
                    else  
                    {  
                        ajvq.SaveLastNumberLo(3, lsTemp);  
                    }  
                    ApplyAddress(0);  
                    // Setting ajvw stops SaleId_Validating from running ValidateSaleId again and
                    // lets LoadCustomer fill the new record.
                    ajvw = true;  
                }  
                else  
                {  
                    return; 
                }  
  
            }  
            else  
            {  
                ajvq.SendMessageBox( ErrorMessage.Existing_Code);  
                this.ajzk.Select();  
                // For an id that is already in use, ajxv is advanced by AddNumber and written as
                // sale_id of the row at ajwt. The binding moves back to that row, and ajxh is
                // cleared so that the next validation can accept an id.
                ajxv = ajvq.AddNumber(ajxv);  
                ajzt[ajwt]["sale_id"] = ajxv;  
                this.BindingContext[this.ajzt].Position = ajwt;
                ajxh = string.Empty;
            }
        }  
  
        /// <summary>
        /// Validates only new records whose id has not been accepted. e.Cancel is never set, so
        /// focus is allowed to leave even when the id was refused.
        /// </summary>
        private void SaleId_Validating(object sender, CancelEventArgs e)  
        {  
            if (ajvs == true && !ajvw)  
            {  
                ValidateSaleId();  
            }  
        }  
        private void Customer_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            if (ajvs == false)  
            {  
                // In view mode, any key other than Esc or Enter starts editing (EditRecord) and marks
                // the form as changed.
                if (ajvr == false && e.KeyChar != 27 && e.KeyChar != '\r')  
                {  
                    EditRecord();  
                    ajwc = true;  
                }  
            }  
        }  
        /// <summary>
        /// Enter is turned into a Tab keystroke. Any key marks the date as touched through ajwe,
        /// which LoadSale and RefreshToolbar clear.
        /// </summary>
        private void Date_KeyDown(object sender, KeyEventArgs e)  
        {  
            if (e.KeyCode == Keys.Return)  
            {  
                System.Windows.Forms.SendKeys.Send("{TAB}");  
            }  
            ajwe = true;  
        }  
        private void Date_MouseDown(object sender, MouseEventArgs e)  
        {  
            ajwe = true;  
        }  
        private void ComboBox_KeyDown(object sender, KeyEventArgs e)  
        {  
            if (e.KeyCode == Keys.Return)  
            {  
                System.Windows.Forms.SendKeys.Send("{TAB}");  
            }  
            ajwf = true;  
        }  
        /// <summary>
        /// In view mode, editing starts only when ajwf shows that the user used the combo by key or
        /// mouse, so an index change made by code after the flag was cleared does not start
        /// editing.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)  
        {  
            if (ajvs == false)  
            {
                if (ajvr == false && ajwf)
                {
                    EditRecord();
                    ajwc = true;  
                }
            }  
        }  
        private void ComboBox_MouseDown(object sender, MouseEventArgs e)  
        {  
            ajwf = true;  
        }  
  
        /// <summary>
        /// Enter moves focus forward. Up and Down change a date value, so in view mode they start
        /// editing like typing does.
        /// </summary>
        private void DateValue_KeyDown(object sender, KeyEventArgs e)  
        {  
            if (e.KeyCode == Keys.Return)  
            {  
                this.ProcessTabKey(true);  
            }  
  
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)  
            {  
                if (ajvs == false)  
                {  
                    if (!ajvr)  
                    {  
                        EditRecord();  
                        ajwc = true;  
                    }  
                }  
            }  
            ajwe = true;  
  
        }  
        private void ExchangeRate_Leave(object sender, EventArgs e)  
        {  
            // lbRun is true in new-record mode and otherwise follows ajvr, so the rate is reparsed
            // only while a record is being entered or edited.
            bool lbRun;  
            if (ajvs == true)  
            {  
                lbRun = true;  
            }  
            else  
            {  
                lbRun = ajvr;  
            }  
            // The exchange rate is reparsed only after typing set ajwb. Non-numeric text leaves
            // ajxe as it was.
            if (lbRun && ajwb)  
            {  
                ajwb = false;  
                TextBox leSource = (TextBox)sender;  
  
                double dblRate;
                if (double.TryParse(leSource.Text, out dblRate))
                {
                    ajxe = dblRate;
                }
            }  
        }  
        /// <summary>
        /// Any key other than Enter, Esc included, sets ajwb, so ExchangeRate_Leave reparses the
        /// rate when focus leaves.
        /// </summary>
        private void ExchangeRate_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            if (ajvs == false)  
            {  
                if (ajvr == false && e.KeyChar != 27 && e.KeyChar != '\r')  
                {  
                    EditRecord();  
                    ajwc = true;  
                }  
            }  
            if (e.KeyChar != '\r')  
            {  
                ajwb = true;  
            }  
        }  
        /// <summary>
        /// Reformats a numeric box with FrmMain.pszNumberF when focus leaves, but only while ajvx
        /// is clear. Text that double.Parse rejects throws, and the empty catch leaves it as typed.
        /// </summary>
        private void DoubleText_Leave(object sender, EventArgs e)  
        {  
            if (!ajvx)  
            {  
                try  
                {  
                    TextBox loSource = (TextBox)sender;  
                    double lcValue = double.Parse(loSource.Text);  
                    loSource.Text = lcValue.ToString(FrmMain.pszNumberF);  
                }  
                catch  
                {  
                }  
            }  
        }  
        /// <summary>
        /// Unlike the double and integer handlers, this one does not check ajvx and reformats only
        /// in new or edit mode.
        /// </summary>
        private void DecimalText_Leave(object sender, EventArgs e)  
        {  
            if (ajvs == true || ajvr)  
            {  
                TextBox loSource = (TextBox)sender;
                // Non-numeric text, an empty box included, is left as typed.
                decimal iValue;
                if (decimal.TryParse(loSource.Text, out iValue))
                {
                    loSource.Text = iValue.ToString(FrmMain.pszNumberF);
                }
            }  
        }  
  
        /// <summary>
        /// int.Parse uses integer style, so text with a group separator such as 1,234, or with
        /// decimals, throws and is left as typed. akab is formatted with pszNumberF, and every
        /// other box with pszNumberFi.
        /// </summary>
        private void IntegerText_Leave(object sender, EventArgs e)  
        {  
            if (!ajvx)  
            {  
                try  
                {  
                    TextBox loSource = (TextBox)sender;  
                    int liValue = int.Parse(loSource.Text);  
  
                    if (loSource.Name == akab.Name)  
                    {  
                        loSource.Text = liValue.ToString(FrmMain.pszNumberF);  
                    }  
                    else  
                    {  
                        loSource.Text = liValue.ToString(FrmMain.pszNumberFi);  
                    }  
                }  
                catch  
                {  
                }  
            }  
        }  
  
  
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            if (ajvs == false)  
            {  
                if (ajvr == false && e.KeyChar != 27 && e.KeyChar != '\r')  
                {  
                    EditRecord();  
                    ajwc = true;  
                }  
            }  
        }  
  
        /// <summary>
        /// Delete raises no KeyPress, so it is caught here to start editing in view mode, and it
        /// returns without moving focus. Enter and Down move to the next control, and Up moves to
        /// the previous one.
        /// </summary>
        private void TextBox_KeyDown(object sender, KeyEventArgs e)  
        {  
            if (ajvs == false)  
            {  
                if (ajvr == false && e.KeyCode == Keys.Delete)  
                {  
                    EditRecord();  
                    ajwc = true;   
                    return;  
                }  
            }  
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)  
            {  
                this.ProcessTabKey(true);  
                return;  
            }  
            if (e.KeyCode == Keys.Up)  
            {  
                this.ProcessTabKey(false);  
            }  
        }  
        /// <summary>
        /// Applies the same view-mode rule as TextBox_KeyPress: any key other than Esc or Enter
        /// starts editing and sets ajwc.
        /// </summary>
        private void MemoText_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            if (ajvs == false)  
            {  
                if (ajvr == false && e.KeyChar != 27 && e.KeyChar != '\r')  
                {  
                    EditRecord();  
                    ajwc = true;  
                }  
            }  
        }  
        /// <summary>
        /// Works like TextBox_KeyDown, so Enter and Down in a memo box move focus instead of adding
        /// a line.
        /// </summary>
        private void MemoText_KeyDown(object sender, KeyEventArgs e)  
        {  
            if (ajvs == false)  
            {  
                if (ajvr == false && e.KeyCode == Keys.Delete)  
                {  
                    EditRecord();  
                    ajwc = true;   
                    return;  
                }  
            }  
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down)  
            {  
                this.ProcessTabKey(true);  
                return;  
            }  
            if (e.KeyCode == Keys.Up)  
            {  
                this.ProcessTabKey(false);  
            }  
        }  
        /// <summary>
        /// Enter moves to the next control. Any key marks the check box as touched through ajwg,
        /// which the CheckedChanged handlers test.
        /// </summary>
        private void CheckBox_KeyPress(object sender, KeyPressEventArgs e)  
        {  
            CheckBox loSource = (CheckBox)sender;  
  
            switch (e.KeyChar)  
            {  
                case '\r':  
                    this.ProcessTabKey(true);  
                    break;  
                  
            }  
            ajwg = true;  
        }  
        private void CheckBox_MouseDown(object sender, MouseEventArgs e)  
        {  
            ajwg = true;  
        }  
        private void CheckBox_CheckedChanged(object sender, EventArgs e)  
        {  
            // Only user-driven check changes (ajwg set) switch view mode into editing and run
            // CalculateTotals.
            if (ajvs == false && ajvr == false && ajwg)  
            {  
                EditRecord();  
            }  
            // ajwc is set on every check change, including changes made by code.
            ajwc = true;  
            if (ajwg)  
            {  
                CalculateTotals();  
            }  
        }  
        /// <summary>
        /// Follows the same edit rule as CheckBox_CheckedChanged. When the user checks akbz while
        /// detail lines exist and FrmMain.pbIsWarningOn is set, it also shows the
        /// Please_print_before_closing message before recalculating totals.
        /// </summary>
        private void PrintCheck_CheckedChanged(object sender, EventArgs e)  
        {  
            if (ajvs == false && ajvr == false && ajwg)  
            {  
                EditRecord();  
            }  
            ajwc = true;  
            if (ajwg)  
            {  
                if (akbz.Checked)
                {
                    if (ajvo.Count > 0)
                    {
                        if (FrmMain.pbIsWarningOn)
                        {
                            ajvq.SendMessageBox(ErrorMessage.Please_print_before_closing);
                        }
                    }
                }
  
                CalculateTotals();  
            }  
        }
             
        /// <summary>
        /// A focused check box gets an AntiqueWhite background, and CheckBox_Leave puts back the
        /// color held in ajvn.
        /// </summary>
        private void CheckBox_Enter(object sender, EventArgs e)  
        {  
            CheckBox loSource = (CheckBox)sender;  
            loSource.BackColor = Color.AntiqueWhite;  
        }  
        private void CheckBox_Leave(object sender, EventArgs e)  
        {  
            CheckBox loSource = (CheckBox)sender;  
            loSource.BackColor = ajvn;  
        }  
  
    }  
}
