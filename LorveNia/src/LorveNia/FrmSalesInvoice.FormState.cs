/*
 * Drives the sales invoice form's state around its records. Closing saves grid sizes and layouts,
 * offers to save pending changes, then tells FrmMain which menu and toolbar to refresh. Layouts go
 * to and come from registry keys built from the form's Text and each control's name. The blj and
 * blf defaults are kept in memory streams, and RestoreDefaultLayout_Click replays them. Changing
 * tabs sets the toolbar and the record count in the status bar. LoadRecord fills the header
 * controls and detail lines for a key, and FillCustomerDetails and FillCustomerAddress show the
 * chosen customer's address, with bcd held false while they run.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using SpreadsheetGear;
using DataGridNetPlus;
namespace LorveNia
{
    public partial class FrmSalesInvoice : MDIForm
    {
        /// <summary>
        /// The prompt runs only while bcd is true. With no lines in bbg, or neither bbu nor bbt
        /// set, it calls bwd without asking.
        /// </summary>
        private void ConfirmSave()
        {
            // The save prompt appears only when there are lines and bbu or bbt is set. Any answer
            // other than No goes to SaveRecord.
            if (bcd == true)
            {
                if (BindingContext[bbg].Count != 0)
                    if (bbu | bbt)
                    {
                        bel = bbq.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (bel == System.Windows.Forms.DialogResult.No)
                            bwd();
                        else
                            SaveRecord();
                    }
                    else
                        bwd();
            }
            // bcb ends true whatever the answer, or even when no prompt was shown.
            bcb = true;
        }
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText VRefreshToolbarText)
        {
            bbq.RefreshColor(this,VRefreshToolbarText,LorveNiaStr.FrmMain);
        }
        private void RefreshParentColor()
        {
            // The saved color is put back after assigning AliceBlue, so the parent goes through
            // two BackColor changes and ends unchanged. If it was already AliceBlue, neither
            // assignment changes anything.
            System.Drawing.Color bModuleC = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = bModuleC;
        }
        private void FrmSalesInvoice_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Sizes and layouts are saved before ConfirmSave can clear or save the data.
            bbw = true;
            // Sizes and layouts are saved before ConfirmSave runs, so they are kept even if the
            // user cancels nothing and the data is cleared.
            bcb = false;
            bbq.SaveFormState(this, bcq, bcp);
            bbq.SaveGridSize(Text + LorveNiaStr.Store, bbl.Width, bbl.Height);
            bbq.SaveGridSize(Text + LorveNiaStr.Stored, bbp.Width, bbp.Height);
            bbq.SaveGridSize(Text + LorveNiaStr.Staff, bbn.Width, bbn.Height);
            // bco and bcn are passed as the form's width and height, in place of the live size of
            // a control.
            bbq.SaveGridSize(Text + LorveNiaStr.Form, bco, bcn);
            // Returns to the first tab before the layouts are written.
            bgb.SelectedIndex = 0;
            SaveOrRestoreLayout(true);
            ConfirmSave();
            bbu = false;
            bbt = false;
            bcd = false;
            FrmMain.pbMenu = true;
            // Only bcw values 1, 2, 3 and 5 set a menu refresh. Any other value leaves
            // pMenuRefresh as it was.
            if (bcw == 1)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSO;
            else if (bcw == 2)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSOW;
            else if (bcw == 3)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesSONo;
            else if (bcw == 5)
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCSDG;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            // The form disposes itself from inside its own Closing handler, after every flag and
            // FrmMain field has been set.
            base.Dispose();
        }
        private void SaveOrRestoreLayout(bool IsShow)
        {
            // True saves and false restores. The keys are LorveNiaStr.root + Text + name, so a
            // form caption different from the one used at save time looks under other keys.
            if (IsShow)
            {
                blj.SaveLayoutToRegistry(LorveNiaStr.root + Text + blj.Name);
                blf.SaveLayoutToRegistry(LorveNiaStr.root + Text + blf.Name);
                bmg.SaveLayoutToRegistry(LorveNiaStr.root + Text + bmg.Name);
                bnd.SaveLayoutToRegistry(LorveNiaStr.root + Text + bnd.Name);
                boi.SaveLayoutToRegistry(LorveNiaStr.root + Text + boi.Name);
                brz.SaveLayoutToRegistry(LorveNiaStr.root + Text + brz.Name);
                // bbo and bbk use fixed suffixes rather than control names, so their keys stay the
                // same however those inner objects are named.
                bbo.eg.SaveLayoutToRegistry(LorveNiaStr.root + Text + LorveNiaStr.Addr);
                bbk.anhg.SaveLayoutToRegistry(LorveNiaStr.root + Text + LorveNiaStr.Expen);
                btg.SaveLayoutToRegistry(LorveNiaStr.root + Text + btg.Name);
            }
            else
            {
                // The current blj and blf layouts are copied into the streams before the registry
                // layouts are applied. That keeps them available to RestoreDefaultLayout_Click as the default layout.
                buk.Seek(0, SeekOrigin.Begin);
                blj.SaveLayoutToStream(buk);
                // Each stream is rewound after writing so RestoreDefaultLayout_Click can read it
                // from the start.
                buk.Seek(0, SeekOrigin.Begin);
                bul.Seek(0, SeekOrigin.Begin);
                blf.SaveLayoutToStream(bul);
                bul.Seek(0, SeekOrigin.Begin);
                // Restoring from the registry follows the stream copy. In the other order the
                // streams would hold the saved user layout instead of the form's own layout.
                blj.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + blj.Name);
                blf.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + blf.Name);
                bmg.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + bmg.Name);
                bnd.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + bnd.Name);
                boi.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + boi.Name);
                brz.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + brz.Name);
                btg.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + btg.Name);
                bbo.eg.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + LorveNiaStr.Addr);
                bbk.anhg.RestoreLayoutFromRegistry(LorveNiaStr.root + Text + LorveNiaStr.Expen);
            }
        }
        private void ColumnMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Only the row menu is changed: its items at positions 3 and 4 are disabled. These
            // indexes depend on the order of the grid's built-in row menu, and other menu types
            // pass through untouched.
            GridMenuType VgridMenuType = e.MenuType;
            switch (VgridMenuType)
            {
                case GridMenuType.Row: e.Menu.Items[3].Enabled = false; e.Menu.Items[4].Enabled = false; break;
            }
        }
        private void GroupPanelMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The item is added each time the group panel menu opens. Tag carries the menu so the
            // click handler can reach it.
            if (e.MenuType != GridMenuType.Group) return;
            GridViewGroupPanelMenu VgridViewGroupPanelMenu = e.Menu as GridViewGroupPanelMenu;
            VgridViewGroupPanelMenu.Items.Add(new DXMenuItem(LorveNiaStr.RestoreDefaultLayout, RestoreDefaultLayout_Click) { Tag = e.Menu });
        }
        private void RestoreDefaultLayout_Click(object sender, EventArgs e)
        {
            DXMenuItem VDXMenuItem = sender as DXMenuItem;
            object V = (VDXMenuItem as DXMenuItem).Tag;
            long seek = buk.Seek(0, SeekOrigin.Begin);
            // The streams are read from position 0 and rewound again afterwards, so the default
            // can be restored any number of times in one session.
            blj.RestoreLayoutFromStream(buk);
            buk.Seek(0, SeekOrigin.Begin);
            bul.Seek(0, SeekOrigin.Begin);
            blf.RestoreLayoutFromStream(bul);
            bul.Seek(0, SeekOrigin.Begin);

            // Column visibility comes back with the stream layout, so blo and blp are hidden again
            // here when FrmMain.pbIsCost is false.
            if (!FrmMain.pbIsCost)
            {
                blo.Visible = false;
                blp.Visible = false;
            }
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three flags are cleared on every tab change, before any tab-specific work runs.
            bcf = false;
            bce = false;
            bcg = false;
            // Commits any pending edit on the header binding, so the per-tab work below sees the
            // edited values.
            BindingContext[bgr].EndCurrentEdit();
            Cursor.Current = Cursors.WaitCursor;
            switch (bgb.SelectedTab.Name)
            {
                case LorveNiaStr.SO:
                    // On the SO tab with bbu or bbt set, the toolbar keeps only save, restore,
                    // delete and recur, and bye runs. Otherwise the stored bbd state is applied.
                    if (bbu | bbt)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        bye();
                    }
                    else
                        RefreshToolbar(bbd);
                    break;
                case LorveNiaStr.No:
                    if (bbt)
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    else
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    byu();
                    break;
                case LorveNiaStr.DO:
                    // The DO data is loaded on first visit only. While biv already has rows, cbz
                    // is not called again.
                    if (biv.Count == 0)
                        cbz();
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case LorveNiaStr.CS:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
                case LorveNiaStr.Other:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
            }
            Cursor.Current = Cursors.Default;
            // Runs after the cursor is reset, for every tab including ones that match no case.
            ShowRecordCount();
        }
        private void ShowRecordCount()
        {
            switch (bgb.SelectedTab.Name)
            {
                case LorveNiaStr.SO:
                // SO and No both show the header count from bgr, formatted with
                // FrmMain.pszNumberF. The Other tab clears the label.
                case LorveNiaStr.No: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + bgr.Count.ToString(FrmMain.pszNumberF); break;
                case LorveNiaStr.DO: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + biv.Count.ToString(FrmMain.pszNumberF); break;
                case LorveNiaStr.CS: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + bry.Count.ToString(FrmMain.pszNumberF); break;
                case LorveNiaStr.Other: FrmMain.toolStripStatusLabel2.Text = ""; break;
            }
        }
        private void LoadRecord(string VKey)
        {
            Cursor bC = Cursors.WaitCursor;
            Cursor.Current = bC;
            // bcd is cleared here and not set back anywhere in this method.
            bce = false;
            bcg = false;
            bcd = false;
            bja.Checked = false;
            int bF = BindingContext[bgr].Position;
            // Position -1 means no current header row. Only the attachment indicator is updated
            // for VKey, and every other control keeps its previous content.
            if (bF == -1)
            {
                btz.Visible = bbq.CheckAttached(VKey, LorveNiaStr.FrmMain);
                Cursor.Current = Cursors.Default;
                return;
            }

            // Moves the customer binding to the customer in boc. Find returns -1 when there is no
            // match, and then no address is shown.
            int bCustomer = bgs.Find(boc.EditValue);
            if (bCustomer != -1)
            {
                BindingContext[bgs].Position = bCustomer;
                FillCustomerDetails();
            }
            else
            {
                biy.Items.Clear();
            }
            // The detail grid is unbound while bbg is cleared and reloaded. It is bound again at
            // the end, or in the load-error path.
            bmf.DataSource = null;
            bdo = bgr[bF][LorveNiaStr.VK].ToString();
            // A null date makes the cast throw, and the empty catch leaves the picker showing its
            // previous value.
            try { bij.Value = (DateTime)bgr[bF][LorveNiaStr.In]; }
            catch { }
            if (!string.IsNullOrEmpty(bgr[bF][LorveNiaStr.TermV].ToString()))
                btd.Visible = true;
            else
                btd.Visible = false;
            try
            {
                // bcw picks which columns feed bik, bpt, bpv, bkp and bgk. One outer try covers
                // each branch, so if an early cast throws, the later assignments in that branch
                // are skipped. For example, with bcw 2 and a null DODate, bgk and bkp are not
                // updated.
                if (bcw == 1)
                {
                    bik.Value = (DateTime)bgr[bF][LorveNiaStr.Exp];
                    try
                    {
                        bpt.Value = (DateTime)bgr[bF][LorveNiaStr.D];
                    }
                    catch
                    {
                        bpt.Value = FrmMain.pdDate;
                    }
                    // With bcw 1, bpv mirrors bpt, and with bcw 2 the copy runs the other way.
                    // Either way both pickers end on the same value.
                    bpv.Value = bpt.Value;
                }
                else if (bcw == 2)
                {
                    bik.Value = (DateTime)bgr[bF][LorveNiaStr.DODate];
                    bgk.Text = bgr[bF][LorveNiaStr.SONoV].ToString().Trim();
                    bkp.Value = (DateTime)bgr[bF][LorveNiaStr.Exp];
                    try
                    {
                        bpv.Value = (DateTime)bgr[bF][LorveNiaStr.D];
                    }
                    catch
                    {
                        bpv.Value = FrmMain.pdDate;
                    }
                    bpt.Value = bpv.Value;
                }
                else if (bcw == 3)
                {
                    bgk.Text = bgr[bF][LorveNiaStr.InvNoV].ToString().Trim();
                    try
                    {
                        bik.Value = (DateTime)bgr[bF][LorveNiaStr.D];
                        bpv.Value = (DateTime)bgr[bF][LorveNiaStr.D];
                    }
                    catch
                    {
                        bpv.Value = FrmMain.pdDate;
                        bpv.Value = FrmMain.pdDate;
                    }
                    bkp.Value = (DateTime)bgr[bF][LorveNiaStr.Exp];
                }
            }
            catch { }
            try
            {
                bko.Value = (DateTime)bgr[bF][LorveNiaStr.TimeV];
            }
            catch { }
            try
            {
                bjy.Value = (DateTime)bgr[bF][LorveNiaStr.TimeO];
            }
            catch { }
            try
            {
                brn.Value = (DateTime)bgr[bF][LorveNiaStr.PrintedT];
            }
            catch { }
            try
            {
                bro.Value = (DateTime)bgr[bF][LorveNiaStr.PrintedTimeS];
            }
            catch { }
            try
            {
                bdl = (double)bgr[bF][LorveNiaStr.RateV];
            }
            catch { bdl = 0; }
            // A failed read counts as 0, and a zero falls back to a rate of 1.
            if (bdl == 0)
                bdl = 1;
            try
            {
                // A failed read leaves bdn at 0, with no fallback like the one for bdl.
                bdn = (double)bgr[bF][LorveNiaStr.SD];
            }
            catch { bdn = 0; }
            try
            {
                bgv.SalesDetail.Clear();
            }
            catch { }
            try
            {
                bsz.Table.Clear();
            }
            catch { }
            axv.Parameters[LorveNiaStr.pnVk].Value = VKey;
            // The connection is opened only if closed and is closed again on both the error and
            // success paths.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                FrmMain.ConnectionDb.Open();
            try
            {
                bgv.SalesDetail.Load(axv.ExecuteReader());
            }
            catch (Exception ex)
            {
                // On a load error the grid is rebound to whatever bbg now holds, and the method
                // returns before totals, serials and the attachment indicator are updated.
                FrmMain.ConnectionDb.Close();
                bmf.DataSource = bbg;
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message);
                return;
            }
            FrmMain.ConnectionDb.Close();
            if (bbg.Count > 0)
            {
                double bG, bT;
                for (int i = 0; i < bbg.Count; i++)
                {
                    try
                    {
                        bG = (double)bbg[i].Row[LorveNiaStr.Qualty];
                    }
                    catch
                    {
                        bG = 0;
                    }
                    // Negative quantities are written back as 0. For example, a quantity of -2
                    // becomes 0, and its RealCost9 becomes 0.
                    if (bG < 0)
                    {
                        bG = 0;
                        bbg[i].Row[LorveNiaStr.Qualty] = bG;
                    }
                    try
                    {
                        bT = (double)bbg[i].Row[LorveNiaStr.RealCost];
                    }
                    catch { bT = 0; }
                    // RealCost9 is quantity times RealCost, rounded to FrmMain.piDecimal places
                    // with FrmMain.pMRound. For example, 3 × 2.5 with 2 decimals gives 7.5. If
                    // either factor is 0 or unreadable, RealCost9 is 0.
                    if (bT != 0 && bG != 0)
                        bbg[i].Row[LorveNiaStr.RealCost9] = Convert.ToDouble(Math.Round(Convert.ToDecimal(bG * bT), FrmMain.piDecimal, FrmMain.pMRound));
                    else
                        bbg[i].Row[LorveNiaStr.RealCost9] = 0;
                    bbg[i].EndEdit();
                }
                bye();
                BindingContext[bgr].EndCurrentEdit();
                // AcceptChanges makes the clamping and RealCost9 writes from the loop count as
                // unchanged, so a freshly loaded record has no pending edits.
                bbg.Table.AcceptChanges();
                bgr.Table.AcceptChanges();
                LoadSerials(VKey);
                cej(VKey);
                caw(VKey);
            }
            else
            {
                // An invoice with no detail rows gets zeroed totals and one blank line to type
                // into.
                ClearTotals();
                BindingContext[bbg].AddNew();
            }
            cat();
            byu();
            bmf.DataSource = bbg;
            btz.Visible = bbq.CheckAttached(VKey,LorveNiaStr.FrmMain);
            Cursor.Current = Cursors.Default;
        }
        private void RemoveRowsWithoutInventory()
        {
            // Opens ConnectionStd only if it is closed. Every exit path closes it.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            try
            {
                bgv.InventoryDistinct.Load(bae.ExecuteReader());
            }
            catch
            {
                // If the inventory query fails, no rows are removed.
                FrmMain.ConnectionStd.Close();
                return;
            }
            // DataView.Find searches on the sort key, so the view is sorted on LorveNiaStr.S
            // before any lookup.
            bgv.InventoryDistinct.DefaultView.Sort = LorveNiaStr.S;
            int index = 0;
            // The loop runs backwards so RemoveAt does not shift rows that are still to be
            // checked.
            for (int i = bgr.Count - 1; i >= 0; i--)
            {
                index = bgv.InventoryDistinct.DefaultView.Find(bgr[i][LorveNiaStr.VK].ToString());
                if (index == -1)
                {
                    // For each header whose VK has no inventory match, bad runs with that row's
                    // GrService4 before the row leaves the binding.
                    bad.Parameters[LorveNiaStr.GrService4].Value = bgr[i][LorveNiaStr.GrService4];
                    bad.ExecuteNonQuery();
                    BindingContext[bgr].RemoveAt(i);
                }
            }
            // Accepting changes commits the removals, so they don't remain as pending deletions in
            // bgr.
            bgr.Table.AcceptChanges();
            bgv.InventoryDistinct.Clear();
            FrmMain.ConnectionStd.Close();
        }
        private void ClearTotals()
        {
            int i = 0;
            // The four totals show zero in LorveNiaStr.CurrencyF. The address list and bgk are
            // cleared too.
            bmd.Text = i.ToString(LorveNiaStr.CurrencyF);
            bma.Text = i.ToString(LorveNiaStr.CurrencyF);
            bmc.Text = i.ToString(LorveNiaStr.CurrencyF);
            bmb.Text = i.ToString(LorveNiaStr.CurrencyF);
            biy.Items.Clear();
            bgk.Text = "";
        }
        private void FillCustomerDetails()
        {
            // With C# precedence this returns when bbz is false and bbu is true, or when bgr has
            // no rows.
            if (!bbz & bbu | bgr.Count == 0)
                return;
            // bcd is held false while the fields are filled and is restored at the end. Anything
            // that checks it during the fill sees false.
            bool bE = bcd;
            bcd = false;
            int bD = BindingContext[bgs].Position;
            biy.Items.Clear();
            if (bD != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.Address1].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.Address1].ToString().Trim().TrimEnd());
                        bjo.Text = FrmMain.GetWord(LorveNiaStr.ColorSameAsDiscount) + "G:" + bgs[bD][LorveNiaStr.Address1].ToString().Trim();
                    }
                }
                catch
                {
                    // If reading Address1 throws, an empty line is added so the list still has a
                    // first entry.
                    biy.Items.Add("");
                }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.Country1].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.Country1].ToString().Trim().TrimEnd());
                    }
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.State3].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.State3].ToString().Trim().TrimEnd());
                    }
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.Url2].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.Url2].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.City].ToString().Trim()))
                    {
                        // City and Zip share one line, joined by a comma and three spaces.
                        biy.Items.Add(bgs[bD][LorveNiaStr.City].ToString().Trim().TrimEnd() + ",   " + bgs[bD][LorveNiaStr.Zip].ToString().Trim().TrimEnd());
                    }
                }
                catch { }
    
        // For every bcw except 2, a bbu state resets the expiry picker to FrmMain.pdDate plus
        // FrmMain.piExpiryDays.
        if (bbu & !(bcw == 2))
            bik.Value = FrmMain.pdDate.AddDays(FrmMain.piExpiryDays);
        try { bea = bgs[bD][LorveNiaStr.Blog].ToString().Trim(); } catch { bea = ""; }
                // Customer fields are copied into the current header only when FrmMain.pbIsEmpty
                // is set and either bbu is set or bbt is set while boc has focus.
                if ((bbu || (bbt && boc.EditorContainsFocus)) && FrmMain.pbIsEmpty)
        {
            bbh = (DataRowView)BindingContext[bgr].Current;
            bbh[LorveNiaStr.VE] = bgs[bD][LorveNiaStr.VE];
            bbh[LorveNiaStr.QP] = bgs[bD][LorveNiaStr.QP];
            bbh[LorveNiaStr.VM] = bgs[bD][LorveNiaStr.VM];
            bbh[LorveNiaStr.CreditD] = bgs[bD][LorveNiaStr.CreditD];
            bbh[LorveNiaStr.O] = bgs[bD][LorveNiaStr.O];
            bbh[LorveNiaStr.Cat] = bgs[bD][LorveNiaStr.Cat];
            // Some fields land under other column names: AIO goes to PriceLevel, Remixed to
            // Remixed0, City to POBox and Zip to PostCode.
            bbh[LorveNiaStr.PriceLevel] = bgs[bD][LorveNiaStr.AIO];
            bbh[LorveNiaStr.Remixed0] = bgs[bD][LorveNiaStr.Remixed];
            bbh[LorveNiaStr.CurrencyName] = bgs[bD][LorveNiaStr.CurrencyName];
            bbh[LorveNiaStr.Rate] = bgs[bD][LorveNiaStr.Rate];
            bbh[LorveNiaStr.Address] = bgs[bD][LorveNiaStr.Address1];
            bbh[LorveNiaStr.Country] = bgs[bD][LorveNiaStr.Country1];
            bbh[LorveNiaStr.State] = bgs[bD][LorveNiaStr.State3];
            bbh[LorveNiaStr.Url] = bgs[bD][LorveNiaStr.Url2];
            bbh[LorveNiaStr.POBox] = bgs[bD][LorveNiaStr.City];
            bbh[LorveNiaStr.PostCode] = bgs[bD][LorveNiaStr.Zip];
            bbh[LorveNiaStr.Remark] = bgs[bD][LorveNiaStr.Remark1];
            bbh[LorveNiaStr.AddressSmall] = bgs[bD][LorveNiaStr.AddressSmall];
            bbh[LorveNiaStr.BankName] = bgs[bD][LorveNiaStr.BankName1];
            bbh[LorveNiaStr.BankAccount] = bgs[bD][LorveNiaStr.BankAccount1];
            bbh[LorveNiaStr.Exclusive] = FrmMain.pbExclusive;
            int findI;
            int iInt = 0;
            try
            {
                // O is parsed as a whole number of days, and an unparsable value counts as 0. With
                // bcw 2 or 3 and an O of 30, bkp is set 30 days after bik.
                iInt = int.Parse(bgs[bD][LorveNiaStr.O].ToString());
            }
            catch { }
            if (bcw == 2 | bcw == 3)
            {
                bkp.Value = bik.Value.AddDays(iInt);
            }
            string bCurrencyName = "";
            try
            {
                bCurrencyName = bgs[bD][LorveNiaStr.CurrencyName].ToString().Trim();
            }
            catch { }
            // A customer with no currency name gets a rate of 1 and the first currency entry. Any
            // other name goes to byq.
            if (string.IsNullOrEmpty(bCurrencyName))
            {
                bdl = 1;
                biq.SelectedIndex = 0;
                bbh[LorveNiaStr.RateV] = 1.0;
            }
            else
                byq(bCurrencyName);
            // When VMCode is found in bgw, its SD is copied to the header and parsed into bdn.
            // Otherwise both keep their earlier values.
            findI = bgw.Find(bgs[bD][LorveNiaStr.VMCode].ToString());
            if (findI != -1)
            {
                bbh[LorveNiaStr.SD] = bgw[findI][LorveNiaStr.SD];
                bdn = double.Parse(bgw[findI][LorveNiaStr.SD].ToString());
            }
            // EndEdit commits the copied fields to the row before biw is reset and bye runs.
            bbh.EndEdit();
            biw.SelectedIndex = 0;
            bye();
        }
            }
            bcd = bE;
        }
        /// <summary>
        /// Fills the address list and expiry date the same way as FillCustomerDetails, without copying customer
        /// fields into the document.
        /// </summary>
        private void FillCustomerAddress()
        {
            // Uses the same guard and the same bcd hold as FillCustomerDetails.
            if (!bbz & bbu | bgr.Count == 0)
                return;
            bool bE = bcd;
            bcd = false;
            int bD = BindingContext[bgs].Position;
            biy.Items.Clear();
            if (bD != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.Address1].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.Address1].ToString().Trim().TrimEnd());
                        bjo.Text = FrmMain.GetWord(LorveNiaStr.ColorSameAsDiscount) + "G:" + bgs[bD][LorveNiaStr.Address1].ToString().Trim();
                    }
                }
                catch {
                    biy.Items.Add("");
                }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.Country1].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.Country1].ToString().Trim().TrimEnd());
                    }
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.State3].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.State3].ToString().Trim().TrimEnd());
                    }
                }
                catch { }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.Url2].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.Url2].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
                try
                {
                    if (!string.IsNullOrEmpty(bgs[bD][LorveNiaStr.City].ToString().Trim()))
                    {
                        biy.Items.Add(bgs[bD][LorveNiaStr.City].ToString().Trim().TrimEnd() + ",   " + bgs[bD][LorveNiaStr.Zip].ToString().Trim().TrimEnd());
                    }
                }
                catch { }
                if (bbu & !(bcw == 2))
                {
                    // Here the expiry assignment sits in its own try, so a failure leaves bik
                    // unchanged and the method goes on to bea and biw.
                    try {
                        bik.Value = FrmMain.pdDate.AddDays(FrmMain.piExpiryDays);
                    }
                    catch { }
                }
                try { bea = bgs[bD][LorveNiaStr.Blog].ToString().Trim(); } catch { bea = ""; }
                biw.SelectedIndex = 0;
            }
            bcd = bE;
        }
    }
}
