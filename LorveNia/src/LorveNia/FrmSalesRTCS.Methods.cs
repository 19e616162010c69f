using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia {
    // Names that .Items, .Search, .Stock and .Numbers call for the toolbar, the totals, the edit mode
    // and the other steps below.
    public partial class FrmSalesRTCS {
        void SetButtonStatus(LorveNiaEnum.RefreshToolbarText state) => RefreshColor(state);
        void SetToolbar(LorveNiaEnum.RefreshToolbarText state) => RefreshColor(state);
        void EnableToolBar(LorveNiaEnum.RefreshToolbarText state) => RefreshColor(state);
        void subCalculateTotals() => CalculateTotals();
        void CalculateNetAmount() => CalculateTotals();
        void CalForBalance() => CalculateTotals();
        void BeginEditMode() => EditRecord();
        void SetEditMode() => EditRecord();
        // The step a failed write of the save calls (.Stock's stock and ledger writes, .Items's order and
        // movement writes, each run only while ajvy holds): RollbackWithMessage, which clears the flag and
        // rolls back.
        void subShowErrorMessage(string message) => RollbackWithMessage(message);
        void ShowWarningDialog(string message) => MessageBox.Show(this, message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        void SendErrorToTextFile(string message) => RollbackWithMessage(message);

        /// <summary>Puts the item list (akbv) on the item chosen in akdm, after the list was reloaded.</summary>
        void SeekItem() {
            if (akdm.SelectedValue != null && !string.IsNullOrEmpty(akbv.Sort))
                BindingContext[akbv].Position = akbv.Find(akdm.SelectedValue);
        }

        /// <summary>Shows the item typed in the line grid in the item list, as gridTrackCatalog_GotFocus does.</summary>
        void SelectItem(string itemCode) {
            if (string.IsNullOrEmpty(itemCode)) return;
            if (akbv.Count == 0) GetItemFromServer();
            if (!string.IsNullOrEmpty(akbv.Sort)) BindingContext[akbv].Position = akbv.Find(itemCode);
        }

        /// <summary>Shows the document that the search put dvSearch on.</summary>
        void RefreshSelected() {
            int pos = BindingContext[dvSearch].Position;
            if (pos < 0) return;
            for (int i = 0; i < dvSalesMaster.Count; i++)
                if (dvSalesMaster[i].Row == dvSearch[pos].Row) { BindingContext[dvSalesMaster].Position = i; return; }
        }

        /// <summary>Empties the print tables before CmdEditR fills them.</summary>
        void ResetPrintData() {
            try { dtsSalesR.Tables["SJ_MASTER"].Clear(); } catch { }
            try { dtsSalesR.Tables["ST_Detail"].Clear(); } catch { }
        }

        /// <summary>Counts the serials entered for the current item into the three total boxes.</summary>
        void RefreshSerialTotals() {
            double entered = dvSerialNo.Count;
            txtSerialTotal1.Text = dblSerialQty.ToString(bv.axad(18363));
            txtSerialTotal2.Text = entered.ToString(bv.axad(18363));
            txtSerialTotal3.Text = (dblSerialQty - entered).ToString(bv.axad(18363));
        }

        /// <summary>Commits the serial grid's edits to its rows and shows the new totals.</summary>
        void SaveSerialChanges() {
            for (int i = 0; i < dvSerialNo.Count; i++) dvSerialNo[i].EndEdit();
            RefreshSerialTotals();
        }

        /// <summary>Reloads the documents (dsInventory.Sales), as SaveSalesDetail does after a save.</summary>
        void LoadDetailData() {
            try { dsInventory.Sales.Clear(); } catch { }
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try { dsInventory.Sales.Load(omLoadSO.ExecuteReader()); } catch { }
            FrmMain.ConnectionStd.Close();
        }

        void LoadReceipt(string receiptNo) => LoadSODetail(receiptNo);

        /// <summary>Binds the detail grid again and, when asked, recalculates the totals.</summary>
        void RefreshDetail(bool recalculate) {
            dgrdSales.DataSource = null;
            dgrdSales.DataSource = dv1;
            if (recalculate) CalculateTotals();
        }

        void AddItem() => AddItem("", tbxRefNo.Text);
    }
}
