using System;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace LorveNia
{
    public partial class FrmSalesDemoCS : MDIForm
    {
        /// <summary>
        /// This has two modes. While pth is not focused and detail rows exist, it removes a detail
        /// line in memory only. Otherwise it deletes the current header record from the database.
        /// </summary>
        void DeleteCurrent()
        {
            if (!pth.Focused && piv.Count > 0)
            {
                // EditRecord runs only when the record is not already new (pjc) or edited (pjb),
                // so deleting a line puts it into edit.
                if (!pjc && !pjb)
                    EditRecord();

                pqu.Focus();

                pqu.SelectRow(pqu.FocusedRowHandle);
                Int32 position;
                position = BindingContext[piv].Position;
                String groupKey = "", lineType;
                // The current line's type decides what is removed: a group with its rows, a single
                // line, or nothing.
                lineType = piv[position][PelmeDexMsg.axad(33108)].ToString();
                if (lineType == PelmeDexMsg.axad(18216))
                {
                    groupKey = piv[position][PelmeDexMsg.axad(4542)].ToString().Trim();
                    // The group line is removed first, while position still points at it, and
                    // before the loop shifts indices.
                    BindingContext[piv].RemoveAt(position);

                    // Walks backwards because RemoveAt shifts every later index. It drops every
                    // remaining row whose value in either of the two key columns equals the
                    // removed line's key, so a group line takes all its rows with it.
                    for (Int32 i = piv.Count - 1; i >= 0; i--)
                        if (piv[i][PelmeDexMsg.axad(33428)].ToString().Trim() == groupKey || piv[i][PelmeDexMsg.axad(4542)].ToString().Trim() == groupKey)
                            BindingContext[piv].RemoveAt(i);
                }
                else if (lineType != PelmeDexMsg.axad(64267) && lineType != PelmeDexMsg.axad(4577))
                {
                    // Lines of this type first delete every row of pou. The loop goes backwards
                    // because Delete can drop a row from the view and shift indices.
                    if (lineType == PelmeDexMsg.axad(18222))
                        for (Int32 i = pou.Count - 1; i >= 0; i--)
                            pou[i].Delete();
                    BindingContext[piv].RemoveAt(position);
                }

                pqu.Focus();
                if (BindingContext[piv].Count > 0)
                {
                    pqu.SelectRow(0);
                    pqu.CloseEditor();
                }

                // pjl is held false while pth.Text is written back into the header row, then set
                // to true.
                pjl = false;
                pnb[BindingContext[pnb].Position][PelmeDexMsg.axad(18031)] = pth.Text;
                pnb[BindingContext[pnb].Position].EndEdit();
                pjl = true;

                pjh = true;
                CalculateTotals();
                return;
            }

            Int32 current = BindingContext[pnb].Position;
            Int32 recordCount = -1;
            if (current == -1)
                return;

            pjj = false;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            pin.Parameters[PelmeDexMsg.axad(18031)].Value = pnb[current].Row[PelmeDexMsg.axad(4345)];

            try
            {
                recordCount = Int32.Parse(pin.ExecuteScalar().ToString());
                piz.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_there_are_records_this_year);
            }
            catch { }

            FrmMain.ConnectionStd.Close();

            if (recordCount != -1)
                return;

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // One ReadCommitted transaction covers pij, pio and pii, so the three statements
            // commit or roll back together.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            pij.Transaction = FrmMain.pTransaction;
            pii.Transaction = FrmMain.pTransaction;
            pio.Transaction = FrmMain.pTransaction;

            pij.Parameters[PelmeDexMsg.axad(42916)].Value = pnb[current].Row[PelmeDexMsg.axad(4345)];
            pio.Parameters[PelmeDexMsg.axad(18031)].Value = pnb[current].Row[PelmeDexMsg.axad(4345)];
            pii.Parameters[PelmeDexMsg.axad(36886)].Value = pnb[current].Row[PelmeDexMsg.axad(36886)];

            // pji gates every later statement, the commit and the reload below. Each step runs
            // only while it is still true.
            pji = true;

            try
            {
                pij.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                RollBackTrans(ex.Message);
            }

            try
            {
                if (pji)
                    pio.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                RollBackTrans(ex.Message);
            }

            try
            {
                if (pji)
                {
                    pii.ExecuteNonQuery();
                    // The header row leaves the binding only after pii succeeded in the same try,
                    // so a failure keeps it on screen.
                    BindingContext[pnb].RemoveAt(current);
                }
            }
            catch (System.Exception ex)
            {
                RollBackTrans(ex.Message);
            }

            if (pji)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (System.Exception ex)
                {
                    RollBackTrans(ex.Message);
                }
            }
            FrmMain.ConnectionStd.Close();
            // The grid is detached while rows are removed and reloaded, then reattached to piv
            // below.
            gridControlDetail.DataSource = null;
            pth.Select();

            if (!pji)
                return;

            // When the last header is gone, the details are cleared and the grid is disabled.
            // Otherwise the details of the record now current are reloaded.
            if (pnb.Count == 0)
            {
                try { piv.Table.Clear(); }
                catch { }
                SetGridEnabled(false);
                ClearTotals();
            }
            else
            {
                LoadTransaction(pth.Text);
                RefreshCustomerInfo();
            }

            gridControlDetail.DataSource = piv;

            pjc = false;
            pjb = false;
            pjl = false;
            pjh = true;
            pjm = false;
            pjn = false;

            pjo = false;
            pjj = true;

            RefreshToolbar(pis);
        }

        void DeleteSubDetailRow()
        {
            pjl = false;
            gridViewSerial.Focus();
            gridViewSerial.SelectRow(gridViewSerial.FocusedRowHandle);
            BindingContext[pou].RemoveAt(BindingContext[pou].Position);
            gridViewSerial.Focus();
            // A first row is selected only when rows remain.
            if (pou.Count > 0)
                gridViewSerial.SelectRow(0);

            // A removed serial row marks the record as edited through pjb directly, unlike
            // DeleteSecondGridRow, which calls EditRecord.
            if (!pjc && !pjb)
                pjb = true;

            pjl = true;
        }

        void DeleteSecondGridRow()
        {
            pjl = false;
            gridViewCombo.Focus();
            gridViewCombo.SelectRow(gridViewCombo.FocusedRowHandle);
            BindingContext[ppj].RemoveAt(BindingContext[ppj].Position);
            gridViewCombo.Focus();

            if (ppj.Count > 0)
                gridViewCombo.SelectRow(0);

            if (!pjc && !pjb)
                EditRecord();

            pjl = true;
            pjh = true;
        }

        /// <summary>
        /// This asks only when pjl is set, detail rows exist and the record is new or edited. Any
        /// answer but No saves. Without edit flags, pending changes are cancelled. Both exits end
        /// with pjh false and pjj true.
        /// </summary>
        void PromptSaveChanges()
        {
            if (pjl)
                if (BindingContext[piv].Count != 0)
                {
                    if (pjc || pjb)
                    {
                        pln = piz.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (pln == System.Windows.Forms.DialogResult.No)
                        {
                            // pjh is cleared before CancelChanges on the No path.
                            pjh = false;
                            CancelChanges();
                        }
                        else
                            SaveRecord();
                    }
                    else
                        CancelChanges();
                }
            pjh = false;
            pjj = true;
        }

        /// <summary>
        /// Order matters here. PromptSaveChanges reads pjl, pjc and pjb, so it must run before
        /// those flags are cleared.
        /// </summary>
        void FrmSalesDemoCS_Closing(object sender, CancelEventArgs e)
        {
            piz.SaveFormState(this, pjz, pjy);
            piz.SaveGridSize(this.Text + PelmeDexMsg.axad(71282), pjx, pjw);

            pmr.SelectedIndex = 0;

            SaveRestoreLayout(true);
            PromptSaveChanges();

            pjc = false;
            pjb = false;
            pjl = false;

            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCSDG;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RepaintParent();
            base.Dispose();
        }


        /*
         * Procedure will save the recache the cached of grid view to zone area or 
         * restore the layout.
         * 
         * true  - save
         * false - restore
         */
        void SaveRestoreLayout(bool save)
        {
            if (save)
            {
                // The registry key is the prefix plus the form's Text plus the view name. Changing
                // the form caption or a view name makes earlier saved layouts unreachable.
                ppy.SaveLayoutToRegistry(PelmeDexMsg.axad(36935) + this.Text + ppy.Name);
                ppu.SaveLayoutToRegistry(PelmeDexMsg.axad(36935) + this.Text + ppu.Name);
                pqu.SaveLayoutToRegistry(PelmeDexMsg.axad(36935) + this.Text + pqu.Name);

                prw.SaveLayoutToRegistry(PelmeDexMsg.axad(36935) + this.Text + prw.Name);
                gridViewSerial.SaveLayoutToRegistry(PelmeDexMsg.axad(36935) + this.Text + gridViewSerial.Name);
                pvd.SaveLayoutToRegistry(PelmeDexMsg.axad(36935) + this.Text + pvd.Name);
            }
            else
            {
                // Before the registry layouts are applied, the current layouts of ppy and ppu are
                // snapshotted into pvl and pvm. RestoreDefaultLayoutClick returns to these
                // snapshots. Each stream is rewound before writing so it is overwritten from the
                // start, and rewound again so the next reader starts at zero.
                pvl.Seek(0, SeekOrigin.Begin);
                ppy.SaveLayoutToStream(pvl);
                pvl.Seek(0, SeekOrigin.Begin);

                pvm.Seek(0, SeekOrigin.Begin);
                ppu.SaveLayoutToStream(pvm);
                pvm.Seek(0, SeekOrigin.Begin);

                ppy.RestoreLayoutFromRegistry(PelmeDexMsg.axad(36935) + this.Text + ppy.Name);
                ppu.RestoreLayoutFromRegistry(PelmeDexMsg.axad(36935) + this.Text + ppu.Name);
                pqu.RestoreLayoutFromRegistry(PelmeDexMsg.axad(36935) + this.Text + pqu.Name);
                prw.RestoreLayoutFromRegistry(PelmeDexMsg.axad(36935) + this.Text + prw.Name);
                gridViewSerial.RestoreLayoutFromRegistry(PelmeDexMsg.axad(36935) + this.Text + gridViewSerial.Name);
                pvd.RestoreLayoutFromRegistry(PelmeDexMsg.axad(36935) + this.Text + pvd.Name);
            }
        }

        void GridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu menu;
                menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewMenu;
                // Disables the column menu entries by position. This depends on the item order of
                // the grid's built-in column menu.
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        void GroupPanelMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Group)
            {
                DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu menu;
                menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
                DevExpress.Utils.Menu.DXMenuItem item;
                // The item's Tag carries the menu it was added to.
                item = new DevExpress.Utils.Menu.DXMenuItem(PelmeDexMsg.axad(36967), RestoreDefaultLayoutClick);
                item.Tag = e.Menu;
                menu.Items.Add(item);
            }
        }

        void RestoreDefaultLayoutClick(object sender, EventArgs e)
        {
            // Rewinding after the restore lets the same snapshot be applied again on a later
            // click.
            pvl.Seek(0, SeekOrigin.Begin);
            ppy.RestoreLayoutFromStream(pvl);
            pvl.Seek(0, SeekOrigin.Begin);

            pvm.Seek(0, SeekOrigin.Begin);
            ppu.RestoreLayoutFromStream(pvm);
            pvm.Seek(0, SeekOrigin.Begin);
        }

        void TabSelectedIndexChanged(object sender, EventArgs e)
        {
            pjm = false;
            pjn = false;
            pjo = false;

            // pjh is cleared around EndCurrentEdit, so committing the header here runs with it
            // false. It is set back to true afterwards.
            pjh = false;
            BindingContext[pnb].EndCurrentEdit();
            pjh = true;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            switch (pmr.SelectedIndex)
            {
                case 0:
                    if (pjc || pjb)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur
                            );
                        CalculateTotals();
                    }
                    else
                        RefreshToolbar(pis);
                    break;

                case 1:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    FormatTotals();
                    break;

                case 2:
                    // Inventory loads only while ppb is empty, so later visits to this tab reuse
                    // the rows already loaded.
                    if (ppb.Count == 0)
                        ReloadInventory();
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            UpdateStatusRecordCount();
        }

        void UpdateStatusRecordCount()
        {
            // Tabs 0 and 1 count header records and tab 2 counts ppb rows. Any other index leaves
            // the label unchanged.
            switch (pmr.SelectedIndex)
            {
                case 0:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + PelmeDexMsg.axad(4589) +
                        pnb.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 1:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + PelmeDexMsg.axad(4589) +
                        pnb.Count.ToString(FrmMain.pszNumberF);
                    break;
                case 2:
                    FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + PelmeDexMsg.axad(4589) +
                        ppb.Count.ToString(FrmMain.pszNumberF);
                    break;
            }
        }

        void LoadTransaction(string referenceNo)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            pjm = false;
            pjo = false;
            pjl = false;
            ptb.Checked = false;

            int position = BindingContext[pnb].Position;
            if (position != -1)
            {
                // Find returns -1 when the document's customer is not in the list, and then no
                // address is shown.
                Int32 customer = pnc.Find(psx.EditValue);
                if (customer != -1)
                {
                    BindingContext[pnc].Position = customer;
                    RefreshCustomerInfo();
                }
                else
                {
                    psz.Items.Clear();
                }
                gridControlDetail.DataSource = null;

                try
                {
                    ptc.Value = (DateTime)pnb[position][PelmeDexMsg.axad(4334)];
                    ptk.Value = (DateTime)pnb[position][PelmeDexMsg.axad(57223)];
                }
                catch { }

                try { pks = (Double)pnb[position][PelmeDexMsg.axad(16723)]; }
                catch { }

                // A zero rate becomes 1 so it stays a neutral factor. If the cast fails, pks keeps
                // its previous value, while pku falls back to 0.
                if (pks == 0)
                    pks = 1;

                try { pku = (Double)pnb[position][PelmeDexMsg.axad(17250)]; }
                catch { pku = 0; }

                try { pnf.SalesDetail.Clear(); }
                catch { }

                pgs.Parameters[PelmeDexMsg.axad(18031)].Value = referenceNo;

                if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

                try { pnf.SalesDetail.Load(pgs.ExecuteReader()); }
                catch { }

                FrmMain.ConnectionStd.Close();

                if (piv.Count > 0)
                {
                    Double qty, price;
                    for (Int32 i = 0; i < piv.Count; i++)
                    {
                        try { qty = (Double)piv[i].Row[PelmeDexMsg.axad(16602)]; }
                        catch { qty = 0; }

                        try { price = (Double)piv[i].Row[PelmeDexMsg.axad(18361)]; }
                        catch { price = 0; }

                        // A line with a zero or unreadable quantity or price gets a total of 0.
                        if (price != 0 && qty != 0)
                            piv[i].Row[PelmeDexMsg.axad(18336)] = Convert.ToDouble(System.Math.Round(
                                Convert.ToDecimal(qty * price), FrmMain.piDecimal, FrmMain.pMRound));
                        else
                            piv[i].Row[PelmeDexMsg.axad(18336)] = 0;
                        piv[i].EndEdit();
                    }

                    CalculateTotals();
                    // AcceptChanges after the line totals are written, so the recalculated fields
                    // leave the rows Unchanged rather than pending edits.
                    piv.Table.AcceptChanges();
                    pnb.Table.AcceptChanges();
                    piv.Sort = PelmeDexMsg.axad(36886);

                    LoadWarehouseSerials(referenceNo);
                    MakeCodeClick(referenceNo);
                }
                else
                {
                    ClearTotals();
                    // When a document has no lines, a blank row is added so the grid offers an
                    // editable line.
                    BindingContext[piv].AddNew();
                };

                FormatTotals();

                gridControlDetail.DataSource = piv;
            }

            // The attachment indicator is checked even when no header is current.
            picChai.Visible = piz.CheckAttached(referenceNo, PelmeDexMsg.axad(318899));
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        void ClearTotals()
        {
            Int32 zero = 0;
            // All four totals are shown as zero in the same number format.
            textPrice.Text = zero.ToString(PelmeDexMsg.axad(18363));
            textItemNo.Text = zero.ToString(PelmeDexMsg.axad(18363));
            textGrossWeight.Text = zero.ToString(PelmeDexMsg.axad(18363));
            textGM.Text = zero.ToString(PelmeDexMsg.axad(18363));
            psz.Items.Clear();
        }

        void ShowCustomerAddress()
        {
            // Precedence makes this (!pjg && pjc) || no headers, so it returns for a new record
            // unless pjg is set, and whenever pnb is empty.
            if (!pjg && pjc || pnb.Count == 0)
                return;

            // pjl is restored to its previous value rather than forced true.
            Boolean savedFlag = pjl;
            pjl = false;

            Int32 customerPos = BindingContext[pnc].Position;
            psz.Items.Clear();
            if (customerPos != -1)
            {
                try
                {
                    // Each address part is added only when it is non-blank after trimming, so the
                    // list holds no empty gaps. A failed read of the first part adds one empty
                    // entry.
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64258)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64258)].ToString().Trim().TrimEnd());
                        textParentNo.Text = FrmMain.GetWord(PelmeDexMsg.axad(64260)) + PelmeDexMsg.axad(63511) +
                            pnc[customerPos][PelmeDexMsg.axad(64258)].ToString().Trim();
                    }
                }
                catch
                {
                    psz.Items.Add(string.Empty);
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64318)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64318)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64308)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64308)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64290)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64290)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64292)].ToString().Trim()))
                    {
                        // The last part is joined with a second column through a separator into
                        // one entry.
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64292)].ToString().Trim().TrimEnd() + 
                            PelmeDexMsg.axad(64479) + pnc[customerPos][PelmeDexMsg.axad(64464)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    plh = pnc[customerPos][PelmeDexMsg.axad(43905)].ToString().Trim();
                }
                catch
                {
                    plh = string.Empty;
                }

                cbPCIndex.SelectedIndex = 0;
            }
            pjl = savedFlag;
        }

        void RefreshCustomerInfo()
        {
            // This uses the same early return as ShowCustomerAddress.
            if (!pjg && pjc || pnb.Count == 0)
                return;

            Boolean savedFlag = pjl;
            pjl = false;

            Int32 customerPos = BindingContext[pnc].Position;
            psz.Items.Clear();
            if (customerPos != -1)
            {
                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64258)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64258)].ToString().Trim().TrimEnd());
                        textParentNo.Text = FrmMain.GetWord(PelmeDexMsg.axad(64260)) + PelmeDexMsg.axad(63511) +
                            pnc[customerPos][PelmeDexMsg.axad(64258)].ToString().Trim();
                    }
                }
                catch
                {
                    psz.Items.Add(string.Empty);
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64318)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64318)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64308)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64308)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64290)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64290)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    if (!string.IsNullOrEmpty(pnc[customerPos][PelmeDexMsg.axad(64292)].ToString().Trim()))
                    {
                        psz.Items.Add(pnc[customerPos][PelmeDexMsg.axad(64292)].ToString().Trim().TrimEnd() +
                            PelmeDexMsg.axad(64479) + pnc[customerPos][PelmeDexMsg.axad(64464)].ToString().Trim().TrimEnd());
                    }
                }
                catch
                {
                }

                try
                {
                    plh = pnc[customerPos][PelmeDexMsg.axad(43905)].ToString().Trim();
                }
                catch
                {
                    plh = string.Empty;
                }

                // Customer defaults are copied into the header only for a new record, or an edited
                // one while psx has focus, and only when FrmMain.pbIsEmpty is set.
                if ((pjc || (pjb && psx.EditorContainsFocus)) && FrmMain.pbIsEmpty)
                {
                    piw = BindingContext[pnb].Current as DataRowView;
                    piw[PelmeDexMsg.axad(18157)] = pnc[customerPos][PelmeDexMsg.axad(18157)];
                    piw[PelmeDexMsg.axad(20148)] = pnc[customerPos][PelmeDexMsg.axad(20148)];
                    piw[PelmeDexMsg.axad(20099)] = pnc[customerPos][PelmeDexMsg.axad(20099)];
                    piw[PelmeDexMsg.axad(16512)] = pnc[customerPos][PelmeDexMsg.axad(16512)];
                    piw[PelmeDexMsg.axad(20122)] = pnc[customerPos][PelmeDexMsg.axad(20122)];
                    piw[PelmeDexMsg.axad(20221)] = pnc[customerPos][PelmeDexMsg.axad(20221)];
                    // The target and source column names differ in this entry and in several
                    // below.
                    piw[PelmeDexMsg.axad(20189)] = pnc[customerPos][PelmeDexMsg.axad(19628)];
                    piw[PelmeDexMsg.axad(20014)] = pnc[customerPos][PelmeDexMsg.axad(64457)];
                    piw[PelmeDexMsg.axad(16761)] = pnc[customerPos][PelmeDexMsg.axad(16761)];

                    String currency = string.Empty;
                    try { currency = pnc[customerPos][PelmeDexMsg.axad(16761)].ToString().Trim(); }
                    catch { }

                    // A blank customer currency falls back to rate 1 and the first currency entry.
                    if (string.IsNullOrEmpty(currency))
                    {
                        pks = 1;
                        cbCurrency2.SelectedIndex = 0;
                        piw[PelmeDexMsg.axad(16723)] = 1;
                    }
                    else
                        UpdateExchangeRate(currency);

                    Int32 rateIndex = png.Find(pnc[customerPos][PelmeDexMsg.axad(64448)].ToString());
                    // When the customer's key is not in png, the header keeps its previous value
                    // in this field and pku is unchanged.
                    if (rateIndex != -1)
                    {
                        piw[PelmeDexMsg.axad(17250)] = png[rateIndex][PelmeDexMsg.axad(17250)];
                        pku = Double.Parse(png[rateIndex][PelmeDexMsg.axad(17250)].ToString());
                    }

                    piw[PelmeDexMsg.axad(20372)] = pnc[customerPos][PelmeDexMsg.axad(64258)];
                    piw[PelmeDexMsg.axad(20449)] = pnc[customerPos][PelmeDexMsg.axad(64318)];
                    piw[PelmeDexMsg.axad(20466)] = pnc[customerPos][PelmeDexMsg.axad(64308)];
                    piw[PelmeDexMsg.axad(20431)] = pnc[customerPos][PelmeDexMsg.axad(64290)];
                    piw[PelmeDexMsg.axad(20443)] = pnc[customerPos][PelmeDexMsg.axad(64292)];
                    piw[PelmeDexMsg.axad(20277)] = pnc[customerPos][PelmeDexMsg.axad(64464)];
                    piw[PelmeDexMsg.axad(20225)] = pnc[customerPos][PelmeDexMsg.axad(64452)];
                    piw[PelmeDexMsg.axad(19620)] = pnc[customerPos][PelmeDexMsg.axad(19620)];
                    piw[PelmeDexMsg.axad(16780)] = FrmMain.pbExclusive;
                    piw.EndEdit();

                    cbPCIndex.SelectedIndex = 0;
                    CalculateTotals();
                }
            }
            pjl = savedFlag;
        }

        /*
         * Procedure will refresh the context sensitive toolbar.
         */
        void RefreshToolbar(LorveNiaEnum.RefreshToolbarText state)
        {
            piz.RefreshColor(this, state, PelmeDexMsg.axad(29791));
        }

        void RepaintParent()
        {
            System.Drawing.Color original;
            original = this.ParentForm.BackColor;
            // Switching BackColor away and back forces the parent to repaint. If the original
            // colour already equals the temporary one, nothing changes.
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = original;
        }
    }
}
