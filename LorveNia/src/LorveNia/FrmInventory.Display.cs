/*
 * Displays and tracks edits for the inventory form. The row-delete helpers mark grid changes and
 * remove the current row from a bound list. The tab handlers pick a toolbar mode, reformat the
 * numeric text boxes and write a record count to the main form's status bar. The closing handler
 * saves layouts and sizes, settles pending changes, then signals the main form and disposes. The
 * key and change handlers share the bNew, bEdit, HasChanged and CantallowEscape flags: a user edit
 * made while neither bNew nor bEdit is set calls AssignEditRecord or AssignGridOther and sets
 * HasChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventory : MDIForm
    {
        #region =======General Function=======

        /// <summary>
        /// The marking step and the flag are skipped while bNew or bEdit is set, and when dvInventory is
        /// empty. The same pattern repeats below for aldm, dvLocations and dvPriceLevels.
        /// </summary>
        private void DeleteUnitRow()
        {
            if (!bNew && !bEdit)
            {
                if (dvInventory.Count > 0)
                {
                    AssignGridOther();
                    HasChanged = true;
                }
            }

            // The non-short-circuit & evaluates both counts every time. The current row is removed
            // only when both lists are non-empty, and this happens even while bNew or bEdit is set.
            if (ally.Count > 0 & dvInventory.Count > 0)
            {
                // BindingContext[ally] returns the CurrencyManager bound to ally, so RemoveAt at
                // its Position deletes whichever row the bound grid shows as current.
                this.BindingContext[ally].RemoveAt(this.BindingContext[ally].Position);
            }
        }
        private void DeleteOtherRow()
        {
            if (!bNew && !bEdit)
            {
                if (dvInventory.Count > 0)
                {
                    AssignGridOther();
                    HasChanged = true;
                }
            }

            // As in DeleteUnitRow, aldm keeps its rows when dvInventory is empty, even if aldm
            // itself has rows.
            if (aldm.Count > 0 & dvInventory.Count > 0)
            {
                this.BindingContext[aldm].RemoveAt(this.BindingContext[aldm].Position);
            }
        }
        private void DeleteLocationRow()
        {
            if (!bNew && !bEdit)
            {
                if (dvInventory.Count > 0)
                {
                    AssignGridOther();
                    HasChanged = true;
                }
            }

            if (dvLocations.Count > 0 & dvInventory.Count > 0)
            {
                this.BindingContext[dvLocations].RemoveAt(this.BindingContext[dvLocations].Position);
            }
        }
        private void DeletePriceLevelRow()
        {
            if (!bNew && !bEdit)
            {
                if (dvInventory.Count > 0)
                {
                    AssignGridOther();
                    HasChanged = true;
                }
            }

            if (dvPriceLevels.Count > 0 & dvInventory.Count > 0)
            {
                this.BindingContext[dvPriceLevels].RemoveAt(this.BindingContext[dvPriceLevels].Position);
            }
        }
        /// <summary>
        /// The save prompt is shown only when HasChanged and akxx are both set, dvInventory has rows, and bNew
        /// or bEdit is set. Answering No runs CancelEdits, and any other answer runs SaveData. Without bNew or
        /// bEdit, CancelEdits runs with no prompt.
        /// </summary>
        private void RestoreItemFields()
        {
            if (HasChanged)
            {
                if (akxx)
                {
                    if (this.BindingContext[dvInventory].Count > 0)
                    {
                        // With bool operands, | gives the same result as || but evaluates both
                        // flags.
                        if (bNew | bEdit)
                        {
                            if (generalPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes) == DialogResult.No)
                            {
                                CancelEdits();
                            }
                            else
                            {
                                SaveData();
                            }
                        }
                        else
                        {
                            CancelEdits();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passes the requested toolbar mode to generalPurpose.RefreshColor with an empty third
        /// argument; tabMain_Click makes every one of its toolbar changes through this method.
        /// </summary>
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText salt)
        {
            generalPurpose.RefreshColor(this, salt, "");
        }
        /// <summary>
        /// Each BackColor assignment to a new value raises BackColorChanged and invalidates the
        /// parent, so this round trip makes the parent repaint while leaving it with the color it
        /// had before.
        /// </summary>
        private void RepaintParent()
        {
            Color DefaultColor;
            DefaultColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = DefaultColor;
        }
        /// <summary>
        /// The order matters here. The filter is cleared before the form state and grid layouts are
        /// saved, so the stored layout does not carry a temporary filter. The pending-change check
        /// in RestoreItemFields runs before the main menu is told to refresh and before the form is disposed.
        /// </summary>
        private void FrmInventory_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView m_gvGeneral;
            m_gvGeneral = algm;

            //==========Reset All Filter

            string f_psGVGeneral = "";

            m_gvGeneral.ActiveFilterString = f_psGVGeneral;

            this.akxm = true;
            generalPurpose.SaveFormState(this, piSizex, piSizey);

            //=========Save Grid Size
            generalPurpose.SaveGridSize(this.Text + "_" + "aljr", aljr.SplitterPosition, splitMain.SplitterPosition);
            // Each key is the form's Text plus a suffix, so each caption keeps its own sizes: the
            // first stores the two splitter positions, the second the popup's width and height.
            generalPurpose.SaveGridSize(this.Text + "_" + "akxf", frmItemPopup.Width, frmItemPopup.Height);

            SaveOrLoadLayouts(true);
            RestoreItemFields();
            // These settings are in place before LoadItemSet runs: the main form is asked to
            // rebuild its menu for FunctionProductsInv and to disable all toolbar buttons.
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsInv;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RepaintParent();

            FrmMain.LoadItemSet();

            // Dispose comes last, after the filter reset, size and layout saving and the
            // pending-change check, because all of those read controls and data views that
            // disposal releases.
            base.Dispose();
        }
        /// <summary>
        /// When sSave is true, each grid view's layout is written to the registry; when it is
        /// false, each layout is read back. A key is psGridRegistry, a backslash, the form's Text
        /// and the view's Name with no separator, so with Text "Inventory" the algm layout sits
        /// under psGridRegistry\Inventoryalgm. akxe.jnk uses the fixed suffix CopyFromItemSet
        /// instead of its Name. Both branches must build the same keys, so a change to one needs
        /// the same change to the other.
        /// </summary>
        private void SaveOrLoadLayouts(bool sSave)
        {
            if (sSave)
            {
                ((BaseView)algm).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)algm).Name);
                ((BaseView)algv).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)algv).Name);
                ((BaseView)alhl).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)alhl).Name);
                ((BaseView)alhz).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)alhz).Name);
                ((BaseView)aliw).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)aliw).Name);
                ((BaseView)alln).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)alln).Name);
                ((BaseView)almd).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)almd).Name);
                ((BaseView)akxe.jnk).SaveLayoutToRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + "CopyFromItemSet");
            }
            else
            {
                ((BaseView)algm).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)algm).Name);
                ((BaseView)algv).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)algv).Name);
                ((BaseView)alhl).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)alhl).Name);
                ((BaseView)alhz).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)alhz).Name);
                ((BaseView)aliw).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)aliw).Name);
                ((BaseView)alln).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)alln).Name);
                ((BaseView)almd).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + ((BaseView)almd).Name);
                ((BaseView)akxe.jnk).RestoreLayoutFromRegistry(FrmMain.psGridRegistry + @"\" + (this.Text) + "CopyFromItemSet");

                // After a restore, alhz always ends up grouped and expanded: if the saved layout
                // had no grouping, alid becomes the first group column (GroupIndex 0) before the
                // groups are expanded.
                if (alhz.GroupCount != 0)
                {
                    alhz.ExpandAllGroups();
                }
                else
                {
                    alid.GroupIndex = 0;
                    alhz.ExpandAllGroups();
                }
            }
        }

        /// <summary>
        /// Refreshes the unit dropdowns and the stock-on-hand figure for the current dvInventory row. When
        /// akxu is set, the figure is converted into the base unit by dividing by that unit's
        /// piQuantity.
        /// </summary>
        private void ShowUnitsAndStock()
        {
            CantallowEscape = false;

            int intRow = BindingContext[dvInventory].Position;

            // Position is -1 when dvInventory has no current row, and then nothing in the unit or stock
            // display is touched.
            if (intRow != -1)
            {
                string strUnit = "";
                string strUnit1;
                double argdbl = 0;
                double argdbl1 = 0;
                double argdbl2 = 0;

                // Both dropdowns start bound to akzl and akzm. They stay that way when akxu is
                // false, and at the end of the akxu branch they are rebound to the rebuilt akzn
                // and akzo.
                alcs.DataSource = akzl;
                alcr.DataSource = akzm;

                if (akxu == false)
                {
                    // The unboxing cast to double throws when tStkOnHand is DBNull or of any other
                    // boxed type, such as decimal, and then 0 is used.
                    try
                    {
                        argdbl2 = (double)dvInventory[intRow]["tStkOnHand"];
                    }
                    catch
                    {
                        argdbl2 = 0;
                    }

                    // The trimmed tStkUnit is compared to NONE and N/A; for either value aldr is
                    // not written and keeps its previous text.
                    if (dvInventory[intRow]["tStkUnit"].ToString().Trim() != "NONE" && dvInventory[intRow]["tStkUnit"].ToString().Trim() != "N/A")
                    {
                        aldr.Text = argdbl2.ToString(FrmMain.pszNumberF0);
                    }
                }
                else
                {
                    // Clearing the filter exposes every ally row. If ally is still empty, it is
                    // put back on the fixed piId filter and the method returns before any
                    // SelectedValue is set.
                    ally.RowFilter = "";

                    if (ally.Count == 0)
                    {
                        ally.RowFilter = "piId = '000000000000000'";
                        return;
                    }

                    // Ascending piQuantity order is the order in which the units are added to akzn
                    // and akzo.
                    ally.Sort = "piQuantity";

                    akzn.Clear();
                    akzo.Clear();

                    strUnit = dvInventory[intRow]["tBaseUnit"].ToString();

                    for (int By = 0; By < ally.Count; By++)
                    {
                        strUnit1 = ally[By]["piCode"].ToString();
                        akzn.Add(new MiscTable(strUnit1, ally[By]["piSpecification"].ToString()));
                        akzo.Add(new MiscTable(strUnit1, ally[By]["piSpecification"].ToString()));

                        // Only the unit whose piCode equals tBaseUnit sets the stock figure.
                        // Example: tStkOnHand 240 with that unit's piQuantity 12 gives 240 / 12 =
                        // 20. A piQuantity of 0, or one that fails the cast, makes the double
                        // division give Infinity or NaN instead of throwing. If no unit matches,
                        // aldr is left unchanged.
                        if (strUnit1 == strUnit)
                        {
                            try
                            {
                                argdbl1 = (double)dvInventory[intRow]["tStkOnHand"];
                            }
                            catch
                            {
                                argdbl1 = 0;
                            }

                            try
                            {
                                argdbl = (double)ally[By]["piQuantity"];
                            }
                            catch
                            {
                                argdbl = 0;
                            }

                            argdbl2 = argdbl1 / argdbl;
                            aldr.Text = argdbl2.ToString(FrmMain.pszNumberF0);
                        }
                    }

                    // After the loop ally goes back to the fixed piId filter and to no sort, the
                    // same state the empty case above leaves it in.
                    ally.RowFilter = "piId = '000000000000000'";

                    ally.Sort = "";

                    // ArrayList.Clone makes a shallow copy, so akzp keeps its own list of the
                    // units but shares the same MiscTable objects with akzo.
                    akzp = (ArrayList)akzo.Clone();
                    alcs.DataSource = akzn;
                    alcr.DataSource = akzo;
                }
                // Both branches end here, so the dropdowns always move to the row's piCode and
                // tBaseUnit.
                alcs.SelectedValue = dvInventory[intRow]["piCode"].ToString();
                alcr.SelectedValue = dvInventory[intRow]["tBaseUnit"].ToString();
            }
        }

        /// <summary>
        /// The selected tab decides the toolbar mode. On tab 0 it depends on akxx, bNew/bEdit and
        /// iDeleteMode, on tabs 1 and 2 it depends on bNew/bEdit, and tabs 3 to 7 get
        /// PrintOnlyAndExcel. Any other index changes only the record count.
        /// </summary>
        private void tabMain_Click(object sender, System.EventArgs e)
        {
            CantallowEscape = false;

            switch (tabMain.SelectedIndex)
            {
                case 0:
                    if (akxx)
                    {
                        if (bNew | bEdit)
                        {
                            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        }
                        else
                        {
                            RefreshToolbar(rtt);
                        }
                    }
                    else
                    {
                        if (iDeleteMode != 0)
                        {
                            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
                        }
                        else
                        {
                            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                        }
                    }
                    FormatNumbers();
                    break;
                case 1:
                    if (bNew | bEdit)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    FormatNumbers();
                    break;
                case 2:
                    if (bNew | bEdit)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DeleteOnly);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    // akyi makes the panel resize a one-time step: it runs on the first tab-2
                    // click after akyi is set, and clearing akyi stops later clicks from resizing
                    // again.
                    if (akyi)
                    {
                        generalPurpose.ControlsPanelSizeSet(this, splitMain.Panel1, iPanelWidth, iPanelHeight);
                        akyi = false;
                    }
                    break;
                case 3:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    FormatNumbers();
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
            }

            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            switch (tabMain.SelectedIndex)
            {
                // Tabs 0 to 2 all count dvInventory, so they show the same figure.
                case 0:
                case 1:
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + dvInventory.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + alet.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 4:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + alfp.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 5:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + alfq.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 6:
                    // Tab 6 counts alfp twice, once for piType akza and once for akzb, and joins
                    // the two counts. Example: 5 and 3 matching rows give akza value ": 5   |   "
                    // akzb value ": 3". The final empty RowFilter leaves alfp unfiltered, whatever
                    // filter it had before.
                    if (alfp.Count > 0)
                    {
                        string strFirst = "";
                        string strSecond = "";
                        int intCount;

                        alfp.RowFilter = "piType = '" + akza + "'";
                        intCount = alfp.Count;
                        if (intCount != -1)
                        {
                            strFirst = akza + " : " + intCount.ToString(FrmMain.pszNumberF);
                        }

                        alfp.RowFilter = "piType = '" + akzb + "'";
                        intCount = alfp.Count;
                        if (intCount != -1)
                        {
                            strSecond = akzb + " : " + intCount.ToString(FrmMain.pszNumberF);
                        }

                        alfp.RowFilter = "";
                        FrmMain.toolStripStatusLabel2.Text = strFirst + "   |   " + strSecond;
                    }
                    else
                    {
                        FrmMain.toolStripStatusLabel2.Text = "";
                    }
                    break;
                case 7:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + alix.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        /// <summary>
        /// akxn is true only while the tab being left is tab 0, so the row sync below runs only
        /// when moving from tab 0 to tabs 3 to 6.
        /// </summary>
        private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool TaxActive = tabMain.SelectedIndex == 3 | tabMain.SelectedIndex == 4 | tabMain.SelectedIndex == 5 | tabMain.SelectedIndex == 6;

            if (TaxActive && akxn)
            {
                // alet is sorted by piCode for a moment so that DataView.Find can look up the item
                // code in almy; Find returns -1 when no row matches.
                string strSort = alet.Sort;
                alet.RowFilter = "";
                alet.Sort = "piCode";
                int intFound = alet.Find(almy.Text);
                BindingContext[alet].Position = intFound;
                // The DataRow is kept because indexes change once the original sort is back.
                // Example: a row at index 2 under piCode may sit at 7 afterwards, and the loop
                // finds it by reference and moves Position there. When Find failed, rowFound is
                // null and the loop does not run.
                object rowFound = intFound >= 0 ? alet[intFound].Row : null;

                // The purchase report for tab 6 loads while alet is still sorted by piCode, before
                // the saved sort is restored.
                if (tabMain.SelectedIndex == 6 && akxn)
                {
                    txtDetailItem.Text = albg.Text;
                    szDetailItemCode = almy.Text;
                    LoadPurchaseReport(almy.Text);
                }

                alet.Sort = strSort;

                for (int i = 0; rowFound != null && i < alet.Count; i++)
                {
                    if (object.ReferenceEquals(alet[i].Row, rowFound))
                    {
                        BindingContext[alet].Position = i;
                        break;
                    }
                }
            }

            // This runs after the sync, so the test above still saw the value that belongs to the
            // tab being left.
            if (tabMain.SelectedIndex == 0)
            {
                akxn = true;
            }
            else
            {
                akxn = false;
            }

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Returns the Description of the first MiscTable in akzv whose Code equals ArgAn, or an
        /// empty string when none matches or akzv is empty.
        /// </summary>
        private string FindDescription(string ArgKey, string ArgAn)
        {
            string str = "";

            foreach (MiscTable hmi in akzv)
            {
                if (ArgAn == hmi.Code)
                {
                    str = hmi.Description;
                    break;
                }
            }

            return str;
        }

        /// <summary>
        /// Each box is parsed with double.Parse under the current culture and written back in a
        /// fixed or configured format. Text that fails to parse becomes 0. Example: "1234.5"
        /// becomes "1,234.50" with "#,##0.00".
        /// </summary>
        private void FormatNumbers()
        {
            double num1 = 0.0;

            try
            {
                num1 = double.Parse(alcx.Text);
            }
            catch
            {
                num1 = 0;
            }
            alcx.Text = num1.ToString("#,##0.00");

            try
            {
                num1 = double.Parse(albp.Text);
            }
            catch
            {
                num1 = 0;
            }
            albp.Text = num1.ToString("#,##0.00");

            try
            {
                num1 = double.Parse(alcl.Text);
            }
            catch
            {
                num1 = 0;
            }
            alcl.Text = num1.ToString("#,##0.00");

            try
            {
                num1 = double.Parse(alcg.Text);
            }
            catch
            {
                num1 = 0;
            }
            alcg.Text = num1.ToString(FrmMain.pszNumberF0);

            try
            {
                num1 = double.Parse(alch.Text);
            }
            catch
            {
                num1 = 0;
            }
            alch.Text = num1.ToString("#,##0.00");

            try
            {
                num1 = double.Parse(alci.Text);
            }
            catch
            {
                num1 = 0;
            }
            alci.Text = num1.ToString("#,##0.00");

            try
            {
                num1 = double.Parse(alcj.Text);
            }
            catch
            {
                num1 = 0;
            }
            alcj.Text = num1.ToString("#,##0.00");

            // alcx is parsed a second time from its freshly formatted text; double.Parse accepts
            // group separators, so "1,234.50" parses. pszNumberF000 is the format alcx ends with.
            try
            {
                num1 = double.Parse(alcx.Text);
            }
            catch
            {
                num1 = 0;
            }
            alcx.Text = num1.ToString(FrmMain.pszNumberF000);

            try
            {
                num1 = double.Parse(aldr.Text);
            }
            catch
            {
                num1 = 0;
            }
            aldr.Text = num1.ToString(FrmMain.pszNumberF0);

            try
            {
                num1 = double.Parse(alec.Text);
            }
            catch
            {
                num1 = 0;
            }
            alec.Text = num1.ToString(FrmMain.pszNumberF0);

            try
            {
                num1 = double.Parse(alef.Text);
            }
            catch
            {
                num1 = 0;
            }
            alef.Text = num1.ToString("#,##0.00");

            try
            {
                num1 = double.Parse(alej.Text);
            }
            catch
            {
                num1 = 0;
            }
            alej.Text = num1.ToString(FrmMain.pszNumberF0);
        }

        /// <summary>
        /// A change counts as an edit only while the box has focus, so text set from code while
        /// another control holds focus does not mark the record.
        /// </summary>
        private void FocusedText_TextChanged(object sender, System.EventArgs e)
        {
            System.Windows.Forms.TextBox txt = (TextBox)sender;
            if (!bNew && !bEdit)
            {
                if (txt.Focused)
                {
                    AssignEditRecord();
                    HasChanged = true;
                }
            }
        }

        private void NavigateField_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Both && and & join the conditions here. Because & binds tighter, the test reads
            // !bNew && (!bEdit & isDelete).
            if (!bNew && !bEdit & (e.KeyCode == System.Windows.Forms.Keys.Delete))
            {
                AssignEditRecord();
                HasChanged = true;
                return;
            }
            // Down and Return move focus to the next control in tab order, and Up to the previous
            // one. A Delete key that passes the first test returns before this point.
            if ((e.KeyCode == System.Windows.Forms.Keys.Down) | (e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                this.ProcessTabKey(true);
                return;
            }
            if ((e.KeyCode == System.Windows.Forms.Keys.Up))
            {
                this.ProcessTabKey(false);
            }
        }

        private void EditKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!bNew && !bEdit)
            {
                // Enter (13) and Escape (27) are not treated as edits; any other character,
                // Backspace included, calls AssignEditRecord.
                if ((e.KeyChar == (char)13) | (e.KeyChar == (char)27))
                {
                    return;
                }
                AssignEditRecord();
                HasChanged = true;
            }
        }

        private void NumericField_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!bNew && !bEdit)
            {
                if (e.KeyChar != (char)13 && e.KeyChar != (char)27)
                {
                    AssignEditRecord();
                    HasChanged = true;
                }
            }

            // Only digits, '.' and Backspace (8) reach the box; Handled = true swallows every
            // other character, such as '-' or ','. An accepted key sets HasChanged even while bNew
            // or bEdit is set.
            if ((char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 8))
            {
                HasChanged = true;
                e.Handled = false;
                return;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs only while bNew or bEdit is set. Text that fails to parse is rewritten as 0, since
        /// ldbl keeps its initial 0.0.
        /// </summary>
        private void NumericField_Format(object sender, System.EventArgs e)
        {
            if (bNew | bEdit)
            {
                double ldbl = 0.0;
                System.Windows.Forms.TextBox m_ctl = (System.Windows.Forms.TextBox)sender;
                try
                {
                    ldbl = double.Parse(m_ctl.Text);
                }
                catch
                {
                }
                m_ctl.Text = ldbl.ToString(FrmMain.pszNumberF0);
            }
        }

        #endregion

        #region =======Event Handling Function=======

        /// <summary>
        /// Fills aul with an optional leading entry, then one MiscTable per alap row in the group.
        /// The text column is piAddress8 when psLanguage is "T" and piCode2 otherwise. afld "1"
        /// reads group "01" but gets a leading code "0". "00" and "03" get a leading code "0", and
        /// "01", "02", "04", "08" and "09" get a leading empty code, each with the text of
        /// GetWord("29660"). Any other group gets no leading entry.
        /// </summary>
        private void FillMiscList(string afld, ArrayList aul)
        {
            alap.RowFilter = "piGroup = '" + afld + "'";

            if (afld == "1")
            {
                alap.RowFilter = "piGroup = '01'";
                aul.Add(new MiscTable("0", FrmMain.GetWord("29660")));
            }
            else if (afld == "00" | afld == "03")
            {
                aul.Add(new MiscTable("0", FrmMain.GetWord("29660")));
            }
            else if (afld == "01" | afld == "02" | afld == "04" | afld == "08" | afld == "09")
            {
                aul.Add(new MiscTable("", FrmMain.GetWord("29660")));
            }

            // The count is read after the filter is set, so the loop walks only the rows of the
            // chosen group.
            int dblCount = this.BindingContext[alap].Count;
            string strSort = "";

            // Groups 06 and 20 are listed in piCode order, and the earlier sort is put back
            // afterwards. The row filter stays on the chosen group when the method returns.
            if (afld == "06" | afld == "20")
            {
                strSort = alap.Sort;
                alap.Sort = "piCode";
            }

            for (int i = 0; dblCount > i; i++)
            {
                // A row whose piCode or text column is DBNull fails the string cast and is skipped
                // without a message.
                try
                {
                    if (FrmMain.psLanguage == "T") //Chinese
                    {
                        aul.Add(new MiscTable((string)alap[i]["piCode"], (string)alap[i]["piAddress8"]));
                    }
                    else
                    {
                        aul.Add(new MiscTable((string)alap[i]["piCode"], (string)alap[i]["piCode2"]));
                    }
                }
                catch
                {
                }
            }

            if (afld == "06" | afld == "20")
            {
                alap.Sort = strSort;
            }
        }

        /// <summary>
        /// The filter compares piGroup to a quoted single space, so only the blank-group rows are
        /// listed.
        /// </summary>
        private void FillBlankGroupList()
        {
            alap.RowFilter = "piGroup = ' '";

            // akzk starts with a code "0" entry. The blank-group rows follow, with the same
            // language choice of text column as FillMiscList.
            akzk.Add(new MiscTable("0", FrmMain.GetWord("229845")));

            int dblCount = BindingContext[alap].Count;
            int i;
            for (i = 0; dblCount > i; i++)
            {
                try
                {
                    if (FrmMain.psLanguage == "T") //Chinese
                    {
                        akzk.Add(new MiscTable((string)alap[i]["piCode"], (string)alap[i]["piAddress8"]));
                    }
                    else
                    {
                        akzk.Add(new MiscTable((string)alap[i]["piCode"], (string)alap[i]["piCode2"]));
                    }
                }
                catch
                {
                }
            }
            // Unlike FillMiscList, this clears alap's filter before returning.
            alap.RowFilter = "";
        }

        private void EditTextKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!bNew && !bEdit)
            {
                // The same Enter and Escape exclusion as EditKey_KeyPress.
                if ((e.KeyChar == '\r') | (e.KeyChar == ((char)27)))
                {
                    return;
                }

                AssignEditRecord();

                HasChanged = true;
            }
        }

        private void UserInput_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            CantallowEscape = true;
        }

        private void UserInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CantallowEscape = true;
            // Return is turned into a Tab keystroke through SendKeys, which moves focus to the
            // next control.
            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// CantallowEscape is set only by the mouse and key handlers above, so programmatic changes, such as
        /// the ones ShowUnitsAndStock makes after resetting CantallowEscape, do not mark the record as edited.
        /// </summary>
        private void UserField_Changed(object sender, System.EventArgs e)
        {
            if (!bNew && !bEdit & CantallowEscape)
            {
                AssignEditRecord();
                HasChanged = true;
            }
        }

        /// <summary>
        /// The grid version of UserField_Changed: it calls AssignGridOther, the same call the
        /// Delete*Row methods make, instead of AssignEditRecord.
        /// </summary>
        private void UserGrid_Changed(object sender, System.EventArgs e)
        {
            if (!bNew && !bEdit & CantallowEscape)
            {
                AssignGridOther();
                HasChanged = true;
            }
        }

        #endregion
    }
}
