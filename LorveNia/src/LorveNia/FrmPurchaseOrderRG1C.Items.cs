using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    // Short names for the popup controls' parts, the order tables' field names, and other names of members.
    public partial class FrmPurchaseOrderRG1C
    {
        /// <summary>The short names of a popup control's grid, view, columns and search box.</summary>
        private sealed class PopParts
        {
            internal GridControl ed, orv, ync;
            internal GridView eg, ory, yng;
            internal GridColumn ee, ef, eh, orw, orx, ynd, yne, ynf, ynj, ynk;
            internal TextBox ek;
        }

        private PopParts _advq, _advs, _advu;
        /// <summary>The unit popup (PopUpUM).</summary>
        private PopParts advq => _advq ?? (_advq = new PopParts { orv = PopUpUM.gridPopup, orw = PopUpUM.colId, orx = PopUpUM.colName, ory = PopUpUM.viewPopup });
        /// <summary>The depot popup (PopDepo).</summary>
        private PopParts advs => _advs ?? (_advs = new PopParts { ync = PopDepo.gridControlDPD, yng = PopDepo.gridViewDPD, ynd = PopDepo.colChk,
            yne = PopDepo.colCusName, ynf = PopDepo.colCoName, ynj = PopDepo.colRepName, ynk = PopDepo.colMinRemain });
        /// <summary>The linked order popup (PopPOSO).</summary>
        private PopParts advu => _advu ?? (_advu = new PopParts { ed = PopPOSO.gridControl1, eg = PopPOSO.gridView1, ee = PopPOSO.ee, ef = PopPOSO.ef, eh = PopPOSO.eh, ek = PopPOSO.ek });

        /// <summary>Field names of the order tables.</summary>
        private static class _CS
        {
            internal static string NoName => bv.axad(40268);
            internal static string fosAC => bv.axad(98009);
            internal static string EXCLUSIVEVATfield => bv.axad(16780);
            internal static string TAXONTOTALfield => bv.axad(16814);
            internal static string DOCUMENTKEY => bv.axad(33650);
        }

        /// <summary>The unit list shown over the detail grid's unit cell.</summary>
        private class UnitGrid : UserControl
        {
            internal GridControl gcUnit = new GridControl();
            internal GridView gvUnit = new GridView();
            internal GridColumn gcolUnitCode = new GridColumn();
            public UnitGrid()
            {
                gcUnit.Dock = DockStyle.Fill;
                gcUnit.MainView = gvUnit;
                gcolUnitCode.Visible = true;
                gvUnit.Columns.Add(gcolUnitCode);
                Controls.Add(gcUnit);
            }
        }

        /// <summary>The bank detail list shown under the bank amount.</summary>
        private class BankDetailGrid : UserControl
        {
            internal GridControl gcBankDetail = new GridControl();
            internal GridView gvBankDetail = new GridView();
            public BankDetailGrid()
            {
                gcBankDetail.Dock = DockStyle.Fill;
                gcBankDetail.MainView = gvBankDetail;
                Controls.Add(gcBankDetail);
            }
        }

        /// <summary>Table names of the report and cash data sets (left empty).</summary>
        private static class TableName
        {
            internal const string ctlTrxCashJournal = "", ctlPurchaseOrder = "", ctlTrxHistoryHeader = "", ctlTrxHistoryDetail = "";
        }

        private UnitGrid ucUnit = new UnitGrid();
        private BankDetailGrid ucBankDetail = new BankDetailGrid();
        private Popup _popSearch, _popBankDetail;
        private Popup PopSearch => _popSearch ?? (_popSearch = new Popup(ucUnit));
        private Popup PopBankDetail => _popBankDetail ?? (_popBankDetail = new Popup(ucBankDetail));
        private dsCommon dsPurchaseOrder = new dsCommon();
        private System.Data.DataSet dsTrxCash = new System.Data.DataSet(), dsReport = new System.Data.DataSet();

        private System.Collections.ArrayList adzo, adzm, aUnitSpecial = new System.Collections.ArrayList(), aReportTypeTemp = new System.Collections.ArrayList();
        private bool bEditData, bCloseWindow;

        /// <summary>
        /// A failed command: saveOk is cleared first, so the later save
        /// steps skip their statements and the save is not committed; the transaction is rolled back
        /// (a failing rollback is ignored) and the message shown.
        /// </summary>
        private void RollbackTransaction(string message)
        {
            this.saveOk = false;
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }
            MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        private void ShowDatabaseError(string message) { RollbackTransaction(message); }
        private void ErrWriter(string message) { RollbackTransaction(message); }
        private void StatusCountFunc() { StatusBarUpdate(); }
        // Other names of the stock moves (quantity, units, cost or location, order id).
        private void PosToLocation(double quantity, double units, double unitCost, string poId) { PostItemCost(quantity, units, unitCost, poId); }
        private void IncPhysical(double quantity, double units, string locationId, string poId) { PostItemStock(quantity, units, locationId, poId); }
        private SpreadsheetGear.Windows.Forms.WorkbookView aekx = new SpreadsheetGear.Windows.Forms.WorkbookView();
        // The command the GL lines go through.
        private System.Data.Odbc.OdbcCommand adty = new System.Data.Odbc.OdbcCommand();
    }
}
