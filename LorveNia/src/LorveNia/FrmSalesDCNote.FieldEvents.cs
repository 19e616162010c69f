/*
 * Keeps the debit/credit note form's grid layouts, field navigation, edit-mode switching, document
 * numbering and money totals in step with what the user does. Key, mouse and focus handlers set
 * the flags zng, zni and znj. RefreshButtonStatus clears these flags, and the LostFocus handlers
 * read them to decide whether to call RunEditRecord and set znf. The code-entry handlers share zoc
 * and znb. Once a code is accepted it is stored in zoc and written to the current zpu row, and
 * later key presses are refused. CalculateTotal and ReCalculateTotal read the detail rows in zmu
 * and the current zpu row, and write their sums into the fields zns, znu and znv.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;

using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;

namespace LorveNia
{
    /// <summary>
    /// Summary description for Sales Debit/Credit Note.
    /// </summary>
    public partial class FrmSalesDCNote : MDIForm
    {
        /// <summary>
        /// Saves the grid layouts to the registry, or keeps the default layouts and restores the saved ones.
        /// </summary>
        /// <param name="save">True to save the layouts.</param>
        void SaveRestoreGridLayout(bool save)
        {
            #region "Restore grid layout"

            // The registry key is this.Text followed by the view's Name, so two views share a key
            // only if both parts match, and a change in the form title points every view at a new
            // key.
            if (save)
            {
                zsx.SaveLayoutToRegistry(@"Software\Mo\StarAccNet\" + this.Text + zsx.Name);
                zsw.SaveLayoutToRegistry(@"Software\Mo\StarAccNet\" + this.Text + zsw.Name);
                ztw.SaveLayoutToRegistry(@"Software\Mo\StarAccNet\" + this.Text + ztw.Name);
                zvb.SaveLayoutToRegistry(@"Software\Mo\StarAccNet\" + this.Text + zvb.Name);
                return;
            }

            // Keep the default layouts
            zwc.Seek(0, SeekOrigin.Begin);
            // This branch runs before the registry restore, so the streams hold the layout the
            // views had before any saved one was applied; ResetLayoutMenuItem_Click later reads it
            // back from here. Only zsx and zsw get a copy, so ztw and zvb cannot be reset this
            // way.
            zsx.SaveLayoutToStream(zwc);
            // Rewinding right after the write leaves the stream at its start, which the later
            // RestoreLayoutFromStream call needs in order to read the whole layout.
            zwc.Seek(0, SeekOrigin.Begin);

            // Go to the begin..
            zwd.Seek(0, SeekOrigin.Begin);
            zsw.SaveLayoutToStream(zwd);
            // Seek is very important
            zwd.Seek(0, SeekOrigin.Begin);

            // The views are restored only after both default copies have been taken; swapping the
            // order would store the saved layout as the default.
            zsx.RestoreLayoutFromRegistry(@"Software\Mo\StarAccNet\" + this.Text + zsx.Name);
            zsw.RestoreLayoutFromRegistry(@"Software\Mo\StarAccNet\" + this.Text + zsw.Name);
            ztw.RestoreLayoutFromRegistry(@"Software\Mo\StarAccNet\" + this.Text + ztw.Name);
            zvb.RestoreLayoutFromRegistry(@"Software\Mo\StarAccNet\" + this.Text + zvb.Name);

            #endregion
        }

        /// <summary>
        /// Disables the delete menu items of the column menu.
        /// </summary>
        void GridView_PopupMenuShowing(object e, PopupMenuShowingEventArgs f)
        {
            if (f.MenuType == GridMenuType.Column)
            {
                #region "Disable delete row menu."

                // The entries are chosen by position (indexes 3 and 4), so if the column menu's
                // items change order, other entries would be disabled instead.
                GridViewMenu menu = f.Menu;
                menu.Items[3].Enabled = false;

                #endregion

                #region "Disable delete column menu."

                menu.Items[4].Enabled = false;

                #endregion
            }
        }

        /// <summary>
        /// Adds the reset layout item to the group panel menu.
        /// </summary>
        void GridView_GroupPanelMenuShowing(object e, PopupMenuShowingEventArgs f)
        {
            if (f.MenuType != GridMenuType.Group)
            {
                return;
            }

            // The item added below is tied to ResetLayoutMenuItem_Click and carries the menu in
            // its Tag.
            GridViewGroupPanelMenu menu = f.Menu as GridViewGroupPanelMenu;

            DXMenuItem item = new DXMenuItem(@"สร้าง Layout ตามรูปแบบ", new EventHandler(ResetLayoutMenuItem_Click));
            item.Tag = f.Menu;
            menu.Items.Add(item);
        }

        /// <summary>
        /// Restores the default grid layouts.
        /// </summary>
        void ResetLayoutMenuItem_Click(object e, System.EventArgs f)
        {
            // Each stream is rewound both before and after it is read, so the reset works every
            // time it is chosen, not only the first time.
            zwc.Seek(0, SeekOrigin.Begin);
            zsx.RestoreLayoutFromStream(zwc);
            zwc.Seek(0, SeekOrigin.Begin);
            zwd.Seek(0, SeekOrigin.Begin);
            zsw.RestoreLayoutFromStream(zwd);
            // REALLY important.
            zwd.Seek(0, SeekOrigin.Begin);
        }

        /// <summary>
        /// Refreshes the toolbar for the selected tab.
        /// </summary>
        void RefreshButtonStatus(object e, System.EventArgs f)
        {
            // The interaction flags start over on every refresh, so a LostFocus handler calls
            // RunEditRecord only after a new key press or click.
            zng = false;
            znh = false;
            zni = false;
            znj = false;

            // The action depends on the selected tab of zph. Tab 0 keeps edit toolbars and
            // recalculates the totals while zmy or zmx is set, and otherwise uses the toolbar
            // state kept in zmr. Tab 1 disables everything and calls zys. Tab 2 allows print and
            // Excel. Any other index leaves the toolbar as it is.
            switch (zph.SelectedIndex)
            {
                case 0:
                    if (zmy | zmx)
                    {
                        RunFunUpdateRefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
                        CalculateTotal();
                    }
                    else
                    { RunFunUpdateRefreshToolbarText(zmr); }
                    break;
                case 1:
                    RunFunUpdateRefreshToolbarText(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    zys();
                    break;
                case 2:
                    RunFunUpdateRefreshToolbarText(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
            }

            // The status label is updated after the toolbar so that both match the same tab.
            ChangeLabelText();
        }

        /// <summary>
        /// Shows the record count on the status bar.
        /// </summary>
        void ChangeLabelText()
        {
            switch (zph.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = "";
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = "";
                    break;
                case 2:
                    // Only tab 2 shows a count, taken from zsi and formatted with
                    // FrmMain.pszNumberF; tabs 0 and 1 blank the label.
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + (zsi.Count).ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// Clears the totals.
        /// </summary>
        void ClearTotals()
        {
            // Each total box is reset to zero in the number format, zrt is blanked, and setting
            // SelectedIndex to -1 leaves zpm with nothing selected.
            int zero = 0;

            #region "Grid_text"
            ztp.Text = zero.ToString(FrmMain.pszNumberF);
            zto.Text = zero.ToString(FrmMain.pszNumberF);
            ztn.Text = zero.ToString(FrmMain.pszNumberF);
            ztm.Text = zero.ToString(FrmMain.pszNumberF);
            #endregion

            zrt.Text = "";
            zpm.SelectedIndex = -1;
        }

        /// <summary>
        /// Enter moves focus to the next control instead of being typed. While zmy is set and a
        /// code has already been accepted into zoc, any other key is refused with the
        /// Can_not_change message and marked handled.
        /// </summary>
        void Grid_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs f)
        {
            if (f.KeyChar == 13)        //Enter
            {
                this.ProcessTabKey(true);
                return;
            }

            if (zmy)
            {
                if (string.IsNullOrEmpty(zoc) == false)
                {
                    zmw.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                    f.Handled = true;
                }
            }
        }

        void CodeComboBox_Validated(object e, System.EventArgs f)
        {
            // The pending-change check runs only when zmx or zmy is set and both znc and znh are
            // true; CodeComboBox_Validating clears znh each time, so it has to be set again before
            // this fires once more.
            if ((zmx | zmy) & znc & znh)
            {
                RunCheckPendingChanges();
            }
        }

        /// <summary>
        /// Takes the entered code as the new number, or offers the next one if it exists.
        /// </summary>
        void AutoGenNumber()
        {
            // Surrounding spaces are trimmed, so "  A001 " is handled as "A001". An empty result
            // asks for a code and returns focus to zpl.
            string code = zpl.Text.Trim();

            if (string.IsNullOrEmpty(code))
            {
                zmw.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
                zpl.Select();
                return;
            }

            // When CheckExisting(2, code) returns false, the code is taken as the new number. If
            // zoc already holds a code, nothing is changed, so a number is assigned only once.
            if (zmw.CheckExisting(2, code) == false)
            {
                if (string.IsNullOrEmpty(zoc) == false)
                {
                    return;
                }

                zoc = code;
                // The values go into the row at the binding position of zpu, which is the record
                // being entered. "o" and "J" both receive the code, "w" takes FrmMain.pbTaxOnTotal
                // and "q" is blanked.
                int noRow = this.BindingContext[zpu].Position;
                zpu[noRow]["o"] = code;
                zpu[noRow]["J"] = code;
                zpu[noRow]["w"] = FrmMain.pbTaxOnTotal;
                zpu[noRow]["q"] = "";
                // EndEdit commits the row before the last-used number is stored.
                zpu[noRow].EndEdit();

                // The last number is stored per department through SaveLastNumberDep when
                // FrmMain.pbDepartmentNo is set, and otherwise through SaveLastNumberLo with 3 as
                // the first argument.
                if (FrmMain.pbDepartmentNo)
                {
                    zmw.SaveLastNumberDep(FrmMain.pszDepartmentNo, ReportSetting.Text, code);
                }
                else
                {
                    zmw.SaveLastNumberLo(3, code);
                }
                // Setting znb stops CodeComboBox_Validating from calling this method again for the
                // same record.
                znb = true;
                return;
            }

            // ShowDuplicateCodeError
            zmw.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            zpl.Select();
            // When the code is a duplicate, zol is passed through zmw.AddNumber and written back
            // to column "J" of row znr, which is offered as the next number. The binding is moved
            // back to znr, and zoc is cleared so that the next try is checked again.
            zol = zmw.AddNumber(zol);

            zpu[znr]["J"] = zol;
            this.BindingContext[zpu].Position = znr;
            zoc = string.Empty;
        }

        /// <summary>
        /// Checks the changed code.
        /// </summary>
        /// <returns>True /False </returns>
        bool CheckChangeCode()
        {
            string code = zpl.Text.Trim();

            // The duplicate check comes first. A taken code clears zoc and returns false, so the
            // caller can keep the user in the field.
            if (zmw.CheckExisting(2, code))
            {
                zmw.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
                zpl.Select();
                zoc = string.Empty;
                return false;
            }

            // The code is written only when zoc is empty. Unlike AutoGenNumber, it sets only "o"
            // and "J" and leaves "w" and "q" as they are.
            if (string.IsNullOrEmpty(zoc))
            {
                zoc = code;
                int noRow = this.BindingContext[zpu].Position;
                zpu[noRow]["o"] = code;
                zpu[noRow]["J"] = code;
                zpu[noRow].EndEdit();

                if (FrmMain.pbDepartmentNo)
                {
                    zmw.SaveLastNumberDep(FrmMain.pszDepartmentNo, ReportSetting.Text, code);
                }
                else
                {
                    zmw.SaveLastNumberLo(3, code);
                }
            }
            // True is also returned when zoc already held a code and nothing new was written.
            return true;
        }

        /// <summary>
        /// Numbering runs only while zmy is set and no number has been taken yet (znb false). The
        /// event is never cancelled, so focus may leave even after a duplicate code.
        /// </summary>
        void CodeComboBox_Validating(object e, CancelEventArgs f)
        {
            if (zmy)
            {
                if (znb == false)
                {
                    this.AutoGenNumber();
                }
            }

            znh = false;
        }

        void NumberTextBox_Leave(object e, System.EventArgs f)
        {
            if (zmy | zmx)
            {
                TextBox textBox = (TextBox)e;

                // An empty or non-numeric text is left as typed.
                decimal value;
                // The parse uses the current culture, so the thousands and decimal separators
                // follow the user's settings.
                if (!decimal.TryParse(textBox.Text, out value))
                    return;

                // A parsed value is written back in the common number format. For example,
                // "1234.5" is shown the way FrmMain.pszNumberF formats 1234.5.
                textBox.Text = value.ToString(FrmMain.pszNumberF);
            }
        }

        /// <summary>
        /// The handler acts only while zmy or zmx is set and znk was raised by a key press in the
        /// rate box. It clears znk first, so it acts once per typing round. A text that does not
        /// parse leaves zny at its old value.
        /// </summary>
        void ExchangeRateTextBox_Enter(object e, System.EventArgs f)
        {
            if ((zmy | zmx) & znk)
            {
                znk = false;

                TextBox textBox = (TextBox)e;

                double rate;
                if (double.TryParse(textBox.Text, out rate))
                {
                    zny = rate;
                }
            }
        }

        void ExchangeRateTextBox_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs f)
        {
            // When neither zmy nor zmx is set, any key but Enter or Esc switches the record into
            // editing and marks it changed through znf.
            if (!zmy && !zmx)
            {
                if (f.KeyChar != 13 && f.KeyChar != 27)      //Enter , Esc
                {
                    RunEditRecord();
                    znf = true;
                }
            }

            // Any key but Enter raises znk, so ExchangeRateTextBox_Enter reads the rate the next
            // time it runs.
            if (f.KeyChar != '\r')
            {
                znk = true;
            }
        }

        /// <summary>
        /// Typing in an amount, percent or money box behaves the same way: outside zmy and zmx, any
        /// key but Enter or Esc starts editing and sets znf.
        /// </summary>
        void AmountTextBox_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs f)
        {
            if (!zmy && !zmx)
            {
                if (f.KeyChar != 13 && f.KeyChar != 27)      //Enter , Esc
                {
                    RunEditRecord();
                    znf = true;
                }
            }
        }

        void PercentTextBox_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs f)
        {
            if (!zmy && !zmx)
            {
                if (f.KeyChar != 13 && f.KeyChar != 27)      //Enter , Esc
                {
                    RunEditRecord();
                    znf = true;
                }
            }
        }

        void TextBoxMoveField_KeyDown(object e, System.Windows.Forms.KeyEventArgs f)
        {
            // In view mode, Delete starts editing and returns, so the key does not also move
            // focus.
            if (!zmy && !zmx && f.KeyCode == Keys.Delete)
            {
                RunEditRecord();
                znf = true;
                return;
            }

            #region "Keys state"
            // Down and Return move to the next control and Up moves to the previous one, so the
            // fields can be walked with the arrow keys.
            switch (f.KeyCode)
            {
                case System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.Return://Down ,Enter
                    this.ProcessTabKey(true);
                    break;

                case System.Windows.Forms.Keys.Up://Up
                    this.ProcessTabKey(false);
                    break;
            }
            #endregion
        }

        void MoneyTextBox_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs f)
        {
            if (!zmy && !zmx)
            {
                if (f.KeyChar != 13 && f.KeyChar != 27)      //Enter , Esc
                {
                    RunEditRecord();
                    znf = true;
                }
            }
        }

        void DetailGrid_KeyDown(object e, System.Windows.Forms.KeyEventArgs f)
        {
            // Return is turned into a Tab key stroke so the grid moves to the next cell rather
            // than committing the row.
            if (f.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }

            // zng records that the detail grid was used, so DetailGrid_LostFocus knows to start
            // editing.
            zng = true;
        }

        void DetailGrid_LostFocus(object e, System.EventArgs f)
        {
            // Editing starts only when neither zmy nor zmx is set and the grid was touched since
            // the last toolbar refresh.
            if (!zmy && !zmx & zng)
            {
                RunEditRecord();
                znf = true;
            }
        }

        /// <summary>
        /// The total grid uses the same pattern as the detail grid, but with its own flag zni, set
        /// by key presses and mouse clicks.
        /// </summary>
        void TotalGrid_KeyDown(object e, System.Windows.Forms.KeyEventArgs f)
        {
            if (f.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }

            zni = true;
        }

        void TotalGrid_LostFocus(object e, System.EventArgs f)
        {
            if (!zmy && !zmx & zni)
            {
                RunEditRecord();
                znf = true;
            }
        }

        void TotalGrid_MouseDown(object e, System.Windows.Forms.MouseEventArgs f)
        {
            zni = true;
        }

        void DetailGrid_MouseDown(object e, System.Windows.Forms.MouseEventArgs f)
        {
            zng = true;
        }

        /// <summary>
        /// Enter moves focus on. Up or Down in view mode starts editing, and zng is set in every
        /// case so that leaving the grid is noticed.
        /// </summary>
        void DetailGridText_KeyDown(object e, System.Windows.Forms.KeyEventArgs f)
        {
            if (f.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (f.KeyCode == Keys.Down | f.KeyCode == Keys.Up)
            {
                if (!zmy && !zmx)
                {
                    RunEditRecord();
                    znf = true;
                }
            }

            zng = true;
        }

        /// <summary>
        /// Enter moves focus on. Both a key press and a mouse click set znj, which
        /// CheckBox_LostFocus reads.
        /// </summary>
        void CheckBox_KeyPress(object e, System.Windows.Forms.KeyPressEventArgs f)
        {
            if (f.KeyChar == 13)      //Enter
            {
                this.ProcessTabKey(true);
            }

            znj = true;
        }

        void CheckBox_MouseDown(object e, System.Windows.Forms.MouseEventArgs f)
        {
            znj = true;
        }

        void CheckBox_LostFocus(object e, System.EventArgs f)
        {
            // RunEditRecord is called only in view mode after the box was used, but znf is set on
            // every focus loss.
            if (!zmy && !zmx & znj)
            {
                RunEditRecord();
            }

            znf = true;

            // Totals are recalculated whenever the box was used, in any mode.
            if (znj)
            {
                CalculateTotal();
            }
        }

        /// <summary>
        /// The focused box is highlighted, and CheckBox_Leave restores the colour kept in zmt.
        /// </summary>
        void CheckBox_GotFocus(object e, System.EventArgs f)
        {
            CheckBox checkBox = (CheckBox)e;
            checkBox.BackColor = Color.AntiqueWhite;
        }

        void CheckBox_Leave(object e, System.EventArgs f)
        {
            CheckBox checkBox = (CheckBox)e;
            checkBox.BackColor = zmt;
        }

        /// <summary>
        /// Calculates the totals, discount and VAT of the detail rows and shows them.
        /// </summary>
        void CalculateTotal()
        {
            // The sum of amounts (zns), the discount (znu) and the VAT (znv) start from zero, so
            // each call rebuilds them from the rows.
            zns = 0.0;
            znu = 0.0;
            znv = 0.0;

            double vatRate;
            double netAmount;

            for (int row = 0; row < zmu.Count; row++)
            {
                double amount = 0.0;
                double discountPercent = 0.0;
                double discount = 0.0;
                double vat = 0.0;
                vatRate = 0.0;

                // A cell that is empty or cannot be unboxed as double is treated as 0, so a row
                // with no amount is skipped.
                try
                {
                    amount = (double)zmu[row]["r"];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)zmu[row]["bphb"];
                }
                catch
                {
                }
                try
                {
                    vatRate = (double)zmu[row]["H"];
                }
                catch
                {
                }

                if (amount != 0)
                {
                    zns += amount;

                    // A percentage takes priority over a typed discount. For example, with amount
                    // 1000 and 10 percent, the discount is 100, rounded to FrmMain.piDecimal
                    // places with FrmMain.pMRound.
                    if (discountPercent != 0)
                    {
                        discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            discount = (double)zmu[row]["U"];
                        }
                        catch
                        {
                        }
                    }

                    znu += discount;

                    #region "Calculate VAT goods amount."

                    // When checkBox1 is checked, VAT is added on top, so 900 at 7 percent gives
                    // 63. When it is unchecked, the amount already includes VAT, so 900 - 900/1.07
                    // = 58.878..., which rounds to 58.88 if piDecimal is 2.
                    if (vatRate != 0)
                    {
                        if (checkBox1.Checked)
                        {
                            vat = Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * vatRate / 100)
                                , FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            netAmount = (amount - discount);
                            vat = Convert.ToDouble(Math.Round(Convert.ToDecimal(netAmount - netAmount / (1 + (vatRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }

                    #endregion

                    znv += vat;

                    #region "Replace grid"

                    // The discount worked out from the percentage and the row VAT are written back
                    // into the rows only while zmy or zmx is set; in view mode the rows are not
                    // changed.
                    if (zmy || zmx)
                    {
                        if (discountPercent != 0)
                        {
                            zmu[row]["U"] = discount;
                        }
                        zmu[row]["V"] = vat;
                        zmu[row].EndEdit();
                    }

                    #endregion
                }
            }

            #region "Compute VAT on total."

            // When zqa is checked, the summed row VAT is replaced by one VAT figure worked out on
            // the whole net amount at the rate in column "H" of the current zpu row. This can
            // differ from the sum of the rounded row values.
            if (zqa.Checked)
            {
                vatRate = 0.0;
                try
                {
                    vatRate = (double)zpu[this.BindingContext[zpu].Position]["H"];
                }
                catch
                {
                }

                if (checkBox1.Checked)
                {
                    znv = Convert.ToDouble(Math.Round(Convert.ToDecimal((zns - znu) * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    netAmount = zns - znu;
                    znv = Math.Round(netAmount - netAmount / (1 + (vatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound);
                }
            }

            #endregion

            // ztp shows the VAT and zto the discount, both before zns is turned into the net
            // total.
            ztp.Text = znv.ToString(FrmMain.pszNumberF);
            zto.Text = znu.ToString(FrmMain.pszNumberF);

            // With VAT added on top, the total is amount - discount + VAT, for example 1000 - 100
            // + 63 = 963. With VAT included, the total is 900, since the VAT is already part of
            // it.
            if (checkBox1.Checked)
            {
                zns = Convert.ToDouble(Math.Round(Convert.ToDecimal(zns - znu + znv), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                zns = Convert.ToDouble(Math.Round(Convert.ToDecimal(zns - znu), FrmMain.piDecimal, FrmMain.pMRound));
            }

            ztm.Text = zns.ToString(FrmMain.pszNumberF);
            // Both grid views are refreshed so they show the "U" and "V" values written above.
            ztv.RefreshDataSource();
            zva.RefreshDataSource();
        }

        /// <summary>
        /// Recalculates the totals with the exchange rate and the additional amounts.
        /// </summary>
        void ReCalculateTotal()
        {
            // Works the same way as CalculateTotal but scales the results by the rate in zny, and
            // writes no text boxes; the results stay in zns, znv, znw and znx.
            double totalAmount = 0.0;
            double vatTotal = 0.0;
            double discountTotal = 0.0;
            double additionalAmount = 0;
            double paidAmount = 0;
            double vatRate;

            zns = 0.0;
            znu = 0.0;
            znv = 0.0;

            // Row VAT is added even when the rate is 0; both formulas then give 0, so the sum is
            // the same as when such rows are skipped.
            for (int row = 0; row < zmu.Count; row++)
            {
                double amount = 0.0;
                double discountPercent = 0.0;
                double discount = 0.0;
                vatRate = 0.0;

                try
                {
                    amount = (double)zmu[row]["r"];
                }
                catch
                {
                }
                try
                {
                    discountPercent = (double)zmu[row]["bphb"];
                }
                catch
                {
                }
                try
                {
                    vatRate = (double)zmu[row]["H"];
                }
                catch
                {
                }

                if (amount != 0)
                {
                    totalAmount += amount;

                    if (discountPercent != 0)
                    {
                        discount = Convert.ToDouble(Math.Round(Convert.ToDecimal(amount * discountPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            discount = (double)zmu[row]["U"];
                        }
                        catch
                        {
                        }
                    }

                    discountTotal += discount;

                    #region "Calculate VAT goods amount."

                    if (checkBox1.Checked)
                    {
                        vatTotal += Convert.ToDouble(Math.Round(Convert.ToDecimal((amount - discount) * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        vatTotal += Math.Round(amount - discount - (amount - discount) / (1 + (vatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound);
                    }

                    #endregion
                }
            }

            #region "Calculate payment information."

            // The additional amount "Ai", the amount "hj" and the rate "H" come from the current
            // zpu row, and each is taken as 0 if it cannot be read.
            try
            {
                additionalAmount = (double)zpu[this.BindingContext[zpu].Position]["Ai"];
            }
            catch
            {
            }

            try
            {
                paidAmount = (double)zpu[this.BindingContext[zpu].Position]["hj"];
            }
            catch
            {
            }

            vatRate = 0.0;
            try
            {
                vatRate = (double)zpu[this.BindingContext[zpu].Position]["H"];
            }
            catch
            {
            }

            // "hj" and "Ai" become znx and znw by multiplying with zny, and the net of the rows is
            // multiplied as well. For example, 1000 - 100 at a rate of 35 gives 31500.
            znx = Convert.ToDouble(Math.Round(Convert.ToDecimal(paidAmount * zny), FrmMain.piDecimal, FrmMain.pMRound));
            totalAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((totalAmount - discountTotal) * zny), FrmMain.piDecimal, FrmMain.pMRound));
            znw = Convert.ToDouble(Math.Round(Convert.ToDecimal(additionalAmount * zny), FrmMain.piDecimal, FrmMain.pMRound));

            #endregion

            #region "Compute VAT."

            // With zqa checked, VAT is taken on the converted net, so 31500 at 7 percent added on
            // top gives 2205. Otherwise the row VAT sum is multiplied by zny.
            if (zqa.Checked)
            {
                if (checkBox1.Checked)
                {
                    // totalAmount is already converted, so the VAT is taken on it directly.
                    znv = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmount * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    znv = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmount - totalAmount / (1 + (vatRate / 100))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                znv = Convert.ToDouble(Math.Round(Convert.ToDecimal(vatTotal * zny), FrmMain.piDecimal, FrmMain.pMRound));
            }

            #endregion

            #region "BreakAmount."

            // The total adds additionalAmount as read from "Ai", and adds znv only when checkBox1
            // is checked, in the same way as in CalculateTotal.
            if (checkBox1.Checked)
            {
                zns = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmount + znv + additionalAmount), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                zns = Convert.ToDouble(Math.Round(Convert.ToDecimal(totalAmount + additionalAmount), FrmMain.piDecimal, FrmMain.pMRound));
            }

            #endregion
        }

        /// <summary>
        /// Leaving the text editor of the detail grid starts editing under the same condition as
        /// DetailGrid_LostFocus.
        /// </summary>
        void DetailGridText_LostFocus(object e, System.EventArgs f)
        {
            if (!zmy && !zmx & zng)
            {
                RunEditRecord();
                znf = true;
            }
        }

        /// <summary>
        /// Selects the report that was used last.
        /// </summary>
        void SelectLastReport()
        {
            // The name stored under this.Text + "ReportName" is searched for with FindString,
            // which matches by prefix. If it is not found, the index is -1 and the first report is
            // chosen, so a list with items always ends with one selected.
            if (zst.Items.Count > 0)
            {
                string reportName = zmw.GetLastReport(this.Text + "ReportName");

                zst.SelectedIndex = zst.FindString(reportName);
                if (zst.SelectedIndex == -1)
                {
                    zst.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// When zpu holds records, the index selected in zrv is passed to zyt; with an empty zpu
        /// nothing happens.
        /// </summary>
        void ReportNameSelectedIndexChanged(object e, System.EventArgs f)
        {
            if (zpu.Count > 0)
            {
                zyt(zrv.SelectedIndex);
            }
        }
    }
}
