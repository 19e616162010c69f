/*
 * Handles editing of inventory request lines: item lookup and barcode scans add or find rows in
 * the acwn detail view, cell validation keeps each line's Qty, NetWeight, PackQty and Weight in
 * step, and submit-time checks test lot numbers, stock and serial totals. The Qty, NetWeight and
 * PackQty handlers run only while acwz is set and clear it when done; acww and acwu decide whether
 * edits are committed through EditRecord or left to the surrounding edit mode. Serial entry runs
 * in this order: ShowSerialPanel filters adeb and adec to one item and sets column defaults, row
 * edits go through ApplySerialSelection, and OnSerialPanelClose validates the serials and writes
 * their total back to the acwn line.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace LorveNia;

public partial class FrmInventoryReq : MDIForm
{
    private void OnItemLookUpProcessNewValue(object e, ProcessNewValueEventArgs g)
    {
        // With `as`, a sender of another type gives null; the EditValue read below then throws,
        // the catch swallows it, and text stays empty.
        CustomGridLookUpEdit customGridLookUpEdit = e as CustomGridLookUpEdit;
        // The do/while(false) is a breakable block: each break jumps straight to clearing acxm and
        // marking the event handled.
        do
        {
            string text = "";
            try
            {
                text = customGridLookUpEdit.EditValue.ToString();
            }
            catch
            {
            }

            // A non-empty edit value goes to ProcessItemCode, and an Escape keystroke is sent to
            // the focused control.
            if (!string.IsNullOrEmpty(text))
            {
                this.ProcessItemCode(text);
                SendKeys.Send("{ESCAPE}");
            }
            else
            {
                // With no edit value, the typed search text is the fallback; acxl is cleared only
                // when SearchItemID returns a non-empty result for it.
                if (string.IsNullOrEmpty(this.adfc.SearchText))
                {
                    break;
                }

                if (string.IsNullOrEmpty(this.SearchItemID(this.adfc.SearchText)))
                {
                    break;
                }

                this.acxl = false;
            }
        } while (false);

        // acxm is cleared on every path, including both early breaks.
        this.acxm = false;

        // Handled is set on every path, so the editor always treats the typed value as processed.
        g.Handled = true;
    }

    private void OnItemLookUpQueryPopUp(object e, CancelEventArgs g)
    {
        // Only in online inventory mode is aczu.Inventory refreshed through acwr.GetInventoryPIx,
        // just before the dropdown opens.
        if (FrmMain.pbIsOnlineInv)
        {
            this.acwr.GetInventoryPIx(this.aczu.Inventory);
        }
    }

    private void OnIgnoredEvent(object e, EventArgs g)
    {
    }

    private void OnQtyValidated(object e, EventArgs g)
    {
        do
        {
            double num2 = 0.0;
            // The handler acts only when acwz is set and acww or acwu is also set.
            if (!(this.acww || this.acwu) || !this.acwz)
            {
                break;
            }

            bool flag = false;
            string text = "";
            try
            {
                // The in-progress editor value comes first; if it is missing, the focused row's
                // display text for column adcf is used.
                text = this.adcb.EditingValue.ToString();
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.adcb.GetFocusedRowCellDisplayText(this.adcf).ToString();
            }

            // The target row comes from _intCurrentRow, which IncrementExistingItem sets when it
            // adds a new row.
            int num4 = this._intCurrentRow;
            double result = 0.0;
            try
            {
                flag = double.TryParse(text, out result);
            }
            catch
            {
                flag = false;
            }

            double num5 = 0.0;
            double num6 = 0.0;
            try
            {
                // A DBNull or non-double value makes the cast throw, and the catch leaves the
                // factor at 0.
                num5 = (double)this.acwn[num4].Row["PackQty"];
            }
            catch
            {
            }

            try
            {
                num6 = (double)this.acwn[num4].Row["NetWeight"];
            }
            catch
            {
            }

            // Any non-zero parsed value counts, negatives included; a failed parse or zero resets
            // both Qty and Weight to 0.
            if (flag && result != 0.0)
            {
                if (num4 != -1)
                {
                    this.acwn[num4].Row["Qty"] = result;
                    if (num5 != 0.0)
                    {
                        // Weight = Qty × PackQty, rounded in decimal to FrmMain.piDecimal places
                        // with midpoint mode FrmMain.pMRound; for example, Qty 4 with PackQty 2.5
                        // gives Weight 10.
                        this.acwn[num4].Row["Weight"] =
                            Convert.ToDouble(
                                Math.Round(Convert.ToDecimal(result * num5), FrmMain.piDecimal, FrmMain.pMRound));
                    }

                    // NetWeight is derived only for "I" and "R" lines that have no NetWeight yet,
                    // so a value already entered is never overwritten.
                    if ((this.acwn[num4].Row["TxnType"].ToString().Trim() == "I" ||
                         this.acwn[num4].Row["TxnType"].ToString().Trim() == "R") && num6 == 0.0)
                    {
                        // aczq is searched for the line's item to get its ConvertFactor and UOM;
                        // when the item is not found, NetWeight is left as it is.
                        int num7 = this.aczq.Find(this.acwn[num4].Row["Item"].ToString());
                        if (num7 != -1)
                        {
                            try
                            {
                                num2 = (double)this.aczq[num7]["ConvertFactor"];
                            }
                            catch
                            {
                            }

                            if (num2 != 0.0)
                            {
                                // When the line's UOM matches aczq's UOM, NetWeight = Qty ×
                                // factor, otherwise Qty ÷ factor, rounded to 5 places; with Qty 3
                                // and factor 12 that gives 36 or 0.25.
                                if (this.acwn[num4]["UOM"].ToString().Trim() == this.aczq[num7]["UOM"].ToString().Trim())
                                {
                                    this.acwn[num4].Row["NetWeight"] = Math.Round(result * num2, 5);
                                }
                                else
                                {
                                    this.acwn[num4].Row["NetWeight"] = Math.Round(result / num2, 5);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                this.acwn[num4].Row["Qty"] = 0;
                this.acwn[num4].Row["Weight"] = 0;
            }

            // EndEdit and CalculateTotal are skipped when the quantity column sits at visible index 0.
            if (this.adcf.VisibleIndex != 0)
            {
                this.acwn[num4].EndEdit();
                this.CalculateTotal();
            }

            // Clearing acwz makes this handler and the other validated handlers do nothing until
            // acwz is set again.
            this.acwz = false;
        } while (false);
    }

    private void OnNetWeightValidated(object e, EventArgs g)
    {
        do
        {
            double num2 = 0.0;
            // Same gate as OnQtyValidated: acwz must be set, along with acww or acwu.
            if (!(this.acww || this.acwu) || !this.acwz)
            {
                break;
            }

            bool flag = false;
            string text = "";
            try
            {
                text = this.adcb.EditingValue.ToString();
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.adcb.GetFocusedRowCellDisplayText(this.adch).ToString();
            }

            int num4 = this._intCurrentRow;
            double result = 0.0;
            try
            {
                flag = double.TryParse(text, out result);
            }
            catch
            {
                flag = false;
            }

            double num5 = 0.0;
            try
            {
                // The current Qty decides the case: NetWeight drives Qty only while Qty is still
                // 0, and an unreadable Qty counts as 0.
                num5 = (double)this.acwn[num4].Row["Qty"];
            }
            catch
            {
            }

            double num6 = 0.0;
            try
            {
                num6 = (double)this.acwn[num4].Row["PackQty"];
            }
            catch
            {
            }

            // Any other case (unparsable or zero input, or a row whose Qty is already non-zero)
            // goes to the else branch and writes 0 to NetWeight.
            if (flag && result != 0.0 && num5 == 0.0)
            {
                if (num4 != -1)
                {
                    if (this.acwn[num4].Row["TxnType"].ToString().Trim() == "I" ||
                        this.acwn[num4].Row["TxnType"].ToString().Trim() == "R")
                    {
                        int num7 = this.aczq.Find(this.acwn[num4].Row["Item"].ToString());
                        if (num7 != -1)
                        {
                            try
                            {
                                num2 = (double)this.aczq[num7]["ConvertFactor"];
                            }
                            catch
                            {
                            }

                            if (num2 != 0.0)
                            {
                                // This is the reverse of OnQtyValidated: with the same UOM, Qty =
                                // NetWeight ÷ factor, otherwise × factor; NetWeight 36 with factor
                                // 12 gives Qty 3.
                                if (this.acwn[num4]["UOM"].ToString().Trim() == this.aczq[num7]["UOM"].ToString().Trim())
                                {
                                    num5 = Math.Round(result / num2, 5);
                                }
                                else
                                {
                                    num5 = Math.Round(result * num2, 5);
                                }
                            }

                            // Qty is written even when the factor is 0 or unreadable; it then
                            // keeps its value of 0, and so does Weight.
                            this.acwn[num4].Row["Qty"] = num5;
                            if (num6 != 0.0)
                            {
                                // Weight is recomputed from the derived Qty and PackQty with the
                                // same decimal rounding used in OnQtyValidated.
                                this.acwn[num4].Row["Weight"] =
                                    Convert.ToDouble(
                                        Math.Round(Convert.ToDecimal(num5 * num6), FrmMain.piDecimal, FrmMain.pMRound));
                            }
                        }
                    }

                    // The entered NetWeight is stored for every transaction type, not only "I" and
                    // "R".
                    this.acwn[num4].Row["NetWeight"] = result;
                }
            }
            else
            {
                this.acwn[num4].Row["NetWeight"] = 0;
            }

            // Unlike OnQtyValidated, EndEdit and CalculateTotal run here whatever the column
            // position.
            this.acwn[num4].EndEdit();
            this.CalculateTotal();
            this.acwz = false;
        } while (false);
    }

    /// <summary>
    /// This handler uses the binding position rather than _intCurrentRow to pick the row, and it runs
    /// regardless of acww and acwu.
    /// </summary>
    private void OnPackQtyValidated(object e, EventArgs g)
    {
        do
        {
            if (!this.acwz)
            {
                break;
            }

            bool flag = false;
            string text = "";
            try
            {
                text = this.adcb.EditingValue.ToString();
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(text))
            {
                text = this.adcb.GetFocusedRowCellDisplayText(this.adcj).ToString();
            }

            // A position of -1 skips the update branch, but the else branch still indexes the row
            // with it.
            int position = this.BindingContext[this.acwn].Position;
            double result = 0.0;
            try
            {
                flag = double.TryParse(text, out result);
            }
            catch
            {
                flag = false;
            }

            double num3 = 0.0;
            try
            {
                num3 = (double)this.acwn[position].Row["Qty"];
            }
            catch
            {
            }

            // PackQty must be strictly positive, while the Qty and NetWeight handlers accept any
            // non-zero value.
            if (flag && result > 0.0)
            {
                if (position != -1)
                {
                    this.acwn[position].Row["PackQty"] = result;
                    // Weight is recomputed only when Qty is non-zero; otherwise the earlier Weight
                    // stays as it was.
                    if (num3 != 0.0)
                    {
                        this.acwn[position].Row["Weight"] =
                            Convert.ToDouble(
                                Math.Round(Convert.ToDecimal(num3 * result), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                }
            }
            else
            {
                // A rejected PackQty zeroes Weight but leaves the stored PackQty unchanged.
                this.acwn[position].Row["Weight"] = 0;
            }

            this.acwn[position].EndEdit();
            this.CalculateTotal();
            this.acwz = false;
        } while (false);
    }

    private void OnSelectDetailClick(object e, EventArgs g)
    {
        string text = "";
        do
        {
            try
            {
                // If the row lookup throws, text stays empty, none of the branches match, and the
                // click does nothing.
                text = this.acwn[this.BindingContext[this.acwn].Position]["TxnType"].ToString().Trim();
            }
            catch
            {
            }

            // "O" goes to ShowSerialDetail and "I" goes to writeGoodsItem. Of the remaining types, only "R" reaches the
            // lot picker; the others break out of the loop, and among them only "F" opens the
            // serial panel.
            if (text == "O")
            {
                this.ShowSerialDetail();
            }
            else if (text == "I")
            {
                this.writeGoodsItem();
            }
            else
            {
                // Within the else branch this test always holds, because "O" was already handled
                // above.
                if (!(text == "O"))
                {
                    if (text != "R")
                    {
                        break;
                    }
                }

                this.SelectLotNumber();
            }

            // Returning here skips the "F" check below, so it is reached only through the break.
            return;
        } while (false);

        if (text == "F")
        {
            this.ShowSerialPanel();
        }
    }

    /// <summary>
    /// The selected lot reference is stored in FromLocation and its expiry date in TxnDate. The
    /// dialog is given no id (0), as LoadData reads only the item.
    /// </summary>
    private void SelectLotNumber()
    {
        // The row is fixed before the modal dialog opens, so the result goes to the line that was
        // current at the click.
        int position = this.BindingContext[this.acwn].Position;
        int num = position;
        string text = "";
        DateTime dtExpiryDate = DateTime.Today;
        using (FrmLotNumber frmLotNumber = new FrmLotNumber())
        {
            FrmLotNumber frmLotNumber2 = frmLotNumber;
            frmLotNumber2.LoadData(this.acwn[num]["Item"].ToString(),
                0);
            // The dialog's reference and expiry date are read after it closes, but they are
            // written to the row only when bSelect is set.
            frmLotNumber.ShowDialog(this);
            text = frmLotNumber.szReference;
            dtExpiryDate = frmLotNumber.dtExpiryDate;
            if (frmLotNumber.bSelect)
            {
                this.acwn[num]["FromLocation"] = text;
                this.acwn[num]["TxnDate"] = dtExpiryDate;
                this.acwn[num].EndEdit();
                // EditRecord runs only outside the acww/acwu states, matching OnBarcodeEntered.
                if (!this.acww && !this.acwu)
                {
                    this.EditRecord();
                }
            }
        }
    }

    /// <summary>
    /// Every "O" and "R" line must have a non-empty FromLocation; TxnType is compared untrimmed
    /// here, unlike the validated handlers.
    /// </summary>
    private bool ValidateLotNumbers()
    {
        bool result = true;
        int num = 0;
        while (num < this.acwn.Count)
        {
            bool flag = this.acwn[num]["TxnType"].ToString() == "O";
            bool flag2 = this.acwn[num]["TxnType"].ToString() == "R";
            if ((flag || flag2) && string.IsNullOrEmpty(this.acwn[num]["FromLocation"].ToString()))
            {
                result = false;
                // One message is shown for each failing line, and the loop goes on, so all missing
                // lot numbers are reported in one pass.
                MessageBox.Show(FrmMain.GetWord("No Please Enter Lot Number For Stock") + "[" +
                                this.acwn[num]["Item"].ToString() + "]",
                    FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }

            num++;
        }

        return result;
    }

    /// <summary>
    /// For each "O" and "R" line, acvc is queried with the item and FromLocation. If the query
    /// fails or returns something unparsable, num2 is 0 for that line.
    /// </summary>
    private bool ValidateStockAvailable()
    {
        bool result = true;
        double num2 = 0.0;
        int num = 0;
        while (true)
        {
            if (num >= this.acwn.Count)
            {
                break;
            }

            bool flag = this.acwn[num]["TxnType"].ToString() == "O";
            bool flag2 = this.acwn[num]["TxnType"].ToString() == "R";
            if (flag || flag2)
            {
                this.acvc.Parameters["Item"].Value = this.acwn[num]["Item"];
                this.acvc.Parameters["FromLocation"].Value = this.acwn[num]["FromLocation"];
                // The available quantity is reset for each line, so a failed query never reuses an
                // earlier line's result.
                num2 = 0.0;
                try
                {
                    // A query that throws or returns nothing numeric leaves num2 at 0, so any
                    // positive Qty on that line fails the check.
                    double.TryParse(this.acvc.ExecuteScalar().ToString(), out num2);
                }
                catch
                {
                }

                // The line fails when its Qty is greater than the available stock; Qty 5 against 3
                // available fails, while Qty 3 passes.
                if ((double)this.acwn[num]["Qty"] > num2)
                {
                    result = false;
                    MessageBox.Show(
                        FrmMain.GetWord("Cannot Submit The Zero Inventory") + "[" +
                        this.acwn[num]["Item"].ToString() + "]",
                        FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                }
            }

            num++;
        }

        return result;
    }

    private void ResetInputLanguage(object e, EventArgs g)
    {
        // Switches the keyboard input language back to the system default whenever another one is
        // active.
        if (InputLanguage.CurrentInputLanguage != InputLanguage.DefaultInputLanguage)
        {
            InputLanguage.CurrentInputLanguage = InputLanguage.DefaultInputLanguage;
        }
    }

    private void OnBarcodeEntered(object e, EventArgs g)
    {
        do
        {
            // An empty scan box is ignored, so clearing addj causes no lookup.
            if (string.IsNullOrEmpty(this.addj.Text))
            {
                break;
            }

            string text = this.addj.Text;
            this.ProcessBarcode(text);
            // In the acww or acwu states the scan stays part of the open edit; otherwise
            // EditRecord commits it and acxg is set.
            if (this.acww || this.acwu)
            {
                break;
            }

            this.EditRecord();
            this.acxg = true;
        } while (false);
    }

    /// <summary>
    /// Resolution order: the code is checked with SearchItemID first, then FrmMain.GetItemID, then as an
    /// order code in adet. Only the order-code path sets flag2 and adds an order line to aczx.
    /// </summary>
    private void ProcessBarcode(string e)
    {
        bool flag2 = false;
        do
        {
            string text = e;
            if (!string.IsNullOrEmpty(text))
            {
                bool flag3;
                // A code that SearchItemID recognises is used as it was scanned; otherwise
                // GetItemID's result replaces it.
                if (string.IsNullOrEmpty(this.SearchItemID(text)))
                {
                    text = FrmMain.GetItemID(text);
                    if (!string.IsNullOrEmpty(text))
                    {
                        flag3 = false;
                    }
                    else
                    {
                        // As a last resort the scanned code is treated as an order code, and the
                        // order's item becomes the item code.
                        text = this.GetItemByOrderNo(e);
                        if (string.IsNullOrEmpty(text))
                        {
                            flag3 = true;
                        }
                        else
                        {
                            flag2 = true;
                            // The caption shows the scanned order code joined to SearchItemID's result for
                            // the resolved item.
                            this.aczm.Text = e + "-" + this.SearchItemID(text);
                            flag3 = false;
                        }
                    }
                }
                else
                {
                    flag3 = false;
                }

                if (flag3)
                {
                    // An unresolved code beeps at 550 Hz for one second, shows an error, then
                    // clears and refocuses addj for the next scan.
                    Console.Beep(550, 1000);
                    MessageBox.Show(
                        FrmMain.GetWord("Error!") + "Item Code = " + e + "'", FrmMain.psTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                    this.addj.Text = "";
                    this.addj.Focus();
                    break;
                }

                if (flag2)
                {
                    // A second scan of the same item and order code is rejected with a beep alone,
                    // and no row is added.
                    if (this.IsNewOrderLine(text, e))
                    {
                        // AllowNew is switched on only around this AddNew, so the grid cannot add
                        // order rows itself.
                        this.aczx.AllowNew = true;
                        this.BindingContext[this.aczx].AddNew();
                        int num = this.BindingContext[this.aczx].Position;
                        // adet is searched again with the scanned code to copy the order fields;
                        // if it is not found, the added row is left without them.
                        int num2 = this.adet.Find(e);
                        if (num2 != -1)
                        {
                            this.aczx[num]["Item"] = text;
                            this.aczx[num]["FromLocation"] = this.adet[num2]["FromLocation"];
                            this.aczx[num]["Reference"] = e;
                            this.aczx[num]["OrderNo"] = this.adet[num2]["OrderNo"];
                            this.aczx[num]["ToLocation"] = this.adet[num2]["ToLocation"];
                            this.aczx[num]["Supplier"] = this.adet[num2]["Supplier"];
                            this.aczx[num]["TxnDate"] = this.adet[num2]["TxnDate"];
                            this.aczx[num]["AllowModify"] = true;
                            this.aczx[num].EndEdit();
                        }

                        this.aczx.AllowNew = false;
                    }
                    else
                    {
                        Console.Beep(550, 1000);
                        this.addj.Text = "";
                        this.addj.Focus();
                        break;
                    }
                }

                // A repeat scan of an existing item adds 1 to its Qty. A new item gets a fresh row
                // from IncrementExistingItem, which Getinventory then fills.
                if (!this.IncrementExistingItem(text))
                {
                    this.Getinventory(text);
                    this.CalculateTotal();
                    this.addj.Text = "";
                }
                else
                {
                    this.addj.Text = "";
                }

                this.addj.Focus();
            }
        } while (false);
    }

    /// <summary>
    /// When the item is found in addl, Qty goes up by 1 and Weight is recomputed (Qty 2 to 3 with
    /// PackQty 0.5 gives Weight 1.5). Otherwise a new acwn row is added, its position is stored in
    /// _intCurrentRow, and the method returns false.
    /// </summary>
    private bool IncrementExistingItem(string e)
    {
        double num = 0.0;
        // The match is looked up in addl, but a new row is added to acwn, so the two views must
        // show the same lines for a repeat scan to be counted.
        int num3 = this.addl.Find(e);
        if (num3 != -1)
        {
            // Qty rises by 1, and Weight is recomputed only when PackQty can be read and is
            // non-zero.
            double num4 = (double)this.addl[num3]["Qty"] + 1.0;
            try
            {
                num = (double)this.addl[num3]["PackQty"];
            }
            catch
            {
            }

            if (num != 0.0)
            {
                this.addl[num3]["Weight"] =
                    Convert.ToDouble(
                        Math.Round(Convert.ToDecimal(num4 * num), FrmMain.piDecimal, FrmMain.pMRound));
            }

            this.addl[num3]["Qty"] = num4;
            this.addl[num3].EndEdit();
            this.CalculateTotal();
            return true;
        }

        this.BindingContext[this.acwn].AddNew();
        // _intCurrentRow points at the new row, and the later Getinventory and OnQtyValidated
        // calls rely on it.
        this._intCurrentRow = this.BindingContext[this.acwn].Position;
        return false;
    }

    private string GetItemByOrderNo(string e)
    {
        string result = "";
        try
        {
            // Returns the Item of the adet row matching the code, or an empty string when there is
            // no match or the lookup throws.
            int num = this.adet.Find(e);
            if (num != -1)
            {
                result = this.adet[num]["Item"].ToString();
            }
        }
        catch
        {
        }

        return result;
    }

    private bool IsNewOrderLine(string e, string g)
    {
        bool result = false;
        do
        {
            DataView dataView = this.aczx;
            // Single quotes are doubled for DataView filter syntax, so an item "A'B" becomes
            // 'A''B'; a null order code filters as empty.
            string rowFilter = "Item='" + e.Replace("'", "''") + "' AND OrderNo='" + (g ?? "").Replace("'", "''") + "'";
            dataView.RowFilter = rowFilter;
            // Any row already holding this item and order code means the line is not new.
            if (this.aczx.Count != 0)
            {
                break;
            }

            result = true;
        } while (false);

        // The filter is cleared on both paths, so callers see the whole aczx view afterwards.
        this.aczx.RowFilter = "";
        return result;
    }

    private bool ValidateSerialQuantities()
    {
        bool result = true;
        double num3 = 0.0;
        // Serial rows with zero or unreadable Qty are deleted first, walking backwards so
        // deletions don't shift rows not yet visited.
        for (int num = this.adeb.Count - 1; num >= 0; num--)
        {
            try
            {
                num3 = (double)this.adeb[num]["Qty"];
            }
            catch
            {
                num3 = 0.0;
            }

            if (num3 == 0.0)
            {
                this.adeb[num].Delete();
            }
        }

        double num2 = 0.0;
        num3 = 0.0;
        for (int num5 = 0; num5 < this.acwn.Count; num5++)
        {
            // Only "F" lines with a positive Qty are checked against their serial rows.
            if (this.acwn[num5]["TxnType"].ToString() == "F")
            {
                try
                {
                    num2 = (double)this.acwn[num5]["Qty"];
                }
                catch
                {
                    num2 = 0.0;
                }

                if (num2 > 0.0)
                {
                    string text = this.acwn[num5]["Item"].ToString();
                    this.adeb.RowFilter = "Item='" + text.Replace("'", "''") + "'";
                    // NetWeight on an "F" line is set to the number of serial rows for its item,
                    // not to a weight.
                    this.acwn[num5]["NetWeight"] = this.adeb.Count;
                    this.acwn[num5].EndEdit();
                    num3 = 0.0;
                    for (int i = 0; i < this.adeb.Count; i++)
                    {
                        try
                        {
                            num3 += (double)this.adeb[i]["Qty"];
                        }
                        catch
                        {
                        }
                    }

                    // The serial Qty total must equal the line Qty exactly: line Qty 5 with serial
                    // rows 2 and 3 passes, while 2 and 2 fails.
                    if (num2 != num3)
                    {
                        result = false;
                        MessageBox.Show(
                            FrmMain.GetWord("Cannot Submit The Zero Inventory") + "[" + text + "]", FrmMain.psTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        // adeb keeps the last checked item's filter when this returns.
        return result;
    }

    private void OnResetSerialClick(object e, EventArgs g)
    {
        // Rebuilds the serial rows for the item stored in acyd and turns select-all off.
        this.ResetSerialRows(this.acyd);
        this._GroupCheckQR.pbIsSelectAll = false;
    }

    private void LoadSerialList(object e)
    {
        // The shared connection is opened only when closed, and it is closed afterwards even if it
        // was already open on entry.
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
        {
            FrmMain.ConnectionStd.Open();
        }

        this.aczu.InventorySerialQ1.Clear();
        this.acvy.Parameters["Item"].Value = e;
        try
        {
            // A failed query is swallowed, leaving InventorySerialQ1 empty after the Clear above.
            this.aczu.InventorySerialQ1.Load(this.acvy.ExecuteReader());
        }
        catch
        {
        }

        FrmMain.ConnectionStd.Close();
    }

    private void ResetSerialRows(string e)
    {
        // Every row visible in adeb is deleted from the last one back, then one row is added for
        // each adec row with Qty 0 and Selected false.
        int num = this.adeb.Count - 1;
        int num3;
        while (true)
        {
            if (num < 0)
            {
                int num2 = 0;
                while (true)
                {
                    if (num2 >= this.adec.Count)
                    {
                        // Setting acwu marks the form as editing, which OnSerialPanelClose needs
                        // before it writes the serial total back.
                        this.acwu = true;
                        return;
                    }

                    // New rows take Item, ToLocation and SysTimeStamp from the column defaults
                    // that ShowSerialPanel sets.
                    this.BindingContext[this.adeb].AddNew();
                    num3 = this.BindingContext[this.adeb].Position;
                    this.adeb[num3]["FromLocation"] = this.adec[num2]["FromLocation"];
                    this.adeb[num3]["Reference"] = this.adec[num2]["Reference"];
                    this.adeb[num3]["OrderNo"] = this.adec[num2]["OrderNo"];
                    this.adeb[num3]["Selected"] = false;
                    this.adeb[num3]["Qty"] = 0;
                    this.adeb[num3]["QtyAvailable"] = this.adec[num2]["QtyAvailable"];
                    this.adeb[num3].EndEdit();
                    num2++;
                }
            }

            this.adeb[num].Delete();
            num--;
        }
    }

    private void ShowSerialPanel()
    {
        object value = this.acwn[this.BindingContext[this.acwn].Position]["Item"];
        this.LoadSerialList(value);
        GridCheckMarksSQ gridCheckMarksSQ = this._GroupCheckQR;
        gridCheckMarksSQ.pbIsEdit = false;
        // acxv is set to 4 and the toolbar is limited to delete while the serial panel addn is in
        // front.
        this.acxv = 4;
        FrmMain.pdTimeStamp = this.acwr.GetTimeStamp();
        this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
        this.addn.BringToFront();
        // PackQty is kept in acxy so that OnSerialPanelClose can turn the serial Qty total into
        // Weight.
        this.acxy = (double)this.acwn[this.BindingContext[this.acwn].Position]["PackQty"];
        this.acyd = this.acwn[this.BindingContext[this.acwn].Position]["Item"].ToString();
        // These column defaults fill in every serial row added later, through ResetSerialRows or
        // the grid.
        this.adeb.Table.Columns["Item"].DefaultValue = this.acyd;
        if (string.IsNullOrEmpty(this.acwn[this.BindingContext[this.acwn].Position]["ToLocation"].ToString().Trim()))
        {
            // A line with a blank ToLocation falls back to the form-wide FrmMain.pszLocation.
            this.adeb.Table.Columns["ToLocation"].DefaultValue = FrmMain.pszLocation;
        }
        else
        {
            this.adeb.Table.Columns["ToLocation"].DefaultValue =
                this.acwn[this.BindingContext[this.acwn].Position]["ToLocation"].ToString().Trim();
        }

        this.adeb.Table.Columns["SysTimeStamp"].DefaultValue = FrmMain.pdTimeStamp;
        // Both serial views are filtered to the current item, so the later Find calls and Count
        // totals cover only its rows.
        this.adeb.RowFilter = "Item='" + this.acyd.Replace("'", "''") + "'";
        this.adec.RowFilter = "Item='" + this.acyd.Replace("'", "''") + "'";
    }

    private void OnSerialRowLeave(object e, EventArgs g)
    {
        // acwy records a cell change; on leaving the row, the editor is closed and the row
        // committed before ApplySerialSelection reads it.
        if (this.acwy)
        {
            this.addr.CloseEditor();
            this.addr.UpdateCurrentRow();
            this.acwy = false;
            this.ApplySerialSelection();
        }
    }

    private void OnSerialCellChanged(object e, EventArgs g)
    {
        this.acwy = true;
    }

    private void LoadSerialDetail(string e)
    {
        // The grid is detached from its source while InventorySerialQDetail is reloaded, then
        // attached to adeb again.
        this.addq.DataSource = null;
        try
        {
            this.aczu.InventorySerialQDetail.Clear();
        }
        catch
        {
        }

        OdbcParameter odbcParameter = this.acvz.Parameters["Item"];
        odbcParameter.Value = e;
        if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
        {
            FrmMain.ConnectionStd.Open();
        }

        try
        {
            this.aczu.InventorySerialQDetail.Load(this.acvz.ExecuteReader());
        }
        catch
        {
        }

        FrmMain.ConnectionStd.Close();
        // AcceptChanges marks the loaded rows as unchanged, so only later edits count as changes.
        this.aczu.InventorySerialQDetail.AcceptChanges();
        this.addq.DataSource = this.adeb;
        this._GroupCheckQR.pbIsSelectAll = true;
    }

    private bool ApplySerialSelection()
    {
        bool result = false;
        if (this.adeb.Count == 0)
        {
            return result;
        }

        // The current serial row's Reference is looked up in adec, which ShowSerialPanel filtered
        // to the same item.
        int num = this.adec.Find(this.adeb[this._intCurrentRowRR]["Reference"]);
        if (num != -1)
        {
            this.adeb[this._intCurrentRowRR]["FromLocation"] = this.adec[num]["FromLocation"];
            this.adeb[this._intCurrentRowRR]["OrderNo"] = this.adec[num]["OrderNo"];
            this.adeb[this._intCurrentRowRR]["Selected"] = false;
            this.adeb[this._intCurrentRowRR]["Modify"] = true;
            // A match takes the whole available quantity: QtyAvailable 7 sets both Qty and
            // QtyAvailable to 7, and the row is marked Modify.
            this.adeb[this._intCurrentRowRR]["Qty"] = this.adec[num]["QtyAvailable"];
            this.adeb[this._intCurrentRowRR]["QtyAvailable"] = this.adec[num]["QtyAvailable"];
            this.adeb[this._intCurrentRowRR].EndEdit();
            result = true;
        }
        else
        {
            // Without a match the row is left marked Selected and an error message is shown.
            this.adeb[this._intCurrentRowRR]["Selected"] = true;
            this.acwr.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reocord_Founded);
        }

        // The index is reset to -1 only when no serial rows remain visible.
        if (this.adeb.Count == 0)
        {
            this._intCurrentRowRR = -1;
        }

        return result;
    }

    /// <summary>
    /// Nothing happens unless ValidateSerialQuantities returns true.
    /// </summary>
    private void OnSerialPanelClose(object e, EventArgs g)
    {
        if (!this.ValidateSerialQuantities())
        {
            return;
        }

        // pbIsEdit is copied to acwu only when it is true, so closing the panel never clears acwu.
        if (this._GroupCheckQR.pbIsEdit)
        {
            this.acwu = this._GroupCheckQR.pbIsEdit;
        }

        if (this.acww || this.acwu)
        {
            double result = 0.0;
            try
            {
                // The Qty total comes from the serial grid's column summary; an unreadable summary
                // counts as 0.
                double.TryParse(this.addr.Columns["Qty"].SummaryItem.SummaryValue.ToString(), out result);
            }
            catch
            {
            }

            int position = this.BindingContext[this.acwn].Position;
            if (result != 0.0)
            {
                // Weight = serial total × the PackQty kept in acxy; a total of 4 with PackQty 0.5
                // gives 2.
                this.acwn[position]["Weight"] =
                    Math.Round(result * this.acxy, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                this.acwn[position]["Weight"] = 0;
            }

            this.acwn[position]["Qty"] = result;
            if (this.acww)
            {
                // Only in the acww state does QtyAvailable also follow the serial total.
                this.acwn[position]["QtyAvailable"] = result;
            }

            this.acwn[position].EndEdit();
            this.CalculateTotal();
        }

        // The detail panel is shown again after the write-back, or straight away when neither acww
        // nor acwu is set.
        this.ShowDetailPanel();
    }
}
