using System.Windows.Forms;
namespace LorveNia
{

    public partial class FrmPurchaseRT : MDIForm
    {
        /// <summary>
        /// Deletes either the current detail line or the whole voucher. When the voucher number box
        /// is not focused and detail lines exist, only the line at the binding position is removed,
        /// in memory. Otherwise the current voucher is deleted on the server.
        /// </summary>
        private void DeleteRecord()
        {
            bool Focused;
            // Focus on the voucher number box selects whole-voucher deletion, even when the
            // voucher has detail lines.
            Focused = !cboPurchaseNo.Focused & dvPurchaseDetail.Count > 0;
            if (Focused)
            {
                aawn.Focus();
                int rowIndex;
                rowIndex = aawn.FocusedRowHandle;
                aawn.SelectRow(rowIndex);
                {
                    int position;
                    // The line removed is the one at the binding manager's position. The row
                    // handle read above only decides which grid row is selected.
                    position = this.BindingContext[dvPurchaseDetail].Position;
                    // Only a line whose payingChoose reads exactly "Check" (case-sensitive) clears
                    // the serial rows. In that case every row the serial view currently shows is
                    // deleted.
                    if (dvPurchaseDetail[position]["payingChoose"].ToString() == "Check")
                    {
                        // The loop runs from the last row down because a deleted row leaves the
                        // view. Running forward would shift the rows not yet visited.
                        for (int p = dvInventorySerial.Count - 1; p >= 0; p--)
                        {
                            dvInventorySerial[p].Delete();
                        }
                    }
                    this.BindingContext[dvPurchaseDetail].RemoveAt(position);
                    // Removing a line while neither adding nor editing calls EditRecord, the same
                    // as starting an edit.
                    if (!isAdding && !isEditing) { 

                        EditRecord();
                    }
                    aanc = true;
                    aamz = true;
                    // Totals are recalculated after the removal so they no longer include the
                    // removed line.
                    CalculateTotals();
                    // Selection goes back to row 0, not to the neighbour of the removed line. With
                    // no lines left, nothing is selected.
                    if (this.BindingContext[dvPurchaseDetail].Count > 0)
                    {
                        aawn.SelectRow(0);
                        aawn.CloseEditor();
                    }
                    return;
                }
            }
            else
            {
                int position;
                position = this.BindingContext[dvPurchase].Position;
                // Without a current voucher the method returns before any flag or the toolbar
                // changes.
                if (position == -1) return;
                aanb = false;
                // The connection is opened only if it is closed, and it is closed again below
                // whatever the outcome.
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                // All three deletes share one read-committed transaction on the shared connection.
                // Each command's Transaction must therefore be set before it runs.
                FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                aamc.Transaction = FrmMain.pTransaction;
                aamb.Transaction = FrmMain.pTransaction;
                aamh.Transaction = FrmMain.pTransaction;
                aamc.Parameters["@memoID_D"].Value = dvPurchase[position].Row["vouNo"];
                aamh.Parameters["@vouno"].Value = dvPurchase[position].Row["vouNo"];
                aamb.Parameters["memoID"].Value = dvPurchase[position].Row["memoID"];
                // After the first delete, each later delete, the removal from the list, the commit
                // and the rest of the method run only while mbTransSucceed is still true.
                mbTransSucceed = true;
                try
                {
                    // Exceptions from each step are caught and shown, and execution moves on to
                    // the next check.
                    aamc.ExecuteNonQuery();
                }
                catch (System.Exception ee)
                {
                    this.Show_ErrorMessage(ee.Message);
                }
                try
                {
                    if (mbTransSucceed) aamh.ExecuteNonQuery();
                }
                catch (System.Exception ee)
                {
                    this.Show_ErrorMessage(ee.Message);
                }
                try
                {
                    if (mbTransSucceed)
                    {
                        aamb.ExecuteNonQuery();
                        this.BindingContext[dvPurchase].RemoveAt(position);
                    }
                }
                catch (System.Exception ee)
                {
                    this.Show_ErrorMessage(ee.Message);
                }
                if (mbTransSucceed)
                {
                    try { FrmMain.pTransaction.Commit(); }
                    catch (System.Exception ee)
                    {
                        this.Show_ErrorMessage(ee.Message);
                    }
                        
                }
                FrmMain.ConnectionStd.Close();
                // A failed delete returns here, before the grid is rebound and before the flags
                // and toolbar are reset.
                if (!mbTransSucceed) return;

                // The detail grid stays unbound while the detail data is cleared or reloaded. It
                // is bound again below on both branches.
                aawm.DataSource = null;

                cboPurchaseNo.Select();
                // When the last voucher is gone, the detail table is emptied (errors ignored), the
                // grid disabled and the totals zeroed. Otherwise the voucher now shown in the
                // number box is loaded.
                if (dvPurchase.Count == 0)
                {
                    try
                    {
                        dvPurchaseDetail.Table.Clear();
                    }
                    catch { }

                    setGridEnabled(false);

                    ClearTotals();
                }
                else
                {
                    LoadVoucher(cboPurchaseNo.Text);
                    ShowSupplier();
                }

                aawm.DataSource = dvPurchaseDetail;
                isAdding = false;
                isEditing = false;
                aanc = false;
                aamz = true;
                aand = false;
                aane = false;
                aanf = false;
            }
            // These run on the detail-line path and after a successful voucher delete.
            aang = false;
            aanb = true;
            RefreshToolbar(aamk);
        }
        /// <summary>
        /// Removes the serial row at the binding position, then selects row 0 if any rows remain.
        /// aanc is false during the removal and is set true only at the end.
        /// </summary>
        private void DeleteSerialRow()
        {
            aanc = false;
            gvSerial.Focus();
            int GetFocusRowHandle_Application;
            GetFocusRowHandle_Application = gvSerial.FocusedRowHandle;
            gvSerial.SelectRow(GetFocusRowHandle_Application);
            this.BindingContext[dvInventorySerial].RemoveAt(this.BindingContext[dvInventorySerial].Position);
            gvSerial.Focus();
            if (dvInventorySerial.Count > 0)
            {
                gvSerial.SelectRow(0);
            }
            if (!isAdding)
            {
                if (!isEditing)
                {
                    EditRecord();
                }
            }
            aanc = true;
            aamz = true;
        }
        /// <summary>
        /// Works like DeleteSerialRow, on the dvInventoryCS rows shown in gvTax.
        /// </summary>
        private void DeleteExtraRow()
        {
            aanc = false;
            gvTax.Focus();
            int GetFocusRowHandle_Application;
            GetFocusRowHandle_Application = gvTax.FocusedRowHandle;
            gvTax.SelectRow(GetFocusRowHandle_Application);
            this.BindingContext[dvInventoryCS].RemoveAt(this.BindingContext[dvInventoryCS].Position);
            gvTax.Focus();
            if (dvInventoryCS.Count > 0)
            {
                gvTax.SelectRow(0);
            }
            if (!isAdding)
            {
                if (!isEditing)
                {
                    EditRecord();
                }
            }
            aanc = true;
            aamz = true;
        }
        /// <summary>
        /// Discards unsaved header and detail changes, empties the serial and CS tables and reloads
        /// the shown voucher. It ends with the same flag values as a successful voucher delete,
        /// then runs Summary.
        /// </summary>
        private void CancelChanges()
        {
            aanc = false;
            cboPurchaseNo.Select();
            aawm.DataSource = null;
            if (dvPurchase.Count > 0)
            {
                this.BindingContext[dvPurchase].CancelCurrentEdit();
                int position;
                position = this.BindingContext[dvPurchase].Position;
                if (position != -1)
                {
                    string vouNo;
                    vouNo = "";
                    // The voucher number kept is the previous row's. At position 3 it is row 2's
                    // number; at position 0 it is row 0's own number.
                    if (position - 1 != -1)
                    {
                        vouNo = dvPurchase[position - 1]["vouNo"].ToString();
                    }
                    else if (position == 0)
                    {
                        vouNo = dvPurchase[0]["vouNo"].ToString();
                    }
                    // RejectChanges on a row added since the last AcceptChanges removes it from
                    // the table, so the voucher number had to be read first. Errors here are
                    // ignored.
                    try
                    {
                        dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
                    }
                    catch { }

                    // The number box is pointed at the kept voucher number only when adding.
                    if (isAdding)
                    {
                        isAdding = false;
                        aayp.EditValue = vouNo;
                    }
                }
            }
            // The serial table is cleared only when its view shows rows, so rows hidden by the
            // view's filter do not trigger the clear. The CS table is checked on the table itself.
            if (dvInventorySerial.Count > 0)
            {
                aaqs.InventorySerial.Clear();
            }
            if (aaqs.InventoryCS.Rows.Count > 0)
            {
                aaqs.InventoryCS.Clear();
            }
            if (dvPurchase.Count == 0)
            {
                try
                {
                    dvPurchaseDetail.Table.Clear();
                }
                catch { }

                ClearTotals();



                setGridEnabled(false);
            }
            else
            {
                LoadVoucher(cboPurchaseNo.Text);
            }

            aawm.DataSource = dvPurchaseDetail;
            isAdding = false;
            isEditing = false;
            aanc = false;
            aamz = true;
            aand = false;
            aane = false;
            aanf = false;
            aang = false;
            aanb = true;
            Summary();
            RefreshToolbar(aamk);
        }
        /// <summary>
        /// Reverts only the current header row. Detail data, totals and isAdding/isEditing are left
        /// as they are, and the detail grid is rebound to the same view.
        /// </summary>
        private void CancelHeaderEdit()
        {
            aanc = false;
            aand = false;
            cboPurchaseNo.Select();
            aawm.DataSource = null;
            if (dvPurchase.Count > 0)
            {
                this.BindingContext[dvPurchase].CancelCurrentEdit();
                try
                {
                    if (this.BindingContext[dvPurchase].Position != -1)
                        dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
                }
                catch { }
            }
            cboPurchaseNo.Select();
            aawm.DataSource = dvPurchaseDetail;
        }

        /// <summary>
        /// Asks only when aanc is set, detail lines exist and the form is adding or editing. Any
        /// answer other than No saves. Without adding or editing, pending changes are cancelled
        /// without asking.
        /// </summary>
        private void PromptSaveChanges ()
        {
            if (aanc && this.BindingContext[dvPurchaseDetail].Count != 0)
            {
                if (isAdding || isEditing)
                {
                    aapa = this.aamr.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (aapa == DialogResult.No)
                    {
                        aamz = false;
                        CancelChanges();
                    }
                    else
                    {
                        SaveRecord();
                    }

                }
                else
                {
                    CancelChanges();
                }
            }
            // aamz ends false and aanb true on every path. These lines run after CancelChanges,
            // which sets aamz true.
            aamz = false;
            aanb = true;

        }
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText RefresText)
        {
            aamr.RefreshColor(this, RefresText, "h_transaction_buy");
        }
        /// <summary>
        /// The color is switched and then restored, so the parent ends with its original color.
        /// ParentForm must be set, or this throws.
        /// </summary>
        private void RepaintParent()
        {
            System.Drawing.Color BackC;
            BackC = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = BackC;
        }
        /// <summary>
        /// Size, font and grid layouts are saved before PromptSaveChanges, so they are written
        /// whatever the user answers. e.Cancel is never set, so this handler does not stop the
        /// close.
        /// </summary>
        private void FrmPurchaseRT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GeneralPurpose m = aamr;
            FrmPurchaseRT frmPurchaseRT = this;
            int sizemode = _FormWidth;
            m.SaveFormState(frmPurchaseRT, sizemode, _FormHeight);
            GeneralPurpose g = aamr;
            string AppName = this.Text + " Grid";
            int Fontsize = aanp;
            g.SaveGridSize(AppName, Fontsize, aano);
            bool Cancel;
            Cancel = true;
            this.SaveGridLayouts(Cancel);
            PromptSaveChanges();
            isAdding = false;
            isEditing = false;
            aanc = false;
            FrmMain.pbMenu = true;
            // aanq == 1 selects the FunctionPurchaseRT refresh, and every other value selects the
            // other one. The same test chooses gvHistory's layout key in SaveGridLayouts.
            if (aanq == 1)
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRT;
            }
            else
            {
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseSELMEZA;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RepaintParent();
            base.Dispose();
        }
        /// <summary>
        /// With Cancel true, each grid's layout is written under "Software\DalriNo\" plus the form
        /// caption plus the grid name, so a changed caption reads and writes different keys. With
        /// Cancel false, five layouts are first copied into streams and then every grid is restored
        /// from the registry. Those copies are what LayoutSelection_Click restores.
        /// </summary>
        private void SaveGridLayouts(bool Cancel)
        {
            if (Cancel)
            {
                aaug.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aaug.Name);
                aauc.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aauc.Name);
                aauz.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aauz.Name);
                aauy.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aauy.Name);
                // When aanq is 1, gvHistory's key carries an extra "CS", which keeps its layout
                // apart from the other mode.
                if (aanq == 1)
                {
                    gvHistory.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + "CS" + gvHistory.Name);
                }
                else
                {
                    gvHistory.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + gvHistory.Name);
                }

                aawn.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aawn.Name);
                aaxq.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aaxq.Name);
                gvSerial.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + gvSerial.Name);
                aazy.SaveLayoutToRegistry("Software\\DalriNo\\" + this.Text + aazy.Name);
            }
            else
            {
                // Each stream is rewound before writing so the layout starts at offset 0, and
                // rewound again afterwards so the next reader starts there too.
                abae.Seek(0, System.IO.SeekOrigin.Begin);
                aaug.SaveLayoutToStream(abae);
                abae.Seek(0, System.IO.SeekOrigin.Begin);

                abaf.Seek(0, System.IO.SeekOrigin.Begin);
                aauc.SaveLayoutToStream(abaf);
                abaf.Seek(0, System.IO.SeekOrigin.Begin);

                abag.Seek(0, System.IO.SeekOrigin.Begin);
                aauz.SaveLayoutToStream(abag);
                abag.Seek(0, System.IO.SeekOrigin.Begin);

                abah.Seek(0, System.IO.SeekOrigin.Begin);
                aauy.SaveLayoutToStream(abah);
                abah.Seek(0, System.IO.SeekOrigin.Begin);

                abai.Seek(0, System.IO.SeekOrigin.Begin);
                gvHistory.SaveLayoutToStream(abai);
                abai.Seek(0, System.IO.SeekOrigin.Begin);


                // aawn, aaxq, gvSerial and aazy get no stream copy, so Layout Selection cannot
                // reset them.
                aaug.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aaug.Name);
                aauc.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aauc.Name);
                aauz.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aauz.Name);
                aauy.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aauy.Name);
                if (aanq == 1)
                {
                    gvHistory.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + "CS" + gvHistory.Name);
                }
                else
                {
                    gvHistory.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + gvHistory.Name);
                }
                
                aawn.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aawn.Name);
                aaxq.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aaxq.Name);
                gvSerial.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + gvSerial.Name);
                aazy.RestoreLayoutFromRegistry("Software\\DalriNo\\" + this.Text + aazy.Name);
            }
        }
        /// <summary>
        /// Items 3 and 4 are addressed by position, so this depends on the column menu's item
        /// order. A menu with fewer than five items throws.
        /// </summary>
        private void ColumnMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridMenuType local1;
            local1 = e.MenuType;
            switch (local1)
            {
                case DevExpress.XtraGrid.Views.Grid.GridMenuType.Column:
                {
                    DevExpress.XtraGrid.Menu.GridViewMenu local = e.Menu;
                    local.Items[3].Enabled = false;
                    local.Items[4].Enabled = false;
                    break;
                }
            }
        }

        private void GroupPanelMenu_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group) return;
            // The as cast gives null for any other menu type, and Add would then throw. Tag holds
            // the menu, but the click handler does not read it.
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu groupmenuz = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
            {
                DevExpress.Utils.Menu.DXMenuItem item1 = new DevExpress.Utils.Menu.DXMenuItem("Layout Selection", LayoutSelection_Click);
                item1.Tag = e.Menu;
                groupmenuz.Items.Add(item1);
            }
        }
        /// <summary>
        /// Restores the stream copies for the grids on the selected tab: tab 2 restores aaug and
        /// aauc, tab 3 restores aauz and aauy, and tab 4 restores gvHistory. Other tabs do nothing.
        /// SaveGridLayouts(false) must have filled the streams first.
        /// </summary>
        private void LayoutSelection_Click(object sender, System.EventArgs e)
        {
            {
                switch (tabMain.SelectedIndex)
                {
                    case 2:
                        abae.Seek(0, System.IO.SeekOrigin.Begin);
                        aaug.RestoreLayoutFromStream(abae);
                        abae.Seek(0, System.IO.SeekOrigin.Begin);

                        abaf.Seek(0, System.IO.SeekOrigin.Begin);
                        aauc.RestoreLayoutFromStream(abaf);
                        abaf.Seek(0, System.IO.SeekOrigin.Begin);

                        break;
                    case 3:
                        abag.Seek(0, System.IO.SeekOrigin.Begin);
                        aauz.RestoreLayoutFromStream(abag);
                        abag.Seek(0, System.IO.SeekOrigin.Begin);

                        abah.Seek(0, System.IO.SeekOrigin.Begin);
                        aauy.RestoreLayoutFromStream(abah);
                        abah.Seek(0, System.IO.SeekOrigin.Begin);
                        break;
                    case 4:
                        abai.Seek(0, System.IO.SeekOrigin.Begin);
                        gvHistory.RestoreLayoutFromStream(abai);
                        abai.Seek(0, System.IO.SeekOrigin.Begin);
                        break;
                    default:
                        return;
                }
            }
        }
        /// <summary>
        /// aamz is off only while the pending header edit is committed, and it is back on before
        /// the tab-specific work.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            aand = false;
            aane = false;
            aanf = false;
            aang = false;
            aamz = false;
            this.BindingContext[dvPurchase].EndCurrentEdit();
            aamz = true;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    if (isAdding || isEditing)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        CalculateTotals();
                    }
                    else
                    {
                        RefreshToolbar(aamk);
                    }
                    break;
                case 1:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    Summary();
                    break;
                case 2:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case 3:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnly);
                    break;
                case 4:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    // With no current vendor nothing more happens. Otherwise aatt moves to the
                    // vendor's parentID, and retrievingData runs only when that changes aatt's
                    // position.
                    if (this.BindingContext[dvVendorByKey].Position == -1)
                        break;
                    int idx;
                    idx = aatt.Find(dvVendorByKey[this.BindingContext[dvVendorByKey].Position]["parentID"].ToString());
                    if (idx != this.BindingContext[aatt].Position)
                    {
                        this.BindingContext[aatt].Position = idx;
                    }
                    else
                        break;
                    retrievingData();
                    break;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            UpdateRecordCount();
        }
        private void UpdateRecordCount()
        {
            // Tabs 0 and 1 both count vouchers. Any other index leaves the label unchanged.
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvPurchase.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvPurchase.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvInventoryR.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 3:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvTaxDataR.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 4:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " " + dvPurchaseHistory.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }
        /// <summary>
        /// Header controls come from the current dvPurchase row, but details are queried by VouNo,
        /// so the caller must pass that same row's number. With no current row it returns at once.
        /// </summary>
        private void LoadVoucher(string VouNo)
        {
            System.Windows.Forms.Cursor Pre_Cursor;
            Pre_Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Cursor.Current = Pre_Cursor;
            aand = false;
            aang = false;
            aanc = false;
            int trIndex;
            trIndex = this.BindingContext[dvPurchase].Position;
            aasl.Checked = false;
            if (trIndex == -1)
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return;
            }
            this.BindingContext[dvVendorByKey].Position = dvVendorByKey.Find(aayp.EditValue);

            ShowSupplier();
            // The three dates share one try. If the first cast fails, for example on a null
            // memoDate, the other two are skipped and all three keep their previous values.
            try
            {
                dtpDocumentDate.Value = (System.DateTime)dvPurchase[trIndex]["memoDate"];
                aash.Value = (System.DateTime)dvPurchase[trIndex]["duedate"];
                dtpDueDate.Value = (System.DateTime)dvPurchase[trIndex]["time"];
            }
            catch { }
            try
            {
                aarb.Text = dvPurchase[trIndex]["vouref"].ToString().Trim();
                aasq.Checked = (bool)dvPurchase[trIndex]["printed"];
            }
            catch { }
            try
            {
                aaoi = (double)dvPurchase[trIndex]["fcRate"];
            }
            catch { aaoi = 0; }
            // An unreadable or zero header fcRate becomes 1, so aaoi is never 0 after this.
            if (aaoi == 0)
                aaoi = 1;
            try
            {
                aaqs.PurchaseDetail.Clear();
            }
            catch { }
            aakq.Parameters["@vouno"].Value = VouNo;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            // A failed detail query is ignored and leaves no lines, which leads to the blank-line
            // branch below.
            try
            {
                aaqs.PurchaseDetail.Load(aakq.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
            if (dvPurchaseDetail.Count > 0)
            {
                int iLoop;
                double _double;
                double _double2;
                for (iLoop = 0; iLoop < dvPurchaseDetail.Count; iLoop++)
                {
                    try
                    {
                        _double = (double)dvPurchaseDetail[iLoop].Row["amount"];
                    }
                    catch
                    {
                        _double = 0;
                    }
                    try
                    {
                        _double2 = (double)dvPurchaseDetail[iLoop].Row["fcRate"];
                    }
                    catch
                    {
                        _double2 = 0;
                    }
                    // The base amount is recomputed from the line's own fcRate only when both
                    // values are nonzero; otherwise the loaded value stays. For example, amount
                    // 250 at rate 1.2345 gives 308.625, stored as 308.62 or 308.63 at two decimals
                    // depending on pMRound.
                    if (_double2 != 0 && _double != 0)
                    {
                        dvPurchaseDetail[iLoop].Row["baseamount"] = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(_double * _double2), FrmMain.piDecimal, FrmMain.pMRound));
                        dvPurchaseDetail[iLoop].EndEdit();
                    }
                }

                CalculateTotals();
                // Accepting after the recalculation keeps the recomputed base amounts from
                // counting as pending edits.
                dvPurchaseDetail.Table.AcceptChanges();
                dvPurchaseDetail.Sort = "memoID";
                InventorySerial(VouNo);
                GetDetail(VouNo);
            }
            else
            {
                // A voucher without lines gets one blank new line, and InventorySerial and
                // GetDetail are not called.
                ClearTotals();
                this.BindingContext[dvPurchaseDetail].AddNew();
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Sets the four total boxes to zero in "#,##0.00" under the current culture, and empties
        /// the vendor address list.
        /// </summary>
        private void ClearTotals()
        {
            for (int iloop = 0; iloop < 4; iloop++)
            {
                switch (iloop)
                {
                    case 0:
                        aawd.Text = 0.ToString("#,##0.00");
                        break;
                    case 1:
                        aawe.Text = 0.ToString("#,##0.00");
                        break;
                    case 2:
                        aawf.Text = 0.ToString("#,##0.00");
                        break;
                    case 3:
                        aawg.Text = 0.ToString("#,##0.00");
                        break;
                }
            }
            lstVendorAddress.Items.Clear();
        }
    }
}
