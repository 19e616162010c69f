using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // Steps of FrmInventory: the edit state, the detail refresh, the lookup lists, the new number check, recurring
    // templates and the unit and second item popups.
    public partial class FrmInventory
    {
        /// <summary>A line of the lookup combo boxes (bound by "itemtype" and "pkey").</summary>
        private sealed class LookupItem
        {
            public LookupItem(string pkey, string itemtype) { this.pkey = pkey; this.itemtype = itemtype; }
            public string pkey { get; }
            public string itemtype { get; }
        }

        // The first change of a field in view mode starts editing as the Edit command does.
        private void BeginEdit() => AssignEditRecord();
        // Browsing for an image picks a picture as SelectPicture does.
        private void BrowseImage() => SelectPicture();

        /// <summary>The item's detail grids and fields are editable only while a record is added or edited.</summary>
        private void SetControlState()
        {
            bool editing = bNew | bEdit;
            grvDet9.OptionsBehavior.Editable = editing;
            viewUnits.OptionsBehavior.Editable = editing;
            txtInvAddress1.ReadOnly = !editing;
            txtInvAddress2.ReadOnly = !editing;
            txtWCAddress2.ReadOnly = !editing;
            cboUnit.Enabled = editing;
        }

        /// <summary>The detail pages show the rows just loaded for the item, and the location summary follows them.</summary>
        private void RefreshDetailTabs()
        {
            gridControl11.RefreshDataSource();
            ldatagrid5.RefreshDataSource();
            gridUnits.RefreshDataSource();
            CalculateLocationSummary();
        }

        /// <summary>The number of locations of the item: its location rows that LoadCurrentInventory loaded into dsReport.</summary>
        private void FillInventoryLocation()
        {
            int count = 0;
            foreach (DataRow row in dsReport.InventoryLocation.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    count++;
            }
            txtNoOfLocation.Text = count.ToString(FrmMain.pszNumberF0);
        }

        /// <summary>
        /// The purchase rows just read are totalled by the purchase grid: its data is read again and its footer
        /// summaries are computed over the rows.
        /// </summary>
        private void CalculateTotals()
        {
            gridPurchaseDetail.RefreshDataSource();
            GridView view = gridPurchaseDetail.MainView as GridView;
            if (view != null)
                view.UpdateTotalSummary();
        }

        private void RefreshSummary() => CalculateTotals();

        /// <summary>Fills a lookup list with the MiscTable rows of the given kind (its TableName).</summary>
        private void FillLookupList(string kind, ArrayList list)
        {
            foreach (DataRow row in dsMisc.MiscTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (string.Equals(row["TableName"].ToString().Trim(), kind, StringComparison.OrdinalIgnoreCase))
                    list.Add(new LookupItem(row["Code"].ToString().Trim(), row["Description"].ToString().Trim()));
            }
        }

        /// <summary>Reads the item list again with the given command and goes back to the item shown before.</summary>
        private void LoadItemList(System.Data.Odbc.OdbcCommand command)
        {
            if (dvInventory.Count > 0)
                szCurrentItemCode = dvInventory[BindingContext[dvInventory].Position]["itemcode"].ToString();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            try
            {
                dvInventory.Table.Clear();
                dvInventory.Table.Load(command.ExecuteReader());
            }
            catch
            { }
            FrmMain.ConnectionStd.Close();
            RestoreItemPosition();
        }

        /// <summary>Applies the stock list's text filter that was typed (a pending change).</summary>
        private void RefreshStockList()
        {
            bFilterChanged = false;
            string text = EscapeLikeValue(txtStockFilter.Text);
            if (string.IsNullOrEmpty(text))
            {
                dvStockList.RowFilter = chkStockFilter.Checked ? "str2 like '%%'" : "";
                return;
            }
            // The option matches the start of the name; otherwise any part of it.
            dvStockList.RowFilter = chkStockOption.Checked ? "str2 like '" + text + "%'" : "str2 like '%" + text + "%'";
        }

        // A picture pasted, removed or cleared outside adding or editing starts an edit.
        private void ReloadImage() => AssignEditRecord();

        // A unit option changed outside adding or editing starts an edit.
        private void UpdateUnitSettings() => AssignEditRecord();

        /// <summary>
        /// A new item's number is checked before it is saved: a number that
        /// another item holds is refused; a free one is kept as the item's own (once a record) and saved as the last
        /// number of the series it was drawn from.
        /// </summary>
        private bool CheckNewNumber()
        {
            string code = almy.Text.Trim();
            if (!generalPurpose.CheckExisting(30, code))
            {
                if (string.IsNullOrEmpty(szOriginalItemCode))
                {
                    szOriginalItemCode = code;
                    generalPurpose.SaveLastNumber("FrmIN_Inventory", code);
                }
                return true;
            }
            generalPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            almy.Select();
            szOriginalItemCode = string.Empty;
            return false;
        }

        /// <summary>Recurring save: the item is offered as a template, as the purchase order saves its recurring orders.</summary>
        private void SaveRecurring()
        {
            if (dvInventory.Count == 0)
                return;
            using (FrmRecurring objRecurring = new FrmRecurring())
            {
                objRecurring.LoadData("FrmIN_Inventory");
                objRecurring.AddRecord(almy.Text, Text, "FrmIN_Inventory");
                objRecurring.bSave = true;
                objRecurring.ShowDialog(this);
            }
        }

        /// <summary>Recurring use: the chosen template item's fields are copied into the item being added.</summary>
        private void UseRecurring()
        {
            string szReference = "";
            using (FrmRecurring objRecurring = new FrmRecurring())
            {
                objRecurring.LoadData("FrmIN_Inventory");
                objRecurring.ShowDialog(this);
                szReference = objRecurring.szReference;
            }
            if (string.IsNullOrEmpty(szReference))
                return;
            string codeColumn = bv.axad(4542);
            int position = BindingContext[dvInventory].Position;
            for (int i = 0; i < dvInventory.Count; i++)
            {
                if (i == position || dvInventory[i][codeColumn].ToString().Trim() != szReference.Trim())
                    continue;
                // Every field but the new item's own number is taken from the template.
                foreach (DataColumn column in dvInventory.Table.Columns)
                {
                    if (column.ColumnName != codeColumn && !column.ReadOnly && !column.AutoIncrement)
                        dvInventory[position][column.ColumnName] = dvInventory[i][column.ColumnName];
                }
                HasChanged = true;
                break;
            }
        }

        // The unit popup: Enter, F3 or a double-click takes the focused unit, F4 or F6 closes it (as the item popup).
        private void UnitPopup_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.F3:
                    SelectUnitFromPopup();
                    break;
                case Keys.F4:
                case Keys.F6:
                    akxj.Close();
                    cboUnit.Focus();
                    break;
            }
        }

        private void UnitPopup_DoubleClick(object sender, EventArgs e) => SelectUnitFromPopup();

        private void SelectUnitFromPopup()
        {
            GridView view = akxi.ory;
            if (view.FocusedRowHandle >= 0 && !view.IsGroupRow(view.FocusedRowHandle))
                cboUnit.SelectedValue = view.GetFocusedRowCellValue(akxi.orw).ToString();
            akxj.Close();
            cboUnit.Focus();
        }

        // The second category popup picks an item as the first one does.
        private void SecondItemPopup_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                case Keys.F3:
                    SelectSecondPopupItem();
                    break;
                case Keys.F4:
                case Keys.F6:
                    akxh.Close();
                    txtItemCode.Focus();
                    break;
            }
        }

        private void SecondItemPopup_DoubleClick(object sender, EventArgs e) => SelectSecondPopupItem();

        private void SelectSecondPopupItem()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (!akxg.jnk.IsGroupRow(akxg.jnk.FocusedRowHandle))
            {
                int recordPosition = FrmMain.GetRecordPosition(dvInventory, "itemcode", akxg.jnk.GetFocusedRowCellValue(akxg.jnh).ToString());
                if (recordPosition != -1)
                    BindingContext[dvInventory].Position = recordPosition;
            }
            akxh.Close();
            txtItemCode.Focus();
            Cursor.Current = Cursors.Default;
        }
    }
}
