using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UserDesigner;

namespace LorveNia {
    // Word names that the Load file (FrmSalesRT.Load.cs) and the order-set files (.OrderSet.cs,
    // .Designer.cs) call for steps held under other names.
    public partial class FrmSalesRT {
        private void SetToolbar(LorveNiaEnum.RefreshToolbarText toolbarText) => RefreshToolbar(toolbarText);
        private void ShowRecordNo() => RefreshStatusBar();
        private void AddNew() => AddRecord();
        private void LoadSales_Compose(string tranId) => FillRecord(tranId);
        private void FrmSalesRT_SizeChanged(object sender, EventArgs e) => FrmSalesRT_Resize(sender, e);
        private void AdjustSplitter(object sender, EventArgs e) => FrmSalesRT_Layout(sender, e);
        private void xtrSales_DesignerLoaded(object sender, DesignerLoadedEventArgs e) => ReportDesigner_DesignerLoaded(sender, e);
        private void FrmChangedS(bool enabled) => SetOrderSetEnabled(enabled);
        private void RecalSelectedAmount() => gns();

        // A line changed while the record is neither new nor in edit: the record goes into edit mode.
        private void DetailEdited() => EditRecord();

        /// <summary>The item's name from the item list, or an empty string when the item is not in it.</summary>
        private string GetItemName(string itemId)
        {
            string name = "";
            string sort = dvItem.Sort;
            dvItem.RowFilter = "";
            dvItem.Sort = dcItemID;
            int i = dvItem.Find(itemId);
            if (i != -1)
            {
                name = dvItem[i][dcItemName].ToString().Trim();
            }
            dvItem.Sort = sort;
            return name;
        }

        /// <summary>
        /// Writes the item's details from the item list on the current order-set line: its name, short
        /// name, type, unit, price, barcode and whether it has many units.
        /// </summary>
        private void SetOrderSetItem(string itemId)
        {
            if (piCurrentRow == -1 || piCurrentRow >= tSaleOrderDetailSet.Count)
            {
                return;
            }
            string sort = dvItem.Sort;
            dvItem.RowFilter = "";
            dvItem.Sort = dcItemID;
            int i = dvItem.Find(itemId);
            dvItem.Sort = sort;
            if (i == -1)
            {
                return;
            }
            System.Data.DataRowView line = tSaleOrderDetailSet[piCurrentRow];
            line[dcItemID] = itemId;
            line[dcItemName] = dvItem[i][dcItemName];
            line[dcShortName] = dvItem[i][dcShortName];
            line[dcItemType] = dvItem[i][dcItemType];
            line[dcUnitOfMeasureID] = dvItem[i][dcUnitOfMeasureID];
            line[dcManyUnits] = dvItem[i][dcManyUnits];
            line[dcBarcode] = dvItem[i][dcBarcode];
            line[dcPrice] = dvItem[i][dcPrice];
            line.EndEdit();
            RecalSelectedAmount();
        }

        /// <summary>Shows only the stock of the location chosen in cboLocation; with none chosen, all of it.</summary>
        private void FilterInventory()
        {
            if (cboLocation.SelectedIndex == -1 || string.IsNullOrEmpty(cboLocation.Text))
            {
                dvInventory.RowFilter = "";
            }
            else
            {
                dvInventory.RowFilter = dcLocationID + " = '" + cboLocation.Text.Replace(psQuote, psEscapedQuote) + psQuote;
            }
        }

        /// <summary>Fills alUnitsAll with every unit of measure, for lot and serial items.</summary>
        private void LoadAllUnits()
        {
            alUnitsAll.Clear();
            FrmMain.SetComboBoxData("Unit", alUnitsAll);
        }

        /// <summary>
        /// Shows the lists of the lookups by their description and keeps their code: the header's
        /// pickers and the detail grids' lookup columns, all filled from the code tables above.
        /// </summary>
        private void InitializeLookUps()
        {
            foreach (ComboBox combo in new ComboBox[] { cbProject, cbPayTerm, cbCompany, cbSalesType, comboBox12, cbExchange, cbCustomer })
            {
                combo.DisplayMember = "Description";
                combo.ValueMember = "Code";
            }
            foreach (RepositoryItemLookUpEdit lookup in new RepositoryItemLookUpEdit[] { repID, repPriceID, repProject, repMethod, repSales,
                repPaymentStatus, repPhTaxCn, repDisUDF_1, repDisUDF_2, repDisUDF_3, repTaxCn, repPeriod, repAlloc, repSoTaxCn,
                repAllocation })
            {
                lookup.DisplayMember = "Description";
                lookup.ValueMember = "Code";
            }
        }

        /// <summary>Binds the order-set grid and the stock grid to their views of the data.</summary>
        private void InitializeGrids()
        {
            gclSaleOrderDetailSet.DataSource = tSaleOrderDetailSet;
            gclInventory.DataSource = dvInventory;
        }

        /// <summary>Once the first record is shown: its amounts are formatted and the record count is shown.</summary>
        private void SetDisplayEnd()
        {
            FormatAmountFields();
            ShowRecordNo();
        }

        /// <summary>Shows or hides the information panel beside the record.</summary>
        private void SetPanelState(bool visible)
        {
            pInformation.Visible = visible;
        }
    }
}
