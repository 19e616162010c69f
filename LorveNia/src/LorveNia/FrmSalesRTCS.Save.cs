using System;
using System.Data;
using System.Data.Odbc;

namespace LorveNia {
    // The two steps that SaveSalesDetail(string) (.Numbers) runs for each receipt inside FrmMain.pTransaction.
    public partial class FrmSalesRTCS {
        /// <summary>
        /// Saves the order lines of group szValue (dv1, filtered as AddItem filters it) as the lines of
        /// receipt szReceiptNo: they go into dsInventory.SalesDetail under the receipt number and date (the
        /// columns AddItem sets), and each is written through the screen's line command, ajth for new
        /// lines or ajtk when bUpdate (as DocDtlSave does), its parameters taken by name from the line. A
        /// failed write rolls the transaction back and clears BeginTransTemp, which stops the later saves.
        /// </summary>
        void SaveSalesDetail(string szReceiptNo, string szValue, string szToEval, string szType, bool bUpdate) {
            DataTable t = dsInventory.SalesDetail;
            dv1.RowFilter = bv.axad(1069072) + szValue + bv.axad(5791);
            foreach (DataRowView src in dv1) {
                DataRow r = t.NewRow();
                foreach (DataColumn c in t.Columns)
                    if (dv1.Table.Columns.Contains(c.ColumnName)) r[c] = src[c.ColumnName];
                if (t.Columns.Contains(bv.axad(53548))) r[bv.axad(53548)] = src[bv.axad(18031)];
                if (t.Columns.Contains(bv.axad(18031))) r[bv.axad(18031)] = szReceiptNo;
                if (t.Columns.Contains(bv.axad(18471))) r[bv.axad(18471)] = tdpReceiptDate.Value.Date;
                t.Rows.Add(r);
            }
            dv1.RowFilter = "";
            OdbcCommand cmdLine = bUpdate ? ajtk : ajth;
            cmdLine.Transaction = FrmMain.pTransaction;
            foreach (DataRow r in t.Rows) {
                foreach (OdbcParameter p in cmdLine.Parameters)
                    p.Value = t.Columns.Contains(p.ParameterName) ? r[p.ParameterName] : DBNull.Value;
                if (cmdLine.Parameters.Contains("Employee_Id")) cmdLine.Parameters["Employee_Id"].Value = FrmMain.psEmployee_id;
                if (cmdLine.Parameters.Contains("MOBTimeStamp")) cmdLine.Parameters["MOBTimeStamp"].Value = FrmMain.pdTimeStamp;
                try {
                    cmdLine.ExecuteNonQuery();
                }
                catch (Exception ex) {
                    BeginTransTemp = false;
                    try { FrmMain.pTransaction.Rollback(); } catch { }
                    ShowWarningDialog(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// Updates the sales order for receipt szReceiptNo and sale type szType through the screen's order
        /// update (SalesItem_Update, command ajtp) inside FrmMain.pTransaction; the order's own receipt
        /// code and the VAT box stay as they are.
        /// </summary>
        void UpdateSO(string szReceiptNo, string szType) {
            ajtp.Transaction = FrmMain.pTransaction;
            DataRowView so = (DataRowView)BindingContext[ajzt].Current;
            SalesItem_Update(szReceiptNo, szType, "", so[DbSo.RC_ID].ToString(), akbz.Checked);
        }
    }
}
