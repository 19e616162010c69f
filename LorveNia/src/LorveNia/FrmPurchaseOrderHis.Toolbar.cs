/*
 * Runs the toolbar, printing, edit tracking and detail loading for the purchase order history
 * form. FrmPurchaseOrderHis_ToolClick reads the main form's current toolbar command and, depending
 * on the selected tab, sends it to record navigation, save and restore, printing, Excel export or
 * the attachment dialog. Edit state is kept in shared boolean fields: key, mouse and value-change
 * handlers start an edit through BeginEdit, and ConfirmPendingChanges chooses between SaveRecord
 * and RestoreRecord before the position moves or the form closes. A change of document number
 * makes LoadOrderDetail refill the detail table from the database for the current header row. On
 * close, the grid layouts are written to the registry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

namespace LorveNia
{
    public partial class FrmPurchaseOrderHis : MDIForm
    {
        /// <summary>
        /// StoreGridLayouts appends the form caption and then the grid name with no separator. A
        /// caption X and the grid gvLine give the key Software\GridLayout\XgvLine.
        /// </summary>
        private const string LayoutRegistryKey = "Software\\GridLayout\\";

        /// <summary>
        /// sender and e are not read. The command comes from FrmMain.pToolBar, so this handler only
        /// works after the main form has set that field.
        /// </summary>
        private void FrmPurchaseOrderHis_ToolClick(object sender, EventArgs e)
        {
            qed = true;

            // Only every second call does any work. A call that finds qeb false just sets it and
            // returns. The next call clears qeb and dispatches the command.
            if (!qeb)
            {
                qeb = true;
                return;
            }

            qeb = false;
            BackColor = originalBackColor;

            switch (FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst:
                    // Each navigation command first calls ConfirmPendingChanges, so a pending edit
                    // is saved or discarded before the current row changes.
                    ConfirmPendingChanges();
                    BindingContext[dvPurchase].Position = 0;

                    break;

                case TableMovementText.MovePrevious:
                    ConfirmPendingChanges();
                    // The binding manager clamps Position to the list bounds, so MovePrevious on
                    // the first row stays at 0 and MoveNext on the last row stays there.
                    BindingContext[dvPurchase].Position = BindingContext[dvPurchase].Position - 1;

                    break;

                case TableMovementText.MoveNext:
                    ConfirmPendingChanges();
                    BindingContext[dvPurchase].Position = BindingContext[dvPurchase].Position + 1;

                    break;

                case TableMovementText.MoveLast:
                    ConfirmPendingChanges();
                    BindingContext[dvPurchase].Position = BindingContext[dvPurchase].Count - 1;

                    break;

                case TableMovementText.RecordRestore:
                    // qec is cleared before the restore. RestoreRecord sets it back to true when
                    // it ends.
                    qec = false;
                    RestoreRecord();

                    break;

                case TableMovementText.RecordSave:
                    Cursor.Current = Cursors.WaitCursor;
                    SaveRecord();
                    Cursor.Current = Cursors.Default;

                    break;

                case TableMovementText.Print:
                    // Print and Preview make the same calls. The only difference is qeh, which is
                    // true for Print and false for Preview before PrintReport runs. Tabs 1 and 4
                    // ignore both commands.
                    qeh = true;

                    if (tabControl1.SelectedIndex == 0)
                    {
                        // The order tab prints only when there is a current header and it has at
                        // least one detail line.
                        if (dvPurchase.Count > 0 && dvPurchaseDetail.Count > 0)
                        {
                            PrintReport();
                        }
                    }
                    else if (tabControl1.SelectedIndex == 2)
                    {
                        PrintGrid(gridSummary, true);
                    }
                    else if (tabControl1.SelectedIndex == 3)
                    {
                        PrintGrid(gridTaxData, true);
                    }

                    break;

                case TableMovementText.Preview:
                    qeh = false;

                    if (tabControl1.SelectedIndex == 0)
                    {
                        if (dvPurchase.Count > 0 && dvPurchaseDetail.Count > 0)
                        {
                            PrintReport();
                        }
                    }
                    else if (tabControl1.SelectedIndex == 2)
                    {
                        PrintGrid(gridSummary, false);
                    }
                    else if (tabControl1.SelectedIndex == 3)
                    {
                        PrintGrid(gridTaxData, false);
                    }

                    break;

                case TableMovementText.Excel:
                    if (tabControl1.SelectedIndex == 2)
                    {
                        // The tab caption is passed along with the grid. Only tabs 2 and 3 can be
                        // exported.
                        FrmMain.ShowExcel(tabSummary.Text, gridSummary, this);
                    }
                    else if (tabControl1.SelectedIndex == 3)
                    {
                        FrmMain.ShowExcel(tabTaxData.Text, gridTaxData, this);
                    }

                    break;

                case TableMovementText.Attach:
                    using (FrmWorkSheet workSheet = new FrmWorkSheet())
                    {
                        // The bracketed tag here is the same one LoadOrderDetail passes to
                        // CheckAttached, so the worksheet and the attachment icon refer to the
                        // same document set.
                        workSheet.LoadData(cmbDocNumber.Text, "[" + 96524 + "]", true);
                        workSheet.ShowDialog(this);
                    }

                    break;

                default:
                    break;
            }
        }

        private void PrintGrid(DevExpress.XtraGrid.GridControl c_grid, bool v_direct_to_printer)
        {
            // A new printing system and link are built on every call, with A4 paper, a 30-unit top
            // margin and the caption header from PrintLink_CreateReportHeaderArea.
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            PrintableComponentLink pcl = new PrintableComponentLink(ps);
            pcl.PaperKind = PaperKind.A4;
            pcl.Margins.Top = 30;
            pcl.CreateReportHeaderArea += new CreateAreaEventHandler(PrintLink_CreateReportHeaderArea);
            pcl.Component = c_grid;
            // CreateDocument has to run before Print or ShowPreview so that the header handler has
            // run and the pages exist.
            pcl.CreateDocument();

            if (v_direct_to_printer)
            {
                // A newly created PrintDocument starts with the system default printer, so direct
                // printing goes to that printer without a dialog.
                System.Drawing.Printing.PrintDocument pd = new PrintDocument();
                pcl.Print(pd.PrinterSettings.PrinterName);
            }
            else
            {
                pcl.ShowPreview();
            }
        }

        private void PrintLink_CreateReportHeaderArea(object sender, CreateAreaEventArgs e)
        {
            // Draws a centred, bold, 20-point band 50 units high across the page width, showing
            // the form caption and the selected tab's caption joined by " : ".
            e.Graph.StringFormat = new DevExpress.XtraPrinting.BrickStringFormat(StringAlignment.Center);
            e.Graph.Font = new System.Drawing.Font(FrmMain.pfFont.Name, 20, FontStyle.Bold);
            RectangleF hrect = new RectangleF(0, 0, e.Graph.ClientPageSize.Width, 50);
            e.Graph.DrawString(this.Text + " : " + tabControl1.SelectedTab.Text, System.Drawing.Color.Black, hrect, BorderSide.None);
        }

        private void BeginEdit()
        {
            // Does nothing when there are no order headers. Otherwise it records the current
            // position in qel, recalculates totals and leaves only Save and Restore enabled on the
            // toolbar.
            if (dvPurchase.Count == 0)
            {
                return;
            }

            qee = false;
            qec = true;
            qea = true;
            qel = BindingContext[dvPurchase].Position;
            RecalculateTotals();
            RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
        }

        private void SaveRecord()
        {
            // Callers set qee again after BeginEdit, but a save always clears it here first.
            qec = false;
            qee = false;

            // Forces a selection in cmbTradingMode when it has items but none chosen, so the saved row never
            // carries an unselected value.
            if (cmbTradingMode.SelectedIndex == -1 & cmbTradingMode.Items.Count > 0)
            {
                cmbTradingMode.SelectedIndex = 0;
            }

            // Moving focus to cmbDocNumber makes the edited control push its value into the binding before
            // EndCurrentEdit commits the row.
            cmbDocNumber.Select();
            BindingContext[dvPurchase].EndCurrentEdit();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The database command receives only three columns of the current header row. Other
            // bound values are committed to the row but are not sent.
            qdx = (DataRowView)BindingContext[dvPurchase].Current;
            qdr.Parameters["IVCDPostTaxID"].Value = qdx["IVCDPostTaxID"];
            qdr.Parameters["IVCHPostID"].Value = qdx["IVCHPostID"];
            qdr.Parameters["IVCDIVCDRef"].Value = qdx["IVCDIVCDRef"];

            try
            {
                qdr.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // On failure the message is shown as a warning and the method carries on, so the
                // connection is closed and the flags are reset just as they are after a successful
                // save.
                MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            FrmMain.ConnectionStd.Close();
            qea = false;

            qee = false;
            qec = true;
            qeg = false;
            // Processes queued messages, including any SendKeys input, before focus returns to the
            // document number box.
            SendKeys.Flush();
            cmbDocNumber.Select();
            FormatAmountBoxes();
            RefreshToolbar(browseToolbarState);
        }

        private void RestoreRecord()
        {
            qee = false;
            qef = false;

            if (dvPurchase.Count > 0)
            {
                // CancelCurrentEdit drops uncommitted control values. RejectChanges then reverts
                // the committed row to its last accepted state.
                BindingContext[dvPurchase].CancelCurrentEdit();

                // Position is -1 when nothing is current, and indexing dvPurchase with it would throw.
                if (BindingContext[dvPurchase].Position != -1)
                {
                    dvPurchase[BindingContext[dvPurchase].Position].Row.RejectChanges();
                }
            }

            qea = false;
            qee = false;
            qec = true;
            qeg = false;
            FormatAmountBoxes();
            RefreshToolbar(browseToolbarState);
        }

        private void ConfirmPendingChanges()
        {
            // Acts only while an edit is flagged and the detail view has rows. If qea is set, the
            // user is asked. Any answer other than No saves. Without qea the edit is discarded
            // silently.
            if (qee)
            {
                if (BindingContext[dvPurchaseDetail].Count != 0)
                {
                    if (qea)
                    {
                        qer = MyGeneralPurpose.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);

                        if (qer == DialogResult.No)
                        {
                            qec = false;
                            RestoreRecord();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        RestoreRecord();
                    }
                }
            }

            // Whatever branch ran, the method ends with qec cleared and qed set. qed is what lets
            // the selection handlers reload data.
            qec = false;
            qed = true;
        }

        private void RefreshToolbar(RefreshToolbarText toolbarState)
        {
            MyGeneralPurpose.RefreshColor(this, toolbarState, "");
        }

        private void RefreshParentBackColor()
        {
            // BackColor moves briefly to another colour and then back, so BackColorChanged is
            // raised on the parent while its final colour stays the same.
            Color parentColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = parentColor;
        }

        private void FrmPurchaseOrderHis_Closing(object sender, CancelEventArgs e)
        {
            // Layouts and form size are stored before ConfirmPendingChanges can prompt. e.Cancel
            // is never set, so the close always goes ahead whatever the answer.
            MyGeneralPurpose.SaveFormState(this, miOriginalWidth, miOriginalHeight);
            StoreGridLayouts(true);
            ConfirmPendingChanges();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = MenuRefresh.FunctionPurchaseHis;
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParentBackColor();
            // The main form's menu and toolbar flags are set before disposal, so they are already
            // in place when control returns to it.
            base.Dispose();
        }

        /// <summary>
        /// With true the four grid layouts go to the registry under a key built from the form
        /// caption plus grid name, so renaming the form or a grid loses its stored layout. With
        /// false the current detail and summary layouts are first kept in ms and ms1 as the
        /// defaults for Reload, then the saved registry layouts are applied.
        /// </summary>
        private void StoreGridLayouts(bool toRegistry)
        {
            if (toRegistry)
            {
                gvTaxData.SaveLayoutToRegistry(LayoutRegistryKey + this.Text + gvTaxData.Name);
                gvLine.SaveLayoutToRegistry(LayoutRegistryKey + this.Text + gvLine.Name);
                gvTax.SaveLayoutToRegistry(LayoutRegistryKey + this.Text + gvTax.Name);
                gvSummary.SaveLayoutToRegistry(LayoutRegistryKey + this.Text + gvSummary.Name);

                return;
            }

            ms.Seek(0, SeekOrigin.Begin);
            gvTaxData.SaveLayoutToStream(ms);
            ms.Seek(0, SeekOrigin.Begin);
            gvSummary.SaveLayoutToStream(ms1);
            ms1.Seek(0, SeekOrigin.Begin);
            // The registry layouts are applied after the current layouts are captured, so Reload
            // goes back to the layout the grid had before the stored one was applied.
            gvTaxData.RestoreLayoutFromRegistry(LayoutRegistryKey + this.Text + gvTaxData.Name);
            gvLine.RestoreLayoutFromRegistry(LayoutRegistryKey + this.Text + gvLine.Name);
            gvTax.RestoreLayoutFromRegistry(LayoutRegistryKey + this.Text + gvTax.Name);
            gvSummary.RestoreLayoutFromRegistry(LayoutRegistryKey + this.Text + gvSummary.Name);
        }

        private void ColumnMenu_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                // The two items are chosen by position, so this depends on the order in which the
                // grid builds its column menu.
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        private void GroupPanelMenu_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Group)
            {
                GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
                // A new Reload item is added each time the group panel menu opens. It restores
                // gvTaxData from the captured layout.
                DXMenuItem reloadItem = new DXMenuItem("Reload", new EventHandler(ReloadDetailLayout_Click));
                reloadItem.Tag = e.Menu;
                menu.Items.Add(reloadItem);
            }
        }

        private void ReloadDetailLayout_Click(object sender, EventArgs e)
        {
            DXMenuItem reloadItem = sender as DXMenuItem;
            object menu = reloadItem.Tag;
            // The stream is rewound before and after the restore, so each later Reload reads the
            // layout again from its start.
            ms.Seek(0, SeekOrigin.Begin);
            gvTaxData.RestoreLayoutFromStream(ms);
            ms.Seek(0, SeekOrigin.Begin);
        }

        private void ColumnMenuReload_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                DXMenuItem reloadItem = new DXMenuItem("Reload", new EventHandler(ReloadSummaryLayout_Click));
                reloadItem.Tag = e.Menu;
                menu.Items.Add(reloadItem);
            }
        }

        private void ReloadSummaryLayout_Click(object sender, EventArgs e)
        {
            DXMenuItem reloadItem = sender as DXMenuItem;
            object menu = reloadItem.Tag;
            // There is no rewind before this restore. It relies on ms1 having been left at its
            // start by StoreGridLayouts and by the previous reload.
            gvSummary.RestoreLayoutFromStream(ms1);
            ms1.Seek(0, SeekOrigin.Begin);
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs clears the header and detail input flags, so a value change on the
            // new tab cannot start an edit until the user types or clicks there.
            qef = false;
            qeg = false;

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // If an edit is open on the order tab, the save/restore toolbar comes back and
                    // totals are recalculated. Otherwise the normal browse toolbar is shown.
                    if (qea)
                    {
                        RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestore);
                        RecalculateTotals();
                    }
                    else
                    {
                        RefreshToolbar(browseToolbarState);
                    }

                    break;

                case 1:
                    RefreshToolbar(RefreshToolbarText.DisableAll);
                    FormatAmountBoxes();
                    break;

                case 2:
                    // The summary tab and the tax data tab both allow only printing and Excel
                    // export, which matches the commands that ToolClick handles for tabs 2 and 3.
                    RefreshToolbar(RefreshToolbarText.PrintOnlyAndExcel);
                    break;

                case 3:
                    RefreshToolbar(RefreshToolbarText.PrintOnlyAndExcel);
                    break;

                case 4:
                    RefreshToolbar(RefreshToolbarText.DisableAll);
                    break;
            }

            // Runs after every tab change so the status bar count matches the tab that is now
            // selected.
            ShowRecordCount();
        }

        private void ShowRecordCount()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // Tabs 0 to 2 all count order headers; tab 3 counts dvTaxData and tab 4 shows no
                    // count.
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " ทั้งหมด " + dvPurchase.Count.ToString(FrmMain.pszNumberF);

                    break;

                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " ทั้งหมด " + dvPurchase.Count.ToString(FrmMain.pszNumberF);

                    break;

                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " ทั้งหมด " + dvPurchase.Count.ToString(FrmMain.pszNumberF);

                    break;

                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " ทั้งหมด " + dvTaxData.Count.ToString(FrmMain.pszNumberF);

                    break;

                case 4:
                    FrmMain.toolStripStatusLabel2.Text = "";

                    break;

                default:
                    break;
            }
        }

        private void LoadOrderDetail(string documentNo)
        {
            Cursor.Current = Cursors.WaitCursor;
            // With no current header (-1), the detail loading is skipped. Only the attachment icon
            // and the cursor are updated.
            int position = BindingContext[dvPurchase].Position;

            if (position != -1)
            {
                dvPurchaseDetail.RowFilter = "";

                try
                {
                    // If either cast fails, for example on a DBNull date, the pickers keep their
                    // previous values and loading goes on.
                    dtpDocDate.Value = (DateTime)dvPurchase[position]["IVCHPostingDate"];
                    dtpDueDate.Value = (DateTime)dvPurchase[position]["IVCHNextPCheckDate"];
                }
                catch
                {
                }

                try
                {
                    // The rate falls back to 1 when the cast fails, for example on DBNull or a
                    // non-double column, and also when it is 0. A stored 0.0 therefore becomes 1.
                    exchangeRate = (double)dvPurchase[position]["IVCHRate"];
                }
                catch
                {
                    exchangeRate = 1;
                }

                if (exchangeRate == 0)
                {
                    exchangeRate = 1;
                }

                try
                {
                    dsInventory1.PurchaseDetail.Clear();
                }
                catch
                {
                }

                // Both parameters get the same document number.
                qdj.Parameters["@Date"].Value = documentNo;
                qdj.Parameters["@DateUsing"].Value = documentNo;

                if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
                {
                    FrmMain.ConnectionDb.Open();
                }

                try
                {
                    // If the query fails, the error is swallowed and the detail table stays empty
                    // after the Clear above.
                    dsInventory1.PurchaseDetail.Load(qdj.ExecuteReader());
                }
                catch
                {
                }

                FrmMain.ConnectionDb.Close();
                // AcceptChanges marks the freshly loaded rows as unchanged, so a later
                // RejectChanges keeps them as the baseline instead of removing them.
                dvPurchaseDetail.Table.AcceptChanges();
                cmbDocType.Items.Clear();

                if (dvPurchaseDetail.Count > 0)
                {
                    FillFilterCombo();
                    // The combo's data source points at a copy of qfs while SetComboBoxItemDetail
                    // refills qfs. It is then pointed back at qfs.
                    ArrayList items = (ArrayList)qfs.Clone();
                    qne.DataSource = items;
                    MyGeneralPurpose.SetComboBoxItemDetail(dvPurchaseDetail, qfs);
                    qne.DataSource = qfs;
                }

                dvPurchaseDetail.Sort = "IVCDIVCDRef";
                // The header's IVCHPostID, not the document number, selects the further details.
                LoadPurchaseDetails(dvPurchase[position]["IVCHPostID"].ToString());
            }

            // Runs even when there is no current header, so the icon always reflects the given
            // document number.
            picStatus.Visible = MyGeneralPurpose.CheckAttached(documentNo, "[" + 96524 + "]");
            Cursor.Current = Cursors.Default;
        }

        private void ReloadOrderDetail(string documentNo)
        {
            // Reloads the details of the current document through qdo with a single parameter.
            // Unlike LoadOrderDetail, it does not rebuild the filter combo, show a wait cursor or
            // check attachments, and it ends by recalculating line amounts.
            int position = BindingContext[dvPurchase].Position;

            if (position == -1)
            {
                return;
            }

            dvPurchaseDetail.RowFilter = "";

            try
            {
                dtpDocDate.Value = (DateTime)dvPurchase[position]["IVCHPostingDate"];
            }
            catch
            {
            }

            try
            {
                dtpDueDate.Value = (DateTime)dvPurchase[position]["IVCHNextPCheckDate"];
            }
            catch
            {
            }

            try
            {
                exchangeRate = (double)dvPurchase[position]["IVCHRate"];
            }
            catch
            {
                exchangeRate = 1;
            }

            if (exchangeRate == 0)
            {
                exchangeRate = 1;
            }

            try
            {
                // The table is cleared only if the unfiltered view has rows. An empty view leaves
                // the clear out.
                if (dvPurchaseDetail.Count > 0)
                {
                    dsInventory1.PurchaseDetail.Clear();
                }
            }
            catch
            {
            }

            qdo.Parameters["@Date"].Value = documentNo;

            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            try
            {
                dsInventory1.PurchaseDetail.Load(qdo.ExecuteReader());
            }
            catch
            {
            }

            FrmMain.ConnectionDb.Close();
            dvPurchaseDetail.Table.AcceptChanges();
            cmbDocType.Items.Clear();
            dvPurchaseDetail.Sort = "IVCDIVCDRef";
            RecalculateLineAmounts();
        }

        private void LoadVendorInfo()
        {
            // qee is cleared while the list box is refilled and restored at the end, so this
            // refresh never changes the edit state.
            bool wasEditing = qee;
            qee = false;
            int position = BindingContext[dvPurchase].Position;
            lstVendorAddress.Items.Clear();

            if (position != -1)
            {
                try
                {
                    // Each line is added only when its column is non-blank after trimming. A
                    // missing column raises, is caught, and just skips that line.
                    if (!string.IsNullOrEmpty(dvPurchase[position]["IVCHAccName"].ToString().Trim()))
                    {
                        lstVendorAddress.Items.Add(dvPurchase[position]["IVCHAccName"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(dvPurchase[position]["IVCHAccHireName"].ToString().Trim()))
                    {
                        lstVendorAddress.Items.Add(dvPurchase[position]["IVCHAccHireName"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(dvPurchase[position]["IVCHCusStoreName"].ToString().Trim()))
                    {
                        lstVendorAddress.Items.Add(dvPurchase[position]["IVCHCusStoreName"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(dvPurchase[position]["IVCHAddr"].ToString().Trim()))
                    {
                        lstVendorAddress.Items.Add(dvPurchase[position]["IVCHAddr"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(dvPurchase[position]["IVCHTel"].ToString().Trim()))
                    {
                        // Phone and fax share one line, shown whenever the phone is non-blank. A
                        // blank fax still leaves the fax label after the number.
                        lstVendorAddress.Items.Add(dvPurchase[position]["IVCHTel"].ToString().Trim().TrimEnd() + " เบอร์แฟกซ์ " + dvPurchase[position]["IVCHFax"].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }
            }

            qee = wasEditing;
        }

        private void DocumentNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // qed gates both selection handlers, so position changes made while it is false do not
            // reload details or vendor data.
            if (qed)
            {
                LoadOrderDetail(cmbDocNumber.Text);
            }
        }

        private void VendorPosition_Changed(object sender, EventArgs e)
        {
            if (qed)
            {
                LoadVendorInfo();
            }
        }

        private void EnterToTab_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter. It moves focus to the next control, as Tab would.
            if (e.KeyChar == 13)
            {
                ProcessTabKey(true);
            }
        }

        private void Field_SelectedValueChanged(object sender, EventArgs e)
        {
            // A selection change asks about saving only while both qea and qec are set.
            if (qea && qec)
            {
                ConfirmPendingChanges();
            }
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (qea)
            {
                return;
            }

            // Any key except Enter (13) and Escape (27) starts an edit, and only when no edit is
            // already open.
            if (e.KeyChar != 13 && e.KeyChar != 27)
            {
                BeginEdit();
                // qee is set after BeginEdit because BeginEdit itself clears it.
                qee = true;
            }
        }

        private void HeaderField_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }

            // Any key on a header field, not only Enter, sets qef.
            qef = true;
        }

        private void HeaderField_MouseDown(object sender, MouseEventArgs e)
        {
            qef = true;
        }

        private void DetailField_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
            }

            qeg = true;
        }

        private void DetailField_Changed(object sender, EventArgs e)
        {
            // qeg is set only by key or mouse input on detail fields. It is cleared by save,
            // restore and tab change, so value changes made while loading do not start an edit
            // unless such input came first.
            if (!qea & qeg)
            {
                BeginEdit();
                qee = true;
            }
        }

        private void DetailField_MouseDown(object sender, MouseEventArgs e)
        {
            qeg = true;
        }
    }
}
