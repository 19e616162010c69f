namespace LorveNia
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;

    // Steps of FrmSalesOrder that FrmSalesOrder.Load.cs and FrmSalesOrder.Records.cs call, on the
    // screen's objects: the header view ytt (ytx.Sales), the line view ypu (ytx.SalesDetail), the
    // number box zdb, the line grid yya and its view yyb.
    public partial class FrmSalesOrder
    {
        private void FrmSalesOrder_Load(object sender, EventArgs e)
        {
            yqe.GetCustomerTable(ytr.Buyer);
            yqe.GetInventorySI(ytx.Inventory);
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            ywd.GridLineColor = FrmMain.pcGridLineColor;
            FrmMain.SetGridViewFont(yww);
            FrmMain.SetGridViewFont(yxa);
            FrmMain.SetGridViewFont(yyb);
            FrmMain.SetGridViewFont(yyx);
            FrmMain.SetGridViewFont(zaj);
            FrmMain.SetGridViewFont(zbb);
            FrmMain.SetGridViewFont(zca);
            FrmMain.SetGridViewFont(zdp);
            FrmMain.SetGridViewFont(yqc.gridView1);
            FrmMain.SetGridViewFont(ypy.viewPopup);
            // The inventory page (index 2) is removed when inventory is off.
            if (!FrmMain.pbIsInventory)
            {
                yti.TabPages.RemoveAt(2);
            }
            foreach (OdbcCommand command in new OdbcCommand[] { command1, command2, command3, command4, command5, command6, command7, command8, command9, command10, command11, command12, command13, command14, command15, command16, command17, command18, command19, command20, command21, command22, command23, command24, command25, command26, command27, command28, command29, command30, command31, command32, command33, command34, command35, command36, command37, command38 })
            {
                command.Connection = FrmMain.ConnectionStd;
            }
            FrmSplash.piProgress = 30;
            splash.Refresh();
            // The report list: yse is bound to the combo, ysf keeps a copy (RefreshReport moves the
            // combo to ysf while yse is refilled).
            yqe.SetComboBoxRep(ysc, yse);
            ysf = (ArrayList)yse.Clone();
            cbPayMode.DataSource = yse;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            yod.CommandText = "SELECT Employee.EmployeeID FROM Employee WHERE Employee.Disabled=" + FrmMain.pszFalse + "  ORDER BY Employee.EmployeeChinese ,Employee.EmployeeID";
            // Any failure is swallowed and the table keeps what it held, as for each Load below.
            try { ytr.Employee.Load(yod.ExecuteReader()); } catch { }
            FrmSplash.piProgress = 70;
            splash.Refresh();
            yod.CommandText = "SELECT * FROM TaxTable";
            try { ytr.TaxTable.Load(yod.ExecuteReader()); } catch { }
            yod.CommandText = "SELECT CID FROM LastPrice";
            try { ytx.LastPrice.Load(yod.ExecuteReader()); } catch { }
            if (FrmMain.pbIsVolDisSO)
            {
                yod.CommandText = "SELECT CustomerID, InventoryID, ValidFrom, ValidTo FROM InventoryVolDis";
                try { ytr.InventoryVolDis.Load(yod.ExecuteReader()); } catch { }
                ywp.Sort = "CustomerID DESC, InventoryID ASC, ValidFrom DESC, ValidTo DESC";
            }
            FrmSplash.piProgress = 80;
            splash.Refresh();
            FrmMain.ConnectionStd.Close();
            // The line grid starts disabled and is enabled only when there are orders; then the
            // current order's lines are loaded.
            RunEnableMiniStockGrid(false);
            if (ytt.Count > 0)
            {
                RunEnableMiniStockGrid(true);
                PopulateRecord(zdb.Text);
            }
            else
            {
                ClearScrn();
                dtpSODate.Value = FrmMain.pdDate;
                dtpSODeliveryDate.Value = FrmMain.pdDate;
                zbr.Value = FrmMain.pdDate;
            }
            loadLastReport();
            FrmSplash.piProgress = 90;
            splash.Refresh();
            // The colours are taken after loading, so they are those the form is shown with.
            yps = this.BackColor;
            ypt = checkBox1.BackColor;
            ypr = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreWithRecurringPrintAttach;
            RefreshToolbar(ypr);
            Cursor.Current = Cursors.WaitCursor;
            yti.SelectedIndex = 1;
            yti.SelectedIndex = 0;
            zbx.SelectedTabPageIndex = 1;
            zbx.SelectedTabPageIndex = 0;
            // The resize handler is attached only after loading, so sizes set while the form was
            // built never reach it; a maximized form raises no SizeChanged, so it runs once here.
            this.SizeChanged += new EventHandler(Form_SizeOrMove);
            yqe.GetFormState(this);
            yqe.SetCustomGridSize(this.Text + bv.axad(71282), gridLookUpEdit1);
            SaveRestoreLayout(false);
            if (FrmMain.pbIsMaximized)
            {
                Form_SizeOrMove(this, new EventArgs());
            }
            yoc = new XtraReport();
            yoc.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(GetReport);
            FrmSplash.piProgress = 100;
            splash.Refresh();
            // The splash must not be refreshed after this point.
            splash.Dispose();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Captions of the controls whose texts are not the designer's. Control sizes are saved only
        /// when the font has changed, after the texts are set.
        /// </summary>
        public void LoadLabel()
        {
            groupBox2.Text = FrmMain.GetWord("Recent");
            groupBox4.Text = FrmMain.GetWord("Details");
            checkBox1.Text = FrmMain.GetWord("Locked");
            if (FrmMain.pbFontChange)
            {
                yqe.ControlsSizeSave(this, yrc, yrb);
            }
        }

        /// <summary>
        /// Activated and Enter: Display runs first on every activation; the resize left pending
        /// by a maximize (zef) runs once, and only while the main form is not maximized.
        /// </summary>
        private void FrmSalesOrder_ActivatedOrEntered(object sender, EventArgs e)
        {
            FrmSalesOrder_Activated(sender, e);
            if (zef && !FrmMain.pbIsMaximized)
            {
                zef = false;
                OnFormResize(sender, e);
            }
            if (!yti.Visible)
            {
                yti.Visible = true;
            }
            // Display sets yqw; the tab control is shown again then.
            if (yqw)
            {
                ShowTabControl();
            }
        }

        /// <summary>
        /// A line taken from a sales order offers the units of its product: yst refilled from the
        /// product master by _Selection's RefreshDescriptionList (with FrmMain.SetComboBoxDataUN, the
        /// unit field's list).
        /// </summary>
        private void SetDataUM()
        {
            RefreshDescriptionList();
        }

        /// <summary>
        /// Writes the order's lines inside the save's transaction: deleted lines first, then added,
        /// then modified, each parameter taking the line's same-named column. Nothing is sent once
        /// yqm is false; a failing line goes to RollbackWithMessage and the next one follows.
        /// </summary>
        private void SaveEdit()
        {
            SaveLines(DataViewRowState.Deleted, command12);
            SaveLines(DataViewRowState.Added, command13);
            SaveLines(DataViewRowState.ModifiedCurrent, command14);
            ypu.RowStateFilter = DataViewRowState.CurrentRows;
        }

        private void SaveLines(DataViewRowState rowState, OdbcCommand command)
        {
            ypu.RowStateFilter = rowState;
            int count = ypu.Count;
            if (count > 0)
            {
                command.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                foreach (OdbcParameter parameter in command.Parameters)
                {
                    string column = parameter.ParameterName.TrimStart('@');
                    if (ypu.Table.Columns.Contains(column))
                    {
                        parameter.Value = ypu[i][column];
                    }
                }
                try
                {
                    if (yqm)
                    {
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    RollbackWithMessage(exception.Message);
                }
            }
        }

        /// <summary>
        /// Cancels the pending edits of the header and its lines, then reloads the lines of the
        /// order in zdb, or clears them when no order is left.
        /// </summary>
        private void ReloadTableData()
        {
            zdb.Select();
            yya.DataSource = null;
            if (ytt.Count > 0)
            {
                this.BindingContext[ytt].CancelCurrentEdit();
                int position = this.BindingContext[ytt].Position;
                if (position != -1)
                {
                    string number = "";
                    // The number shown afterwards is the previous order's, or the first one's.
                    if (position - 1 != -1)
                    {
                        number = ytt[position - 1][bv.axad(18031)].ToString();
                    }
                    else
                    {
                        number = ytt[0][bv.axad(18031)].ToString();
                    }
                    try
                    {
                        ytt[this.BindingContext[ytt].Position].Row.RejectChanges();
                    }
                    catch
                    {
                    }
                    if (yqf)
                    {
                        yqf = false;
                        zdb.EditValue = number;
                    }
                }
            }
            // Serial numbers are kept per item and cleared only when there are some.
            if (yvq.Count > 0)
            {
                ytx.InventorySerial.Clear();
            }
            if (ytt.Count == 0)
            {
                try
                {
                    ypu.Table.Clear();
                }
                catch
                {
                }
                ClearScrn();
                RunEnableMiniStockGrid(false);
            }
            else
            {
                PopulateRecord(zdb.Text);
            }
            yya.DataSource = ypu;
            yqh = false;
            yqf = false;
            yqo = false;
            yqp = false;
            yqq = false;
            yqr = false;
            yqn = true;
            RefreshToolbar(ypr);
        }

        /// <summary>
        /// Reverts the current header row only, without reloading the lines or the flags.
        /// </summary>
        private void CancelForPrint()
        {
            zdb.Select();
            yya.DataSource = null;
            if (ytt.Count > 0)
            {
                this.BindingContext[ytt].CancelCurrentEdit();
                try
                {
                    if (this.BindingContext[ytt].Position != -1)
                    {
                        ytt[this.BindingContext[ytt].Position].Row.RejectChanges();
                    }
                }
                catch
                {
                }
            }
            zdb.Select();
            yya.DataSource = ypu;
        }

        private void DisableSave()
        {
            // yqg off (no delivery date edited) makes tab 4 show the fully disabled toolbar.
            yqg = false;
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
        }

        /// <summary>
        /// With the focus outside zdb and lines present, only the focused line is removed.
        /// Otherwise the whole order is deleted from the database, its lines (command15) and its header
        /// (command16) in one transaction.
        /// </summary>
        private void DelRow()
        {
            if (!zdb.Focused & ypu.Count > 0)
            {
                if (!(yqf | yqh))
                {
                    EditRecord();
                }
                yyb.Focus();
                yyb.SelectRow(yyb.FocusedRowHandle);
                int index = this.BindingContext[ypu].Position;
                if (index != -1)
                {
                    this.BindingContext[ypu].RemoveAt(index);
                }
                yqo = true;
                SumTotal();
                yyb.Focus();
                if (this.BindingContext[ypu].Count > 0)
                {
                    yyb.SelectRow(0);
                    yyb.CloseEditor();
                }
                return;
            }
            int row = this.BindingContext[ytt].Position;
            if (row == -1)
            {
                return;
            }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            command15.Transaction = FrmMain.pTransaction;
            command16.Transaction = FrmMain.pTransaction;
            command15.Parameters[bv.axad(18031)].Value = ytt[row].Row[bv.axad(18031)];
            command16.Parameters[bv.axad(18031)].Value = ytt[row].Row[bv.axad(18031)];
            yqm = true;
            try
            {
                command15.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                RollbackWithMessage(exception.Message);
            }
            try
            {
                // The header row leaves the list only after its delete succeeded.
                if (yqm)
                {
                    command16.ExecuteNonQuery();
                    this.BindingContext[ytt].RemoveAt(row);
                }
            }
            catch (Exception exception)
            {
                RollbackWithMessage(exception.Message);
            }
            if (yqm)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception exception)
                {
                    RollbackWithMessage(exception.Message);
                }
            }
            FrmMain.ConnectionStd.Close();
            if (yqm)
            {
                yya.DataSource = null;
                zdb.Select();
                if (ytt.Count == 0)
                {
                    try
                    {
                        ypu.Table.Clear();
                    }
                    catch
                    {
                    }
                    yrq = string.Empty;
                    ClearScrn();
                    RunEnableMiniStockGrid(false);
                }
                else
                {
                    PopulateRecord(zdb.Text);
                }
                yya.DataSource = ypu;
                yqh = false;
                yqf = false;
                yqo = false;
                RefreshToolbar(ypr);
            }
        }

        /// <summary>
        /// Removes the selected line of the code and serial list and selects the first one again.
        /// </summary>
        private void DelRowSerial()
        {
            if (!(yqf | yqh))
            {
                EditRecord();
            }
            ywd.Focus();
            ywd.Select(ywd.CurrentRowIndex);
            int index = this.BindingContext[ywe].Position;
            if (index != -1)
            {
                this.BindingContext[ywe].RemoveAt(index);
            }
            ywd.Focus();
            if (ywe.Count > 0)
            {
                ywd.Select(0);
            }
            yqo = true;
        }

        /// <summary>
        /// With pending changes and lines present, asks whether to save: only an explicit No
        /// discards them; without new or edit mode they are discarded without asking.
        /// </summary>
        private void RestoreForError()
        {
            if (yqo)
            {
                if (this.BindingContext[ypu].Count != 0)
                {
                    if (yqh | yqf)
                    {
                        ysd = yqe.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (ysd == DialogResult.No)
                        {
                            ReloadTableData();
                        }
                        else
                        {
                            SaveRecord();
                        }
                    }
                    else
                    {
                        ReloadTableData();
                    }
                }
            }
        }

        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbarText)
        {
            yqe.RefreshColor(this, toolbarText, "[so_id]");
        }

        private void ShowEvent()
        {
            // Both assignments leave the colour as it was but raise the change on the parent.
            Color parentColor = ParentForm.BackColor;
            ParentForm.BackColor = Color.AliceBlue;
            ParentForm.BackColor = parentColor;
        }

        private void FrmSalesOrder_Closing(object sender, CancelEventArgs e)
        {
            // Sizes and layouts are stored before RestoreForError, so they are kept whatever its
            // save prompt is answered.
            yqe.SaveFormState(this, yrc, yrb);
            yqe.SaveGridSize(this.Text + bv.axad(71282), yra, yqz);
            SaveRestoreLayout(true);
            RestoreForError();
            yqh = false;
            yqf = false;
            yqo = false;
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesQ;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            ShowEvent();
            base.Dispose();
        }

        /// <summary>
        /// Keys are the layout path, the caption and the view name. Before the saved layouts are
        /// applied, the line views' own layouts are kept in memoryStream1 and memoryStream2 so OnMenuClick can go back
        /// to them.
        /// </summary>
        private void SaveRestoreLayout(bool bSave)
        {
            string sKey = "Software\\LorveNia\\Layout\\" + this.Text;
            GridView[] views = new GridView[] { yww, yxa, yyb, yyx, zaj, zbb, zca, zdp };
            if (bSave)
            {
                foreach (GridView view in views)
                {
                    view.SaveLayoutToRegistry(sKey + view.Name);
                }
                return;
            }
            memoryStream1.Seek(0, SeekOrigin.Begin);
            yyb.SaveLayoutToStream(memoryStream1);
            memoryStream1.Seek(0, SeekOrigin.Begin);
            memoryStream2.Seek(0, SeekOrigin.Begin);
            yyx.SaveLayoutToStream(memoryStream2);
            memoryStream2.Seek(0, SeekOrigin.Begin);
            foreach (GridView view in views)
            {
                view.RestoreLayoutFromRegistry(sKey + view.Name);
            }
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Summary)
            {
                GridViewMenu summaryMenu = e.Menu;
                // Positions 3 and 4 in the summary menu are disabled by index.
                summaryMenu.Items[3].Enabled = false;
                summaryMenu.Items[4].Enabled = false;
            }
        }

        private void VE_dD_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Group)
            {
                GridViewGroupPanelMenu popupMenu = e.Menu as GridViewGroupPanelMenu;
                DevExpress.Utils.Menu.DXMenuItem customizeMenuItem = new DevExpress.Utils.Menu.DXMenuItem(
                    "Customize Grid", new EventHandler(OnMenuClick));
                customizeMenuItem.Tag = e.Menu;
                popupMenu.Items.Add(customizeMenuItem);
            }
        }

        private void OnMenuClick(object sender, EventArgs e)
        {
            // The two line views go back to the layouts kept in SaveRestoreLayout; each stream is
            // rewound before and after reading so it can be read again.
            memoryStream1.Seek(0, SeekOrigin.Begin);
            yyb.RestoreLayoutFromStream(memoryStream1);
            memoryStream1.Seek(0, SeekOrigin.Begin);
            memoryStream2.Seek(0, SeekOrigin.Begin);
            yyx.RestoreLayoutFromStream(memoryStream2);
            memoryStream2.Seek(0, SeekOrigin.Begin);
        }

        private void tab_switch(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            switch (yti.SelectedIndex)
            {
                case 0:
                    // While an order has unsaved edits, only save, restore, delete and recur stay
                    // enabled, and the totals are recalculated.
                    if (yqf | yqh)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
                        SumTotal();
                    }
                    else
                    {
                        RefreshToolbar(ypr);
                    }
                    break;
                case 1:
                    if (yqh)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    break;
                case 2:
                    // The inventory list is filled only the first time it is empty.
                    if (yvx.Count == 0)
                    {
                        zip();
                    }
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    break;
                case 3:
                    RefreshToolbar(LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel);
                    break;
                case 4:
                    if (yqg)
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                    }
                    else
                    {
                        RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    }
                    break;
            }
            Cursor.Current = Cursors.Default;
            TakeOrderStatus();
        }
    }
}
