/*
 * Writes the database side of cancelling a purchase on this form. It reverses or flags ledger
 * rows, adjusts inventory quantity rows, releases amounts held on purchase-order detail logs and
 * stamps related records, all inside the shared FrmMain.pTransaction. Saving the ledger runs
 * AddNewLedger or AddNewLedger1 first to fill dvGLTran, then UpdateGL or InsertGL depending on
 * nij. Every write is gated on saveSucceeded, and any failure goes to Rollback_Transaction, so
 * later writes in the same run are skipped. UpdatePO and UpdateTransactionAmount share the
 * dataReader field and close it before running their next command.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base; 
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace LorveNia
{
    public partial class FrmPurchaseCan : MDIForm
    {
        /// <summary>
        /// Looks up a row through ngh, keyed by sParentItemCodeId as sDocNo and sDcN as siSupId. If
        /// a row is found, it is updated through ngj with the new and stored amounts. If none is
        /// found, a new row is inserted through ngi.
        /// </summary>
        private void UpdatePO(double dAmt, double dAmt2, string sDcN, string sParentItemCodeId)
        {
            double SAmt1 = 0;
            double SAmt2 = 0;
            int VoucherId = 0;
            bool NotFound = true;
            ngh.Parameters[@"sDocNo"].Value = sParentItemCodeId;
            ngh.Parameters[@"siSupId"].Value = sDcN;
            dataReader = ngh.ExecuteReader();
            if (dataReader.Read())
            {
                // A null or unparseable column reads as 0, so a missing value behaves like a zero
                // amount below.
                try{ SAmt1 = double.Parse(dataReader[@"iNoItemReq"].ToString());}
                catch { SAmt1 = 0;}
                try{SAmt2 = double.Parse(dataReader[@"dAmt2"].ToString());}
                catch {SAmt2 = 0;}
                // VoucherId stays 0 when the column cannot be parsed, and the update below is then
                // keyed by 0.
                try{VoucherId = int.Parse(dataReader[@"iVoucherId"].ToString());}catch{}
                NotFound = false;
            }
            // The reader is closed before ngj or ngi runs, because they use the same connection.
            dataReader.Close();
            if (! NotFound)
            {
                // A stored iNoItemReq of zero sends zero for dAmt2 and dAmt3. Otherwise the stored
                // values are passed on. Example: with stored iNoItemReq 5 and dAmt2 2, a call with
                // dAmt 10 and dAmt2 3 sends dAmt2=5, dAmt1=10, dAmt3=2 and mStockIssue=3.
                if (SAmt1 == 0)
                {
                    ngj.Parameters[@"dAmt2"].Value = 0;
                    ngj.Parameters[@"dAmt1"].Value = dAmt;
                    ngj.Parameters[@"dAmt3"].Value = 0;
                    ngj.Parameters[@"mStockIssue"].Value = dAmt2;
                }
                else
                {
                    ngj.Parameters[@"dAmt2"].Value = SAmt1;
                    ngj.Parameters[@"dAmt1"].Value = dAmt;
                    ngj.Parameters[@"dAmt3"].Value = SAmt2;
                    ngj.Parameters[@"mStockIssue"].Value = dAmt2;
                }
                ngj.Parameters[@"sDocNo"].Value = sParentItemCodeId;
                ngj.Parameters[@"siSupId"].Value = sDcN;
                ngj.Parameters[@"iVoucherId"].Value = VoucherId;
                try {
                    if (saveSucceeded == true){
                        ngj.ExecuteNonQuery();}
                } catch (Exception E) {Rollback_Transaction(E.Message);}
                // Returning here means the insert below runs only when the lookup found no row.
                return;
            }
            // ngi is given FrmMain.pTransaction only on its first use while niy is false. niy then
            // stays true, so later calls keep that assignment.
            if (!niy)
            {
                ngi.Transaction = FrmMain.pTransaction;
            }
            niy = true;
            // The insert stores dAmt under iNoItemReq, so a later UpdatePO call for the same keys
            // reads it back as SAmt1.
            ngi.Parameters[@"iNoItemReq"].Value = dAmt;
            ngi.Parameters[@"dAmt2"].Value = dAmt2;
            ngi.Parameters[@"sDocNo"].Value = sParentItemCodeId;
            ngi.Parameters[@"siSupId"].Value = sDcN;
            try {
                if (saveSucceeded == true){
                    ngi.ExecuteNonQuery();}
            } catch (Exception E) {Rollback_Transaction(E.Message);}
        }

        /// <summary>
        /// Fills dvGLTran through AddNewLedger, then writes it with whichever command nij selects.
        /// That command is given the shared transaction just before its loop runs. If AddNewLedger
        /// found no rows, dvGLTran is empty and neither loop writes anything.
        /// </summary>
        private void SaveLedger()
        {
            AddNewLedger();
            // nij, set in AddNewLedger, picks the path. True updates existing ledger rows; false
            // inserts the reversed rows built in dvGLTran.
            if (nij)
            {
                nhu.Transaction = FrmMain.pTransaction;
                UpdateGL();
                return;
            }
            ngl.Transaction = FrmMain.pTransaction;
            InsertGL();
        }

        /// <summary>
        /// Works the same way as SaveLedger, but uses AddNewLedger1. That method loads ledger rows
        /// only for the current record and skips the loop over ntg.
        /// </summary>
        private void SaveLedger1()
        {
            AddNewLedger1();
            if (nij)
            {
                nhu.Transaction = FrmMain.pTransaction;
                UpdateGL();
                return;
            }
            ngl.Transaction = FrmMain.pTransaction;
            InsertGL();
        }

        /// <summary>
        /// Writes one row through nho inside the shared transaction. The sPONo comes from the
        /// current nno row, or from nnu.Text when nno has no current row.
        /// </summary>
        private void NewTransaction()
        {
            int I = BindingContext[nno].Position;
            // A Position of -1 means the binding list has no current row, for example when nno is
            // empty.
            if(I == -1 )
            {
                nho.Parameters[@"sPONo"].Value = nnu.Text;
            }
            else
            {
                nho.Parameters[@"sPONo"].Value = nno[I][@"sPONo"];
            }
            nho.Transaction = FrmMain.pTransaction;
            nho.Parameters[@"lEmployee_ID"].Value = FrmMain.psEmployee_id;
            nho.Parameters[@"bitLatest_Version"].Value = true;
            nho.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
            // The mCashAmt parameter receives the raw text of txtDocumentNo.
            nho.Parameters[@"mCashAmt"].Value = txtDocumentNo.Text;
            try
            {
                if (saveSucceeded == true)
                {
                    nho.ExecuteNonQuery();
                }
            }
            catch (Exception E)
            {
                Rollback_Transaction(E.Message);
            }
        }

        /// <summary>
        /// Fills dsAccount1.GLTran, which dvGLTran views, for the current PO and for every sPONo
        /// listed in ntg. Rows are loaded through nhi first. If nhi yields nothing, nhj is used,
        /// and nij records which source supplied the current record's rows.
        /// </summary>
        private void AddNewLedger()
        {
            try
            {
                if (dvGLTran.Count > 0)
                {
                    // dvGLTran is a view over the table. Clearing the table removes any rows left from
                    // an earlier run before the new rows are loaded.
                    dvGLTran.Table.Clear();
                }
            }
            catch{}
            String sPONo = "";
            // The date defaults to nnt. It is replaced by the current row's dPOrderDate when that
            // value casts to DateTime.
            DateTime DT = nnt.Value.Date;
            int I = BindingContext[nno].Position;
            if(I != -1)
            {
                sPONo = nno[I][@"sPONo"].ToString().Trim();
                try{DT = (DateTime) nno[I][@"dPOrderDate"];}
                catch{}
            }
            nhi.Transaction = FrmMain.pTransaction;
            nhj.Transaction = FrmMain.pTransaction;
            nhi.Parameters[@"sPONo"].Value = sPONo;
            nhi.Parameters[@"dTransDate"].Value = DT;
            // dTransDate and dTransDate2 span the order date and the next day, giving a one-day
            // window.
            nhi.Parameters[@"dTransDate2"].Value = DT.AddDays(1);
            // Load errors are swallowed, so dvGLTran simply keeps whatever rows were loaded before
            // the failure.
            try{dsAccount1.GLTran.Load(nhi.ExecuteReader());}catch{}
            // nij starts true, meaning the rows came from nhi. It turns false only if the nhj load
            // below completes without an exception, even when that load returns zero rows.
            nij = true;
            if (dvGLTran.Count == 0)
            {
                nhj.Parameters[@"sPONo"].Value = sPONo;
                nhj.Parameters[@"dTransDate"].Value = DT;
                nhj.Parameters[@"dTransDate2"].Value = DT.AddDays(1);
                try{dsAccount1.GLTran.Load(nhj.ExecuteReader());nij = false;}
                catch{}
            }
            ArrayList TempArray = new ArrayList();
            // TempArray is filled by FrmMain.GetDistinct from ntg's sPONo column, and each entry
            // is processed in turn.
            FrmMain.GetDistinct(ntg, @"sPONo", TempArray);
            for (int i = 0; i < TempArray.Count; i++)
            {
                sPONo = TempArray[i].ToString().Trim();
                // Apostrophes are doubled so the PO number stays inside the filter's string
                // literal. For example, O'B becomes O''B.
                ntg.RowFilter = @"sPONo='" + sPONo.Replace(@"'", @"''") + @"'";
                if (ntg.Count > 0)
                {
                    // The first filtered row supplies the date for this PO's one-day window.
                    DT = (DateTime) ntg[0][@"dPOrderDate"];
                    nhi.Parameters[@"sPONo"].Value = sPONo;
                    nhi.Parameters[@"dTransDate"].Value = DT;
                    nhi.Parameters[@"dTransDate2"].Value = DT.AddDays(1);
                    // In this loop both nhi and nhj rows are appended for each PO, and nij is left
                    // as it was.
                    try{ dsAccount1.GLTran.Load(nhi.ExecuteReader());}catch{}
                    nhj.Parameters[@"sPONo"].Value = sPONo;
                    nhj.Parameters[@"dTransDate"].Value = DT;
                    nhj.Parameters[@"dTransDate2"].Value = DT.AddDays(1);
                    try{dsAccount1.GLTran.Load(nhj.ExecuteReader());}catch{}
                }
            }
            // Clearing the filter makes ntg show all its rows again for other code.
            ntg.RowFilter = "";
            // With no rows at all, the warning is shown and GainLoss is skipped.
            if (dvGLTran.Count == 0)
            {
                MessageBox.Show(@"No SubItem Balance !", FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }
            // When nij is false, every row in dvGLTran is reversed, including rows added in the
            // loop, before InsertGL writes them.
            if (!nij){GainLoss();}
        }

        /// <summary>
        /// Does the first part of AddNewLedger for the current nno record only. It loads through
        /// nhi, falls back to nhj (which sets nij false), warns when nothing is found, and reverses
        /// the rows when nij is false.
        /// </summary>
        private void AddNewLedger1()
        {
            try
            {
                if (dvGLTran.Count > 0)
                {
                    dvGLTran.Table.Clear();
                }
            }
            catch{}
            String SDocNo = "";
            DateTime DT = nnt.Value.Date;
            int I = this.BindingContext[nno].Position;
            if (I != -1)
            {
                SDocNo = nno[I][@"sPONo"].ToString().Trim();
                try{DT = (DateTime) nno[I][@"dPOrderDate"];}
                catch{}
            }
            nhi.Transaction = FrmMain.pTransaction;
            nhj.Transaction = FrmMain.pTransaction;
            nhi.Parameters[@"sPONo"].Value = SDocNo;
            nhi.Parameters[@"dTransDate"].Value = DT;
            nhi.Parameters[@"dTransDate2"].Value = DT.AddDays(1);
            try{dsAccount1.GLTran.Load(nhi.ExecuteReader());}catch {}
            nij = true;
            if (dvGLTran.Count == 0)
            {
                nhj.Parameters[@"sPONo"].Value = SDocNo;
                nhj.Parameters[@"dTransDate"].Value = DT;
                nhj.Parameters[@"dTransDate2"].Value = DT.AddDays(1);
                try{dsAccount1.GLTran.Load(nhj.ExecuteReader());nij = false;}
                catch{}
            }
            if (dvGLTran.Count == 0)
            {
                MessageBox.Show(@"No SubItem Balance !",FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }
            if (!nij){GainLoss();}
        }

        /// <summary>
        /// Turns each loaded ledger row into its reversal. mAmt and mAmt1 are swapped and " [CN]"
        /// is appended to sPONo. Example: mAmt 100, mAmt1 0 and sPONo "X" become mAmt 0, mAmt1 100
        /// and "X [CN]".
        /// </summary>
        private void GainLoss()
        {
            if (dvGLTran.Count == 0)
            {
                return;
            }
            int I = 0;
            while (I < dvGLTran.Count)
            {
                double Samt = 0;
                double Samt2 = 0;
                // A null or non-double value reads as 0, so after the swap that column holds 0.
                try{ Samt = (double) dvGLTran[I][@"mAmt1"];}catch{}
                try{Samt2 = (double) dvGLTran[I][@"mAmt"];}catch{}
                dvGLTran[I][@"sPONo"] = dvGLTran[I][@"sPONo"].ToString().Trim() + @" [CN]";
                dvGLTran[I][@"mAmt1"] = Samt2;
                dvGLTran[I][@"mAmt"] = Samt;
                // EndEdit commits the edits, so InsertGL reads the swapped values through Row.
                dvGLTran[I].EndEdit();
                I++;
            }    
        }

        /// <summary>
        /// Inserts one ledger row through ngl for each dvGLTran row, copying the row's item,
        /// location, amounts and references.
        /// </summary>
        private void InsertGL()
        {
            for (int i = 0; i < dvGLTran.Count; i++)
            {
                ngl.Parameters[@"lEmployee_ID"].Value = FrmMain.psEmployee_id;
                ngl.Parameters[@"siItem_ID"].Value = dvGLTran[i].Row[@"siItem_ID"];
                // Every inserted row is dated with nns's date, not the date the source row was
                // loaded for.
                ngl.Parameters[@"dTransDate"].Value = nns.Value.Date;
                ngl.Parameters[@"lLocation_ID"].Value = dvGLTran[i].Row[@"lLocation_ID"];
                ngl.Parameters[@"mLocalAmt"].Value = dvGLTran[i].Row[@"mLocalAmt"];
                ngl.Parameters[@"siCurrFxRate"].Value = dvGLTran[i].Row[@"siCurrFxRate"];
                ngl.Parameters[@"mAmt"].Value = dvGLTran[i].Row[@"mAmt"];
                ngl.Parameters[@"mAmt1"].Value = dvGLTran[i].Row[@"mAmt1"];
                ngl.Parameters[@"sPONo"].Value = dvGLTran[i].Row[@"sPONo"];
                ngl.Parameters[@"dBCAmt"].Value = dvGLTran[i].Row[@"dBCAmt"];
                ngl.Parameters[@"sParentItemCodeId"].Value = dvGLTran[i].Row[@"sParentItemCodeId"];
                ngl.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
                // If one row fails, the rollback clears saveSucceeded. The loop still runs to the
                // end, but the remaining rows are not executed.
                try {
                    if (saveSucceeded == true)
                    {
                        ngl.ExecuteNonQuery();
                    }
                }catch (Exception E){Rollback_Transaction(E.Message);}
            }
        }

        /// <summary>
        /// Runs nhu once per dvGLTran row, keyed only by iVoucherId. Any other values the statement
        /// sets must come from the command itself.
        /// </summary>
        private void UpdateGL()
        {
            for (int i = 0; i < dvGLTran.Count; i++)
            {
                nhu.Parameters[@"iVoucherId"].Value = dvGLTran[i].Row[@"iVoucherId"];
                try {
                    if (saveSucceeded == true)
                    {
                        nhu.ExecuteNonQuery();
                    }
                }catch (Exception E){Rollback_Transaction(E.Message);}
            }
        }

        /// <summary>
        /// Adjusts the first InventoryQty row whose sPONo equals R by T. The change applies to
        /// dQtyOnHand, dQtyBalance and the column named dQty plus nin. When nim is 1 the amounts
        /// are reduced, otherwise they are increased. Example: nin 3 selects dQty3. With nim 1, T 5
        /// and stored values 12, 20 and 8, the row becomes 7, 15 and 3.
        /// </summary>
        private void UpdateTransactionAmount(double T, string R)
        {
            double QtyOnHand = 0;
            double QtyBalance = 0;
            double Qty = 0;
            int VoucherId = 0;
            bool NotFound = true;
            string QtyColumn = @"dQty" + nin.ToString();
            ngk.CommandText = @"SELECT dQtyOnHand, dQtyBalance, " + QtyColumn + @", iVoucherId FROM InventoryQty WHERE sPONo = ?";
            ngk.Parameters.Clear();
            // A null R is sent as an empty string.
            ngk.Parameters.AddWithValue(@"sPONo", R ?? "");
            ngk.Transaction = FrmMain.pTransaction;
            dataReader = ngk.ExecuteReader();
            if (dataReader.Read())
            {
                try{QtyOnHand = double.Parse(dataReader[@"dQtyOnHand"].ToString());}
                catch {}
                try{QtyBalance = double.Parse(dataReader[@"dQtyBalance"].ToString());}
                catch {}
                try{Qty = double.Parse(dataReader[QtyColumn].ToString());}
                catch {}
                try{VoucherId = int.Parse(dataReader[@"iVoucherId"].ToString());}
                catch {}
                NotFound = false;
            }
            dataReader.Close();
            // When no row matches, nothing is written.
            if (NotFound)
            {
                return;
            }
            ngm.Transaction = FrmMain.pTransaction;
            // ODBC binds ? markers by position. The ngm parameter collection must therefore be
            // ordered as employee, quantity, on-hand, balance, iDateUser, iVoucherId, whatever the
            // parameter names are.
            ngm.CommandText = @"UPDATE InventoryQty SET lEmployee_ID = ?, " + QtyColumn + @" = ?, dQtyOnHand = ?, dQtyBalance = ?, iDateUser = ? WHERE iVoucherId = ?";
            ngm.Parameters[@"lEmployee_ID"].Value = FrmMain.psEmployee_id;
            if (nim == 1)
            {
                ngm.Parameters[@"dQty"].Value = Qty - T;
                ngm.Parameters[@"dQtyOnHand"].Value = QtyOnHand - T;
                ngm.Parameters[@"dQtyBalance"].Value = QtyBalance - T;
            }
            else
            {
                ngm.Parameters[@"dQty"].Value = Qty + T;
                ngm.Parameters[@"dQtyOnHand"].Value = QtyOnHand + T;
                ngm.Parameters[@"dQtyBalance"].Value = QtyBalance + T;
            }
            ngm.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
            ngm.Parameters[@"iVoucherId"].Value = VoucherId;
            try{if (saveSucceeded == true){ngm.ExecuteNonQuery();}}
            catch (Exception E){Rollback_Transaction(E.Message);}
        }

        /// <summary>
        /// Runs ngx for the voucher of the current nno row, setting bitLatest_Version true and
        /// stamping iDateUser. The cast requires the current item to be a DataRowView.
        /// </summary>
        private void UpdateCancelTransaction()
        {
            nia = (DataRowView) this.BindingContext[nno].Current;
            ngx.Transaction = FrmMain.pTransaction;
            ngx.Parameters[@"bitLatest_Version"].Value = true;
            ngx.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
            ngx.Parameters[@"iVoucherId"].Value = nia[@"iVoucherId"];
            try{ if (saveSucceeded == true){ngx.ExecuteNonQuery();}}
            catch (Exception E){Rollback_Transaction(E.Message);}
        }

        /// <summary>
        /// Runs ngz once for each purchase detail row, keyed by its iVoucherId and stamped with the
        /// shared timestamp.
        /// </summary>
        private void UpdateCoreLcation()
        {
            ngz.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                ngz.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
                ngz.Parameters[@"iVoucherId"].Value = dvPurchaseDetail[i][@"iVoucherId"];
                try{ if (saveSucceeded == true){ngz.ExecuteNonQuery();}}
                catch (Exception E) { Rollback_Transaction(E.Message);}
            }
        }

        /// <summary>
        /// Releases each detail row's mReceiveAmt against its log rows, in view order, taking from
        /// each positive mContinue until the amount is used up. Example: 30 received against logs
        /// with mContinue 20 (OrderAmt 50) and 25 (OrderAmt 40). The first log goes to mContinue 0
        /// and UsedAmt 50, leaving 10. The second goes to mContinue 15 and UsedAmt 25.
        /// </summary>
        private void DeletePOSub()
        {
            nfz.Transaction = FrmMain.pTransaction;
            nha.Transaction = FrmMain.pTransaction;
            double Samt2 = 0;
            double OrderAmt = 0;
            double UsedAmt = 0;
            double mContinue = 0;
            for (int i = 0; i < dvPurchaseDetail.Count; i++)
            {
                try
                {
                    // The log table is cleared for each detail row, so the loop below sees only
                    // that row's log entries.
                    if (dvPurchaseDetailLog.Count > 0)
                    {
                        dsInventory1.PurchaseDetailLog.Clear();
                    }
                    nfz.Parameters[@"sTranNo"].Value = dvPurchaseDetail[i][@"sTranNo"];
                    nfz.Parameters[@"sDocNo"].Value = dvPurchaseDetail[i][@"sDocNo"];
                    try{ dsInventory1.PurchaseDetailLog.Load(nfz.ExecuteReader());}catch{}
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                try{Samt2 = (double) dvPurchaseDetail[i][@"mReceiveAmt"];}
                catch{Samt2 = 0;}
                for (int j = 0; j < dvPurchaseDetailLog.Count; j++)
                {
                    // Once Samt2 reaches 0, the remaining log rows are left unchanged.
                    if (Samt2 > 0)
                    {
                        try{OrderAmt = double.Parse(dvPurchaseDetailLog[j][@"mOrderAmt"].ToString());}
                        catch{OrderAmt = 0;}
                        try{mContinue = double.Parse(dvPurchaseDetailLog[j][@"mContinue"].ToString());}
                        catch{mContinue = 0;}
                        if (mContinue > 0)
                        {
                            // A partial release keeps the rest of mContinue and counts only the
                            // consumed part as used. A full release zeroes mContinue and marks the
                            // whole OrderAmt as used.
                            if (mContinue > Samt2)
                            {
                                mContinue -= Samt2;
                                UsedAmt = OrderAmt - mContinue;
                                Samt2 = 0;
                            }
                            else
                            {
                                Samt2 -= mContinue;
                                UsedAmt = OrderAmt;
                                mContinue = 0;
                            }
                            // The in-memory row and the database row are set to the same values,
                            // so later steps reading dvPurchaseDetailLog see the new balances.
                            dvPurchaseDetailLog[j][@"mContinue"] = mContinue;
                            dvPurchaseDetailLog[j][@"mUsedAmt"] = UsedAmt;
                            dvPurchaseDetailLog[j][@"mReceiveAmt"] = UsedAmt;
                            dvPurchaseDetailLog[j].EndEdit();
                            nha.Parameters[@"mContinue"].Value = mContinue;
                            nha.Parameters[@"mUsedAmt"].Value = UsedAmt;
                            nha.Parameters[@"mReceiveAmt"].Value = UsedAmt;
                            nha.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
                            nha.Parameters[@"iVoucherId"].Value = dvPurchaseDetailLog[j][@"iVoucherId"];
                            try{if (saveSucceeded == true){nha.ExecuteNonQuery();}}
                            catch (Exception E){Rollback_Transaction(E.Message);}
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads PurchaseDetailLog for the transaction number in nnu through nga. It then runs
        /// nhm once per log row, passing mReceiveAmt into four parameters and keying by lPOrderId.
        /// If the load fails, a message is shown and the loop runs over whatever the table holds.
        /// </summary>
        private void UpdateRetunedQty()
        {
            try
            {
                if (dvPurchaseDetailLog.Count > 0)
                {
                    dsInventory1.PurchaseDetailLog.Clear();
                }
                nga.Transaction = FrmMain.pTransaction;
                nga.Parameters[@"sTranNo"].Value = nnu.Text;
                dsInventory1.PurchaseDetailLog.Load(nga.ExecuteReader());
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            nhm.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < dvPurchaseDetailLog.Count; i++)
            {
                nhm.Parameters[@"mReceiveAmt"].Value = dvPurchaseDetailLog[i][@"mReceiveAmt"];
                nhm.Parameters[@"dContinue"].Value = dvPurchaseDetailLog[i][@"mReceiveAmt"];
                nhm.Parameters[@"dAmt"].Value = dvPurchaseDetailLog[i][@"mReceiveAmt"];
                nhm.Parameters[@"mStockReturn"].Value = dvPurchaseDetailLog[i][@"mReceiveAmt"];
                // int.Parse sits outside the try, so a non-integer lPOrderId throws out of this
                // method.
                nhm.Parameters[@"iVoucherId"].Value = int.Parse(dvPurchaseDetailLog[i][@"lPOrderId"].ToString());
                try{if (saveSucceeded == true){nhm.ExecuteNonQuery();}}
                catch (Exception E){Rollback_Transaction(E.Message);}
            }
        }

        /// <summary>
        /// Sorting by sParentItemCodeId groups equal values together, so nhn runs once per distinct
        /// value. Example: A, A, B gives two executions. The sort stays on the view after the
        /// method returns.
        /// </summary>
        private void UpdatePurchaseOrderMain()
        {
            string LastDocNo = "";
            dvPurchaseDetailLog.Sort = @"sParentItemCodeId";
            for (int i = 0; i < dvPurchaseDetailLog.Count; i++)
            {
                if (LastDocNo != dvPurchaseDetailLog[i][@"sParentItemCodeId"].ToString())
                {
                    LastDocNo = dvPurchaseDetailLog[i][@"sParentItemCodeId"].ToString();
                    nhn.Parameters[@"sTranNo"].Value = dvPurchaseDetailLog[i][@"sParentItemCodeId"];
                    try{if (saveSucceeded == true){nhn.ExecuteNonQuery();}}
                    catch (Exception E){Rollback_Transaction(E.Message);}
                }
            }
        }

        /// <summary>
        /// Passes the tab paint event straight to nic.PaintTab.
        /// </summary>
        private void TabPaint1(Object sender, PaintEventArgs e)
        {
            nic.PaintTab(sender, e);
        }

        /// <summary>
        /// Marks the run as failed, rolls back the shared transaction and shows the error text.
        /// </summary>
        private void Rollback_Transaction(string Error)
        {
            // Clearing saveSucceeded stops every later ExecuteNonQuery in this run, because each one is
            // gated on saveSucceeded. Further steps then become no-ops.
            saveSucceeded = false;
            // A second failure in the same run rolls back a transaction that has already ended.
            // The exception this raises is swallowed.
            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch{}
            MessageBox.Show(Error, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// When nim is 3, loads by the receive number and confirms it, or warns if no detail rows
        /// come back. Otherwise it loads the purchase by document number and warns when nno is
        /// empty.
        /// </summary>
        private void BtnPODChange(object sender, System.EventArgs e)
        {
            if (nim == 3)
            {
                LoadPurchaseOrder(txtDocumentNo.Text);
                if (dvPurchaseDetail.Count == 0)
                {
                    nic.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_ReceiveNo);
                    return;
                }
                Confirm();
                return;
            }
            string temp = txtDocumentNo.Text;
            LoadPurchase(temp);
            if (nno.Count == 0)
            {
                nic.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Invoice_No_OR_Tax_Reference_No);
                return;
            }
            // When receipt rows already exist, the existing-receipt path runs instead of ClearForm.
            if (dvPurchaseDetail.Count != 0)
            {
                Confirm();
                return;
            }
            ClearForm();
        }

        private void ListInventory(string temp)
        {
            // The grid is detached while InventoryCS is cleared and reloaded for the reference
            // number, then reattached.
            DevExpress.XtraGrid.GridControl objPicRef;
            objPicRef = nqj;
            objPicRef.DataSource = null;
            try
            {
                if (dvInventoryCS.Count > 0)
                {
                    dsInventory1.InventoryCS.Clear();
                }
            }
            catch{}
            nhc.Parameters[@"sRefNo"].Value = temp;
            try{dsInventory1.InventoryCS.Load(nhc.ExecuteReader());}catch{}
            nqj.DataSource = dvInventoryCS;
            // AcceptChanges marks the freshly loaded rows as unchanged, so they are not reported
            // as pending edits.
            dsInventory1.InventoryCS.AcceptChanges();
        }

        /// <summary>
        /// Reloads PurchaseEx and PurchaseExGL for sId over ConnectionStd, opening the connection
        /// if it is closed.
        /// </summary>
        private void RefreshGL(String sId)
        {
            try{ dsInventory1.PurchaseEx.Clear();}catch{}
            try{ dsInventory1.PurchaseExGL.Clear();}catch{}
            nhf.Parameters[@"sId"].Value = sId;
            nhg.Parameters[@"sId"].Value = sId;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try{ dsInventory1.PurchaseEx.Load(nhf.ExecuteReader());}catch{}
            try{ dsInventory1.PurchaseExGL.Load(nhg.ExecuteReader());}catch{}
            // The connection is closed here even if it was already open before the call.
            FrmMain.ConnectionStd.Close();
            // Only PurchaseEx has its changes accepted, so PurchaseExGL rows keep their loaded row
            // state.
            dsInventory1.PurchaseEx.AcceptChanges();
        }

        /// <summary>
        /// Disables every toolbar action and brings accPanel3 to the front.
        /// </summary>
        private void ShowHeader()
        {
            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAll);
            accPanel3.BringToFront();
        }

        private void BtnCash_Click(object sender, System.EventArgs e)
        {
            ShowMainPanel();
        }

        /// <summary>
        /// Runs nhb once per InventoryCS row, keyed by iVoucherId. The filter is cleared first so
        /// that every row is included, not just the visible ones. The transaction is attached only
        /// when there is at least one row.
        /// </summary>
        private void UpdateSerialNo()
        {
            dvInventoryCS.RowFilter = "";
            if (dvInventoryCS.Count > 0)
            {
                nhb.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < dvInventoryCS.Count; i++)
            {
                nhb.Parameters[@"lEmployee_ID"].Value = FrmMain.psEmployee_id;
                nhb.Parameters[@"iDateUser"].Value = FrmMain.pdTimeStamp;
                nhb.Parameters[@"iVoucherId"].Value = dvInventoryCS[i][@"iVoucherId"];
                try{ if (saveSucceeded == true){nhb.ExecuteNonQuery();}}
                catch (Exception E) { Rollback_Transaction(E.Message);}
            }
        }
    }
}
