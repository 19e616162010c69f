/*
 * Holds the detail-page logic of the inventory form. It covers lot and kit editing, reloading the
 * current item and its related tables, filling unit lists, the item picture, resize handling and
 * purchase detail loading. The current dvInventory row, reached through BindingContext, feeds
 * LoadCurrentInventory. That method fills dsReport tables through ODBC commands on the shared
 * FrmMain.ConnectionStd, opening the connection when it is closed and closing it afterwards.
 * Detail pages set bMainView to false and nb to a page number, and ReturnToMainPage or
 * ResetToFirstTab set them back. The bNew, bEdit, CantallowEscape and HasChanged flags decide
 * whether user input starts an edit through BeginEdit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Data;
using System.Data.Odbc;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {
        /// <summary>
        /// Cleans up and checks the lot rows in dv9, then returns to the main page unless a check
        /// failed.
        /// </summary>
        private void btnLotSave_Click(object sender, System.EventArgs e)
        {
            // Stays true unless a check below fails; only then does the handler leave the page, so
            // a failed check keeps the lot page open for correction.
            bool flag1 = true;
            GridView gridView1 = this.grvDet9;
            // Commits the grid editor, the current grid row and the binding edit, so the last
            // typed value is in dv9 before it is scanned.
            gridView1.CloseEditor();
            this.grvDet9.UpdateCurrentRow();
            this.BindingContext[(object)this.dv9].EndCurrentEdit();
            // Uses the non-short-circuit & and |, so both sides are evaluated; cleanup and checks
            // run only while the record is new or being edited.
            if (this.dv9.Count > 0 & (this.bNew | this.bEdit))
            {
                int num1 = 0;
                double num2 = 0.0;
                int index1;
                // Walks backward because Delete takes the row out of the view and shifts later
                // indices; a forward walk would skip the row after each deleted one.
                for (index1 = this.dv9.Count - 1; index1 >= 0; index1--)
                {
                    try
                    {
                        // A null or non-double value throws on the cast and is treated as zero, so
                        // such rows are deleted like zero rows.
                        num2 = (double)this.dv9[index1][StringTable.Get(110635)];
                    }
                    catch
                    {
                        num2 = 0.0;
                    }
                    if (num2 == 0.0 | string.IsNullOrEmpty(this.dv9[index1][StringTable.Get(4916)].ToString()))
                        this.dv9[index1].Delete();
                }
                // str1 and str2 hold the key pair of the previous row, and dateTime1 holds the
                // date remembered from the previous row of the same group.
                string str1 = "";
                string str2 = "";
                DateTime dateTime1 = DateTime.Now;
                // After sorting, rows with the same key pair are adjacent, so each row only needs
                // to be compared with its predecessor.
                this.dv9.Sort = StringTable.Get(1081462);
                int index2 = 0;
                while (index2 < this.dv9.Count)
                {
                    // A change in either trimmed key starts a new group; the first row's date is
                    // only remembered, not checked.
                    if (str1 != this.dv9[index2][StringTable.Get(4916)].ToString().Trim() || str2 != this.dv9[index2][StringTable.Get(110628)].ToString().Trim())
                    {
                        str1 = this.dv9[index2][StringTable.Get(4916)].ToString().Trim();
                        str2 = this.dv9[index2][StringTable.Get(110628)].ToString().Trim();
                        try
                        {
                            dateTime1 = (DateTime)this.dv9[index2][StringTable.Get(110637)];
                        }
                        catch
                        {
                            this.AccMsg.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                            flag1 = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Compares the remembered date with this row's StringTable.Get(110642)
                            // column. For example, a remembered 10 March against 5 March gives a
                            // positive result and the message below.
                            num1 = DateTime.Compare(dateTime1, (DateTime)this.dv9[index2][StringTable.Get(110642)]);
                        }
                        catch
                        {
                            flag1 = false;
                        }
                        if (num1 > 0)
                        {
                            // Builds the message from nine pieces: fixed texts, the item code and
                            // lot number column captions, the current key pair and the remembered
                            // date in short date format.
                            string[] strArray = new string[9];
                            strArray[0] = StringTable.Get(1081371);
                            strArray[1] = this.colItemCode9.Caption;
                            strArray[2] = StringTable.Get(58848);
                            strArray[3] = str2;
                            strArray[4] = this.colLotNo9.Caption;
                            strArray[5] = StringTable.Get(1081367);
                            strArray[6] = str1;
                            strArray[7] = StringTable.Get(1081355);
                            strArray[8] = dateTime1.ToShortDateString();
                            MessageBox.Show(string.Concat(strArray));
                            flag1 = false;
                        }
                        try
                        {
                            // Remembers this row's StringTable.Get(110637) date, so each row is
                            // checked against its immediate predecessor in the group.
                            dateTime1 = (DateTime)this.dv9[index2][StringTable.Get(110637)];
                        }
                        catch
                        {
                            this.AccMsg.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Data);
                            flag1 = false;
                        }
                    }
                    checked { ++index2; }
                }
                // Embeds the current time twice, in a fixed format, between fixed texts. If any
                // row passes the filter, the numeric column of the first row in sort order is
                // shown in txtNoOfLocation.
                DateTime now = DateTime.Now;
                string str9 = now.ToString(StringTable.Get(4592));
                DataView dataView = this.dv9;
                string[] strArray1 = new string[5];
                strArray1[0] = StringTable.Get(1081347);
                strArray1[1] = str9;
                strArray1[2] = StringTable.Get(1081388);
                strArray1[3] = str9;
                strArray1[4] = StringTable.Get(300725);
                dataView.RowFilter = string.Concat(strArray1);
                if (this.dv9.Count > 0)
                {
                    double num3 = 0.0;
                    try
                    {
                        // An unreadable value leaves 0 to be displayed.
                        num3 = (double)this.dv9[0][StringTable.Get(110635)];
                    }
                    catch
                    {
                    }
                    this.txtNoOfLocation.Text = num3.ToString(StringTable.Get(18363));
                    this.txtNoOfLocation.Refresh();
                }
                // Clearing the filter and sort lets the lot grid show all remaining rows again in
                // their natural order.
                this.dv9.RowFilter = "";
                this.dv9.Sort = "";
            }
            if (flag1)
                this.ReturnToMainPage();
        }

        /// <summary>
        /// Opens the kit page for the current item, but only for the kit inventory type.
        /// </summary>
        private void btnKitDetail_Click(object sender, System.EventArgs e)
        {
            // There is no kit to show without a current inventory row.
            if (this.dvInventory.Count == 0)
                return;
            this.BindingContext[(object)this.dvInventory].EndCurrentEdit();
            // The value compared here is the same type code that makes LoadCurrentInventory load
            // the kit table.
            bool flag = this.cboInventoryType.SelectedValue.ToString() == StringTable.Get(18216);
            if (!flag)
                return;
            // Marks a detail page as active; ReturnToMainPage resets both bMainView and nb.
            this.bMainView = false;
            this.nb = 2;
            this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
            // Restricts the kit selection view by concatenating the stock code between two fixed
            // texts.
            this.dv31_select.RowFilter = StringTable.Get(1081555) + this.txtStockCode.Text + StringTable.Get(5791);
            this.gbKit.BringToFront();
        }

        /// <summary>
        /// Shared exit of the lot and kit pages.
        /// </summary>
        private void ReturnToMainPage()
        {
            this.bMainView = true;
            this.nb = 0;
            this.tcrf.BringToFront();
            // While new or editing, the edit-mode toolbar is applied and control states are
            // refreshed; otherwise the toolbar state kept in rtt is restored.
            if (this.bNew | this.bEdit)
            {
                this.RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                this.SetControlState();
            }
            else
                this.RefreshToolbar(this.rtt);
        }

        private void ResetToFirstTab()
        {
            this.bMainView = true;
            this.nb = 0;
            // When the first tab is already selected, changing SelectedIndex would do nothing, so
            // tcrf is brought to the front directly.
            if (this.tabMain.SelectedIndex == 0)
                this.tcrf.BringToFront();
            else
                this.tabMain.SelectedIndex = 0;
            this.RefreshDetailTabs();
            this.SetControlState();
        }

        private void InventoryPosition_Changed(object sender, System.EventArgs e)
        {
            // While a new record is being entered, the current row is not reloaded, so the entry
            // in progress is not overwritten.
            if (this.bNew)
                return;
            this.LoadCurrentInventory(true);
        }

        /// <summary>
        /// Refreshes the header, dates, tab captions and related detail tables from the current
        /// inventory row. When loadPicture is true, it also loads the picture.
        /// </summary>
        private void LoadCurrentInventory(bool loadPicture)
        {
            // Resets the edit tracking first. With CantallowEscape false, Field_Changed does not
            // treat the control changes made below as user edits.
            this.CantallowEscape = false;
            this.bCallBack = false;
            this.HasChanged = false;
            if (this.dvInventory.Count == 0)
                return;
            string str = "";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // drvSelect and the later dvInventory[position] reads refer to the same current row as
            // long as the position does not move in between.
            this.drvSelect = (DataRowView)this.BindingContext[(object)this.dvInventory].Current;
            // LoadPicture opens and closes the shared connection itself, which is why the
            // connection is checked again before the detail queries.
            if (loadPicture)
                this.LoadPicture((int)this.drvSelect[StringTable.Get(36886)]);
            this.szSavedItemCode = this.drvSelect[StringTable.Get(4542)].ToString();
            try
            {
                // A null or missing flag counts as false, so no many-unit rows are loaded.
                this.blmanyunit = (bool)this.drvSelect[StringTable.Get(53722)];
            }
            catch
            {
                this.blmanyunit = false;
            }
            // Holds the item's type code, which selects the tab captions and decides which detail
            // tables are loaded.
            str = this.drvSelect[StringTable.Get(33108)].ToString();
            try
            {
                // The date pickers keep their previous value when the field cannot be cast.
                this.dateRegDate.Value = (DateTime)this.drvSelect[StringTable.Get(17551)];
            }
            catch
            {
            }
            try
            {
                this.dateChangeDate.Value = (DateTime)this.drvSelect[StringTable.Get(17541)];
            }
            catch
            {
            }
            this.lblInventoryHead.Text = this.szSavedItemCode + StringTable.Get(61014) + this.drvSelect[StringTable.Get(4525)].ToString();
            this.lblInventoryHead1.Text = this.lblInventoryHead.Text;
            this.lblInventoryHead2.Text = this.lblInventoryHead.Text;
            this.lblInventoryHead3.Text = this.lblInventoryHead.Text;
            if ((bool)this.drvSelect[StringTable.Get(59188)])
                this.btnAutoGen.Enabled = true;
            else
                this.btnAutoGen.Enabled = false;
            // Two type codes share the alternative captions and show tabPage6; every other type
            // gets the default captions and hides it.
            if (str == StringTable.Get(64356) | str == StringTable.Get(33145))
            {
                this.tabPage3.Text = FrmMain.GetWord(StringTable.Get(1081841));
                this.tabPage7.Text = FrmMain.GetWord(StringTable.Get(1067356));
                this.tabPage4.Text = FrmMain.GetWord(StringTable.Get(1081835));
                this.tabPage5.Text = FrmMain.GetWord(StringTable.Get(1081837));
                this.tabPage6.Visible = true;
            }
            else
            {
                this.tabPage3.Text = FrmMain.GetWord(StringTable.Get(740123));
                this.tabPage7.Text = FrmMain.GetWord(StringTable.Get(32422));
                this.tabPage4.Text = FrmMain.GetWord(StringTable.Get(48816));
                this.tabPage5.Text = FrmMain.GetWord(StringTable.Get(1081831));
                this.tabPage6.Visible = false;
            }
            int position = this.BindingContext[(object)this.dvInventory].Position;
            // Detaches the lookup while its table is cleared and refilled, then reattaches it, so
            // it does not react to each intermediate change.
            this.lookUp29.DataSource = (object)null;
            try
            {
                // All four tables are cleared even if they are not reloaded below, so an item of
                // another type shows empty kit or CS tables rather than the previous item's rows.
                this.dsReport.InventoryLocation.Clear();
                this.dsReport.InventoryCS.Clear();
                this.dsReport.InventoryKit.Clear();
                this.dsReport.InventoryManyUnits.Clear();
            }
            catch
            {
            }
            // Each detail command gets the same item code from the current row as its parameter.
            this.ocmdInventoryLocation.Parameters[StringTable.Get(4542)].Value = this.dvInventory[position][StringTable.Get(4542)];
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                // Load errors are swallowed and leave the table empty.
                this.dsReport.InventoryLocation.Load((IDataReader)this.ocmdInventoryLocation.ExecuteReader());
            }
            catch
            {
            }
            this.lookUp29.DataSource = (object)this.myInventLocation;
            if (this.blmanyunit)
            {
                // New many-unit rows default to the current item code.
                this.dvManyUnits.Table.Columns[StringTable.Get(4542)].DefaultValue = this.dvInventory[position][StringTable.Get(4542)];
                this.ocmdInvManyUnits.Parameters[StringTable.Get(4542)].Value = this.dvInventory[position][StringTable.Get(4542)];
                try
                {
                    this.dsReport.InventoryManyUnits.Load((IDataReader)this.ocmdInvManyUnits.ExecuteReader());
                }
                catch
                {
                }
            }
            // Kit rows are loaded only for the kit type code, with the grid unbound during the
            // load.
            if (str == StringTable.Get(18216))
            {
                this.gridControl11.DataSource = (object)null;
                this.ocmdInvKit.Parameters[StringTable.Get(4542)].Value = this.dvInventory[position][StringTable.Get(4542)];
                try
                {
                    this.dsReport.InventoryKit.Load((IDataReader)this.ocmdInvKit.ExecuteReader());
                }
                catch
                {
                }
                this.gridControl11.DataSource = (object)this.dv11;
            }
            if (str == StringTable.Get(33090))
            {
                this.ldatagrid5.DataSource = (object)null;
                this.ocmdInvCS.Parameters[StringTable.Get(4542)].Value = this.dvInventory[position][StringTable.Get(4542)];
                try
                {
                    this.dsReport.InventoryCS.Load((IDataReader)this.ocmdInvCS.ExecuteReader());
                }
                catch
                {
                }
                this.ldatagrid5.DataSource = (object)this.dv5;
            }
            // Closes the connection once after all loads; the helpers below run with it closed.
            FrmMain.ConnectionStd.Close();
            this.SetControlState();
            this.FillUnitCombo();
            this.FillInventoryLocation();
            this.RefreshDetailTabs();
            // Copies the item code into sInventoryChoice, sInventoryCode1 and sInventoryCode2, and
            // the text into three boxes, so the purchase and sales pages start with the current
            // item.
            this.sInventoryChoice = this.drvSelect[StringTable.Get(4542)].ToString();
            this.txtItemCode.Text = this.drvSelect[StringTable.Get(4525)].ToString();
            this.sInventoryCode1 = this.sInventoryChoice;
            this.txtItemCode1.Text = this.txtItemCode.Text;
            this.sInventoryCode2 = this.sInventoryChoice;
            this.txtItemCode2.Text = this.txtItemCode.Text;
            // linkLabel7 is shown only when CheckAttached reports an attachment for the saved item
            // code.
            this.linkLabel7.Visible = this.AccMsg.CheckAttached(this.szSavedItemCode, StringTable.Get(17597));
        }

        private void txtInvAddress1_Leave(object sender, System.EventArgs e)
        {
            bool flag = this.bNew | this.bEdit;
            if (!flag)
                return;
            // Fills only empty fields, so addresses the user has already typed are kept.
            if (string.IsNullOrEmpty(this.txtInvAddress2.Text))
                this.txtInvAddress2.Text = this.txtInvAddress1.Text;
            if (string.IsNullOrEmpty(this.txtWCAddress2.Text))
                this.txtWCAddress2.Text = this.txtInvAddress1.Text;
        }

        private void CalculateLocationSummary()
        {
            string str = FrmMain.StringDateOnly(this.txtSelectDate.Value);
            // Unchecked and checked states use different filter prefixes, both followed by the
            // selected date string.
            if (!this.chkAllLocation.Checked)
                this.dv22.RowFilter = StringTable.Get(1081515) + str + StringTable.Get(300725);
            else
                this.dv22.RowFilter = StringTable.Get(1081483) + str + StringTable.Get(300725);
            double num3 = 0.0;
            // The count is held as a double so that the average below is divided in floating
            // point.
            double num4 = this.dv22.Count;
            int index = 0;
            while (index < num4)
            {
                try
                {
                    // A null or non-double value is skipped in the sum but still counted. For
                    // example, 4, 6 and one null give a sum of 10, a count of 3 and an average of
                    // 3.33.
                    num3 += (double)this.dv22[index][StringTable.Get(33032)];
                }
                catch
                {
                }
                checked { ++index; }
            }
            // With no rows the average is 0 rather than the NaN that 0/0 would give.
            double num5 = num4 > 0.0 ? Math.Round(num3 / num4, 2) : 0.0;
            this.txtRecord.Text = num4.ToString(StringTable.Get(18363));
            this.txtRegQty.Text = num3.ToString(StringTable.Get(18363));
            this.txtAvgQty.Text = num5.ToString(StringTable.Get(18363));
        }

        private void txtSelectDate_ValueChanged(object sender, System.EventArgs e)
        {
            this.CalculateLocationSummary();
        }

        private void btnKitSave_Click(object sender, System.EventArgs e)
        {
            // Walks backward for the same reason as the lot cleanup, deleting rows with a zero
            // value or an empty code.
            int index = this.dv11.Count - 1;
            while (index >= 0)
            {
                double num = 0.0;
                try
                {
                    num = (double)this.dv11[index][StringTable.Get(16602)];
                }
                catch
                {
                }
                if (num == 0.0 | string.IsNullOrEmpty(this.dv11[index][StringTable.Get(18387)].ToString()))
                    this.dv11[index].Delete();
                checked { index += -1; }
            }
            int index1 = 0;
            while (index1 < this.dv11.Count)
            {
                // Stamps each remaining kit row with the stock code and ends its edit, so the
                // value is committed to the row.
                this.dv11[index1][StringTable.Get(4542)] = (object)this.txtStockCode.Text;
                this.dv11[index1].EndEdit();
                checked { ++index1; }
            }
            // Unlike the lot save, there is no validation here, so this path returns to the main
            // page unconditionally.
            this.ReturnToMainPage();
        }

        /// <summary>
        /// Returns true only when both scalar queries fail or return -1. Any parsed count,
        /// including 0, makes it return false.
        /// </summary>
        private bool CheckOpeningRecords()
        {
            int num1 = -1;
            int num2 = -1;
            OdbcCommand cmd = new OdbcCommand();
            cmd.Connection = FrmMain.ConnectionStd;
            GetPeriodSE getPeriodSe = new GetPeriodSE();
            // The period start date from GetPeriodSE becomes the date parameter of both queries.
            getPeriodSe.Process(StringTable.Get(4624));
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // The parameter is added once and reused, since only CommandText changes between the
            // two queries.
            cmd.Parameters.Add(StringTable.Get(98009), OdbcType.DateTime, 0);
            cmd.Parameters[StringTable.Get(98009)].Value = (object)getPeriodSe.StartDate;
            // Doubles single quotes so the code can sit inside a quoted SQL literal.
            string stockCode = this.txtStockCode.Text.Replace("'", "''");
            cmd.CommandText = StringTable.Get(1082197) + stockCode + StringTable.Get(1082313);
            try
            {
                // A null scalar throws on ToString and is caught, which yields -1.
                num1 = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch
            {
                num1 = -1;
            }
            cmd.CommandText = StringTable.Get(1082367) + stockCode + StringTable.Get(1082291);
            try
            {
                num2 = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch
            {
                num2 = -1;
            }
            FrmMain.ConnectionStd.Close();
            if (!(num1 == -1) | !(num2 == -1))
                return false;
            return true;
        }

        private void FillInventoryUnits(string inventoryCode)
        {
            DataView dataView = this.dv33;
            // Replaces occurrences of the StringTable.Get(5791) text in the code with
            // StringTable.Get(57455) before embedding it. The same 5791 text closes the filter.
            string str3 = StringTable.Get(57456) + inventoryCode.Replace(StringTable.Get(5791), StringTable.Get(57455)) + StringTable.Get(5791);
            dataView.RowFilter = str3;
            // Rebuilds ar33 for this item. When nothing matches, the field is pointed at a new
            // clone of ar33_master, so it never ends up empty.
            this.ar33.Clear();
            if (this.dv33.Count > 0)
            {
                int index2 = 0;
                while (index2 < this.dv33.Count)
                {
                    this.ar33.Add((object)new MiscTable(this.dv33[index2][StringTable.Get(18387)].ToString(), this.dv33[index2][StringTable.Get(4525)].ToString()));
                    checked { ++index2; }
                }
            }
            else
                this.ar33 = (ArrayList)this.ar33_master.Clone();
        }

        private void FillSingleUnit(string code)
        {
            string str2 = "";
            // Sets a temporary filter that is cleared at the end; the search stops at the first
            // row whose trimmed code equals code.
            this.dv41.RowFilter = StringTable.Get(19353);
            for (int index = 0; index < this.dv41.Count; ++index)
            {
                if (this.dv41[index][StringTable.Get(4916)].ToString().Trim() == code)
                {
                    // The display text column depends on FrmMain.psLanguage, the same choice
                    // FillUnitCombo and FindUnitName make.
                    if (FrmMain.psLanguage == StringTable.Get(4583))
                        str2 = this.dv41[index][StringTable.Get(4525)].ToString().Trim();
                    else
                        str2 = this.dv41[index][StringTable.Get(18204)].ToString().Trim();
                    break;
                }
            }
            // ar13 always ends with exactly one entry; if nothing matched, its name is empty.
            this.ar13.Clear();
            this.ar13.Add((object)new MiscTable(code, str2));
            this.dv41.RowFilter = "";
        }

        private void FocusStockCode(object sender, System.EventArgs e)
        {
            this.txtStockCode.Select();
        }

        private void Field_Changed(object sender, System.EventArgs e)
        {
            // Starts an edit only when browsing and CantallowEscape has been set by a key press or
            // click, so changes made by code do not begin an edit.
            bool flag = !this.bEdit;
            if (this.bNew)
                flag = false;
            if (flag & this.CantallowEscape)
            {
                this.BeginEdit();
                this.HasChanged = true;
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control, like Tab.
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Up)
            {
                // Up and Down start an edit straight away when browsing, without waiting for
                // Field_Changed.
                if (!this.bNew && !this.bEdit)
                {
                    this.BeginEdit();
                    this.HasChanged = true;
                }
            }
            // Any key, including the ones handled above, marks the field as touched by the user.
            this.CantallowEscape = true;
        }

        private void Field_Click(object sender, System.EventArgs e)
        {
            this.CantallowEscape = true;
        }

        private void FillUnitCombo()
        {
            // Resets the combo to the master list first, so every early return below leaves it on
            // ar41_master.
            this.cboUnit.SelectedIndex = 0;
            this.cboUnit.DataSource = (object)this.ar41_master;
            if (this.dvInventory.Count == 0)
                return;
            string str1 = "";
            try
            {
                // Reads the current item's unit code; if that fails, the master list stays.
                str1 = this.dvInventory[this.BindingContext[(object)this.dvInventory].Position][StringTable.Get(33087)].ToString().Trim();
            }
            catch
            {
                return;
            }
            this.ar41.Clear();
            // Builds the filter from a fixed prefix plus the selected area and access codes. A
            // null SelectedValue throws on ToString and ends the method with the master list.
            string str2 = StringTable.Get(105580);
            try
            {
                str2 = str2 + StringTable.Get(1082272) + this.cboAreaCode.SelectedValue.ToString() + StringTable.Get(5791);
                str2 = str2 + StringTable.Get(1081942) + this.cboAccessCode.SelectedValue.ToString() + StringTable.Get(5791);
            }
            catch
            {
                return;
            }
            this.dv41.RowFilter = str2;
            int index2 = 0;
            while (index2 < this.dv41.Count)
            {
                if (FrmMain.psLanguage == StringTable.Get(4583))
                    this.ar41.Add((object)new MiscTable(this.dv41[index2][StringTable.Get(4916)].ToString(), this.dv41[index2][StringTable.Get(4525)].ToString()));
                else
                    this.ar41.Add((object)new MiscTable(this.dv41[index2][StringTable.Get(4916)].ToString(), this.dv41[index2][StringTable.Get(18204)].ToString()));
                checked { ++index2; }
            }
            // Binds the filtered list and selects the item's unit only if some units matched;
            // otherwise it falls back to the master list.
            if (this.ar41.Count != 0)
            {
                this.cboUnit.DataSource = (object)this.ar41;
                this.cboUnit.SelectedValue = (object)str1;
            }
            else
            {
                this.cboUnit.DataSource = (object)this.ar41_master;
            }
            // Clears the filter because DataView.Find in FindUnitName searches only rows that pass
            // the current filter.
            this.dv41.RowFilter = "";
        }

        private string FindUnitName(object key1, object key2, object key3)
        {
            string str2 = "";
            // DataView.Find matches the three keys against dv41's sort columns in order; -1 means
            // no match, and an empty name is returned.
            int num = this.dv41.Find(new object[3] { key1, key2, key3 });
            if (num != -1)
            {
                if (FrmMain.psLanguage == StringTable.Get(4583))
                    str2 = this.dv41[num][StringTable.Get(4525)].ToString();
                else
                    str2 = this.dv41[num][StringTable.Get(18204)].ToString();
            }
            return str2;
        }

        private void btnBrowsePicture_Click(object sender, EventArgs e)
        {
            this.SelectPicture();
        }

        private void SelectPicture()
        {
            // Set as soon as the dialog opens, whether or not a file is chosen; SavePicture clears
            // it again.
            this.bImageChanged = true;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = StringTable.Get(713978);
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            string strFileName = openFileDialog.FileName;
            if (strFileName.Length == 0)
                return;
            try
            {
                // Any failure while opening or processing the bitmap shows a message with the file
                // name. Choosing a picture while browsing starts an edit.
                this.AccMsg.SaveJpegX(new Bitmap(strFileName), this.picInventory);
                if (!this.bNew && !this.bEdit)
                    this.BeginEdit();
            }
            catch
            {
                MessageBox.Show(string.Format(StringTable.Get(713856), (object)strFileName), StringTable.Get(713922), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void LoadPicture(int pictureSn)
        {
            byte[] pic = new byte[0];
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // Reads the blob in two GetBytes calls: the first, with a null buffer, returns the
            // length, and the second copies that many bytes. With several rows, the last one wins.
            this.ocmdPicGet.Parameters[StringTable.Get(36886)].Value = (object)pictureSn;
            this.reader = this.ocmdPicGet.ExecuteReader();
            int num1 = 0;
            while (this.reader.Read())
            {
                try
                {
                    num1 = (int)this.reader.GetBytes(0, 0L, (byte[])null, 0, int.MaxValue);
                    pic = new byte[num1];
                    this.reader.GetBytes(0, 0L, pic, 0, num1);
                }
                catch
                {
                    this.picInventory.Image = (Image)null;
                }
            }
            // The bytes are already copied into pic, so the reader and connection can be closed
            // before decoding.
            this.reader.Close();
            FrmMain.ConnectionStd.Close();
            // A length of 2 or less counts as no picture, which matches the two-byte placeholder
            // that SavePicture writes.
            if (num1 > 2)
            {
                MemoryStream memoryStream = new MemoryStream(pic);
                try
                {
                    // Bytes that cannot be decoded leave the previous image in place.
                    this.picInventory.Image = Image.FromStream((Stream)memoryStream);
                }
                catch
                {
                }
            }
            else
                this.picInventory.Image = (Image)null;
        }

        /// <summary>
        /// Stores the picture box image as JPEG through ocmdPicInsert. The connection is not opened
        /// here, so ConnectionStd must already be open when this runs.
        /// </summary>
        private void SavePicture(int pictureSn)
        {
            this.bImageChanged = false;
            MemoryStream memoryStream1 = new MemoryStream();
            try
            {
                // A null image throws and is caught, leaving the stream empty.
                this.picInventory.Image.Save((Stream)memoryStream1, ImageFormat.Jpeg);
            }
            catch
            {
            }
            memoryStream1.Position = 0L;
            byte[] buffer2 = new byte[memoryStream1.Length];
            int num = (int)memoryStream1.Length;
            // An empty stream is replaced by a two-byte array, which LoadPicture reads back as no
            // picture.
            if (num == 0)
                buffer2 = new byte[2];
            else
                memoryStream1.Read(buffer2, 0, num);
            this.ocmdPicInsert.Parameters[StringTable.Get(4216)].Value = (object)buffer2;
            this.ocmdPicInsert.Parameters[StringTable.Get(36886)].Value = (object)pictureSn;
            this.ocmdPicInsert.ExecuteNonQuery();
        }

        private void Tab_Paint(object sender, PaintEventArgs e)
        {
            this.AccMsg.PaintTab(sender, e);
        }

        private void Form_Resize(object sender, System.EventArgs e)
        {
            // Skips resizing while pbBusy is set during loading. Otherwise tabMain is hidden until
            // Form_ResizeEnd, Form_Shown or ShowTabControl shows it again.
            if (this.pbBusy && !this.bLoaded)
                return;
            this.tabMain.Visible = false;
            // Sizes and splitters are recomputed only after a font change; each splitter is placed
            // just below its header or filter panel (Top + Height).
            if (FrmMain.pbFontChange)
            {
                this.AccMsg.ControlsSizeGet(this, this.piSizex, this.piSizey);
                if (!this.bPanelSized)
                    this.AccMsg.ControlsPanelSizeSet(this, this.splitMain.Panel1, this.iPanelWidth, this.iPanelHeight);
                this.AccMsg.SetSplitterLocationS(this.pnlHeader.Top + this.pnlHeader.Height, this.splitContainerMain);
                this.AccMsg.SetSplitterLocationS(this.pnlHeader1.Top + this.pnlHeader1.Height, this.splitContainerDetail);
                this.AccMsg.SetSplitterLocationS(this.pnlFilter2.Top + this.pnlFilter2.Height, this.splitContainerControl2);
                this.AccMsg.SetSplitterLocationS(this.pnlFilter3.Top + this.pnlFilter3.Height, this.splitContainerControl3);
                this.AccMsg.SetSplitterLocationS(this.pnlFilter4.Top + this.pnlFilter4.Height, this.splitContainerControl4);
            }
            this.txtStockCode.Height = this.txtStockName.Height;
            // Select(0, 0) clears the text highlight that each combo may show after the layout
            // change.
            this.cboAreaCode.Select(0, 0);
            this.cboAccessCode.Select(0, 0);
            this.cboInventGroup.Select(0, 0);
            this.cboInvSubGroup.Select(0, 0);
            this.cboItemClass1.Select(0, 0);
            this.cboItemClass2.Select(0, 0);
            this.cboItemClass3.Select(0, 0);
            this.cboManyUnit.Select(0, 0);
            this.cboInventTransType.Select(0, 0);
            this.cboInventoryType.Select(0, 0);
            this.cboUnit.Select(0, 0);
            this.cboLocation.Select(0, 0);
            this.cboSupplier.Select(0, 0);
            this.cboLocation1.Select(0, 0);
            this.cboLocation2.Select(0, 0);
            this.cboLocation3.Select(0, 0);
            this.cboLocation4.Select(0, 0);
            this.cboSerialType.Select(0, 0);
            this.cboLotType.Select(0, 0);
        }

        private void Form_ResizeEnd(object sender, System.EventArgs e)
        {
            this.tabMain.Visible = true;
        }

        private void Form_Shown(object sender, System.EventArgs e)
        {
            this.Form_Resize(sender, e);
            this.tabMain.Visible = true;
            this.txtStockCode.Select(0, 0);
            this.txtStockCode.Focus();
        }

        protected override void WndProc(ref Message m)
        {
            // For one message code, the low four bits of WParam are masked off before comparing
            // with two command values. Both reset FrmMain.pbIsMaximized, and only the second sets
            // it to true.
            int num = m.Msg;
            if (num == 274)
            {
                if (((int)m.WParam & 0xFFF0) == 61728 | ((int)m.WParam & 0xFFF0) == 61488)
                {
                    FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == 61488)
                        FrmMain.pbIsMaximized = true;
                }
            }
            // The base handler always runs, so default window handling is kept.
            base.WndProc(ref m);
        }

        private void Form_SizeChanged(object sender, System.EventArgs e)
        {
            // Does nothing when FrmMain.pbIsMaximized and pbBusy are both set. Otherwise it clears
            // pbBusy, records the window state and starts the worker on a new thread so the UI
            // thread is not blocked.
            FrmInventory.ResizeWorker worker = new FrmInventory.ResizeWorker();
            worker.Form = this;
            if (FrmMain.pbIsMaximized && this.pbBusy)
                return;
            this.pbBusy = false;
            worker.IsMaximized = false;
            if (this.WindowState == FormWindowState.Maximized)
                worker.IsMaximized = true;
            new Thread(new ThreadStart(worker.Run)).Start();
        }

        private void DelayedShowTabs(bool busy)
        {
            // Sleeps 200 ms on the calling thread, then uses Invoke so tabMain is changed on the
            // UI thread. An Invoke failure, such as a missing control handle, is ignored.
            int millisecondsTimeout = 200;
            Thread.Sleep(millisecondsTimeout);
            this.pbBusy = busy;
            try
            {
                this.tabMain.Invoke((Delegate)new MethodInvoker(this.ShowTabControl));
            }
            catch
            {
            }
        }

        private void ShowTabControl()
        {
            this.tabMain.Visible = true;
        }

        private void btnPurchaseShow_Click(object sender, System.EventArgs e)
        {
            // Needs a loaded item; the code in sInventoryChoice comes from LoadCurrentInventory.
            if (string.IsNullOrEmpty(this.txtItemCode.Text))
                return;
            this.LoadPurchaseDetail(this.sInventoryChoice);
            this.CalculateTotals();
        }

        private void LoadPurchaseDetail(string inventoryCode)
        {
            DateTime dateTime1 = this.dateFrom.Value;
            // Strips the times by round-tripping through the short date string. For example, From
            // 5 March 14:30 becomes 5 March 00:00, and To 7 March becomes 8 March 00:00, so the
            // range covers the whole last day.
            DateTime dateTime3 = DateTime.Parse(dateTime1.ToShortDateString());
            DateTime dateTime2 = this.dateTo.Value;
            DateTime dateTime4 = DateTime.Parse(dateTime2.ToShortDateString());
            DateTime dateTime5 = dateTime4.AddDays(1.0);
            this.ocmdPurchaseDetailGet.Parameters[StringTable.Get(17551)].Value = (object)dateTime3;
            this.ocmdPurchaseDetailGet.Parameters[StringTable.Get(17541)].Value = (object)dateTime5;
            this.ocmdPurchaseDetailGet.Parameters[StringTable.Get(4542)].Value = (object)inventoryCode;
            try
            {
                // Clears the table first so rows from an earlier range do not mix with the new
                // ones; load errors leave it empty.
                this.dsReport.PurchaseDetail1.Clear();
            }
            catch
            {
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                this.dsReport.PurchaseDetail1.Load((IDataReader)this.ocmdPurchaseDetailGet.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
        }

        private void btnSalesShow_Click(object sender, System.EventArgs e)
        {
            // Follows the purchase pattern, using txtItemCode1 and sInventoryCode1 set by
            // LoadCurrentInventory.
            if (string.IsNullOrEmpty(this.txtItemCode1.Text))
                return;
            this.LoadSalesDetail(this.sInventoryCode1);
            this.CalculateTotals();
        }
    }
}
