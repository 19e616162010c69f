/*
 * Writes the purchase order held in the form to the database. CopyHeader sends a new header
 * through abic and then looks up the record's rec_id with abji. UpdateHeader rewrites an existing
 * header through abie, but only after checking that the stored record has not been changed since
 * it was loaded. InsertDetail applies the detail view's deleted, added and modified lines. All
 * three copy values from the header row abkq, the detail view abkp and the date pickers into
 * command parameters. They share the saveOk flag: each write runs only while it is true, and
 * UpdateHeader clears it and rolls back FrmMain.pTransaction when its check fails, so later writes
 * are skipped.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using System.Data;
using DevExpress.XtraGrid.Views.Card;
using System.Data.Odbc;
using SpreadsheetGear;
using DevExpress.LookAndFeel;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        #region Internal Method


        /// <summary>
        /// Fills the header row from the form and copies it into abic's parameters. While saveOk
        /// holds, it runs abic and then abji, storing the returned rec_id back in abkq so
        /// UpdateHeader can later find the record by it.
        /// </summary>
        void CopyHeader()
        {
            abkq["invoice_date"] = abrz.Value.Date;
            // Unlike the other dates, this one keeps the picker's time of day, because AddDays is
            // applied to Value rather than Value.Date; with piExpiryDays of 30, a picker at 10:15
            // on day D gives day D+30 at 10:15.
            abkq["expiry_date"] = abrz.Value.AddDays(FrmMain.piExpiryDays);
            abkq["due_date"] = abrz.Value.Date;
            abkq["departure_date"] = absa.Value.Date;
            abkq["received_date"] = abtd.Value.Date;
            abkq["actual_arrival_date"] = abtl.Value.Date;
            // The header is marked invoiced before the parameters are copied, so the invoiced
            // parameter below always receives true here.
            abkq["invoiced"] = true;
            abkq["remarks"] = abna;
            abkq["amount"] = abmy;
            // Ends the edit on the header row, committing the assigned fields before its values
            // are passed to the command.
            abkq.EndEdit();
            // upd_user and ins_user both come from the logged-in employee id, and upd_date comes
            // from FrmMain.pdTimeStamp rather than from the row.
            abic.Parameters["upd_user"].Value = FrmMain.psEmployee_id;
            abic.Parameters["invoiced"].Value = abkq["invoiced"];
            // ded_state comes from the form field abnd, not from the header row.
            abic.Parameters["ded_state"].Value = abnd;
            abic.Parameters["currency"].Value = abkq["currency"];
            abic.Parameters["exchange"].Value = abkq["exchange"];
            abic.Parameters["department_no"].Value = abkq["department_no"];
            abic.Parameters["project_no"].Value = abkq["project_no"];
            abic.Parameters["attention"].Value = abkq["attention"];
            abic.Parameters["expiry_date"].Value = abkq["expiry_date"];
            abic.Parameters["tax_rate"].Value = abkq["tax_rate"];
            abic.Parameters["emp_no"].Value = abkq["emp_no"];
            abic.Parameters["currency_buy"].Value = abkq["currency_buy"];
            abic.Parameters["exchange_buy"].Value = abkq["exchange_buy"];
            abic.Parameters["supplier_ref"].Value = abkq["supplier_ref"];
            abic.Parameters["closed"].Value = abkq["closed"];
            abic.Parameters["tax_type"].Value = abkq["tax_type"];
            abic.Parameters["origin_country"].Value = abkq["origin_country"];
            abic.Parameters["warehouse_no"].Value = abkq["warehouse_no"];
            abic.Parameters["unit_desc"].Value = abkq["unit_desc"];
            abic.Parameters["invoice_date"].Value = abkq["invoice_date"];
            abic.Parameters["invoice_doc_no"].Value = abkq["invoice_doc_no"];
            abic.Parameters["print_due_date"].Value = abkq["print_due_date"];
            abic.Parameters["doc_no"].Value = abkq["doc_no"];
            abic.Parameters["request_no"].Value = abkq["request_no"];
            abic.Parameters["quantity"].Value = abkq["quantity"];
            abic.Parameters["delivered_qty"].Value = abkq["delivered_qty"];
            abic.Parameters["received_user_id"].Value = abkq["received_user_id"];
            abic.Parameters["remarks"].Value = abkq["remarks"];
            abic.Parameters["contact"].Value = abkq["contact"];
            abic.Parameters["request_user_id"].Value = abkq["request_user_id"];
            abic.Parameters["request_department_no"].Value = abkq["request_department_no"];
            abic.Parameters["charge_project"].Value = abkq["charge_project"];
            abic.Parameters["forwarder_id"].Value = abkq["forwarder_id"];
            abic.Parameters["handling_user_id"].Value = abkq["handling_user_id"];
            abic.Parameters["handling_charge"].Value = abkq["handling_charge"];
            abic.Parameters["intro_id"].Value = abkq["intro_id"];
            abic.Parameters["gross_weight"].Value = abkq["gross_weight"];
            abic.Parameters["delivery_method"].Value = abkq["delivery_method"];
            abic.Parameters["no_of_carton"].Value = abkq["no_of_carton"];
            abic.Parameters["delivered_date"].Value = abkq["delivered_date"];
            abic.Parameters["due_deadline"].Value = abkq["due_deadline"];
            abic.Parameters["parked"].Value = abkq["parked"];
            abic.Parameters["amount"].Value = abkq["amount"];
            abic.Parameters["sales_no"].Value = abkq["sales_no"];
            abic.Parameters["pack"].Value = abkq["pack"];
            abic.Parameters["payment_type"].Value = abkq["payment_type"];
            abic.Parameters["alert"].Value = abkq["alert"];
            abic.Parameters["departure_date"].Value = abkq["departure_date"];
            abic.Parameters["actual_arrival_date"].Value = abkq["actual_arrival_date"];
            abic.Parameters["due_date"].Value = abkq["due_date"];
            abic.Parameters["received_date"].Value = abkq["received_date"];
            abic.Parameters["doc_num"].Value = abkq["doc_num"];
            abic.Parameters["export_type"].Value = abkq["export_type"];
            abic.Parameters["bank_id"].Value = abkq["bank_id"];
            abic.Parameters["sub_amount"].Value = abkq["sub_amount"];
            abic.Parameters["discount_rate"].Value = abkq["discount_rate"];
            abic.Parameters["transportation_charge"].Value = abkq["transportation_charge"];
            abic.Parameters["admin_charge"].Value = abkq["admin_charge"];
            abic.Parameters["ins_user"].Value = FrmMain.psEmployee_id;
            abic.Parameters["depart_store"].Value = FrmMain.pszDepartmentNo;
            // The same pdTimeStamp value is used again below as part of the key that finds the new
            // record, so it has to stay unchanged between abic and abji.
            abic.Parameters["upd_date"].Value = FrmMain.pdTimeStamp;
            // The try covers both the write and the rec_id lookup, so a failure in either is only
            // shown, and rec_id keeps its previous value.
            try
            {
                // Nothing is written once saveOk is false. The header row and the command parameters
                // are still filled in.
                if (saveOk)
                {
                    abic.ExecuteNonQuery();
                    // abji finds the record by doc_no together with the upd_date just written.
                    abji.Parameters["doc_no"].Value = abkq["doc_no"];
                    abji.Parameters["upd_date"].Value = FrmMain.pdTimeStamp;
                    // The scalar result is turned into text and parsed, so a null or non-numeric
                    // result throws here and lands in the catch below.
                    abkq["rec_id"] = Int32.Parse(abji.ExecuteScalar().ToString());
                    // A second EndEdit commits the rec_id assignment to the row.
                    abkq.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, and saveOk stays as it was.
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites an existing header keyed by rec_id. It first reads the stored update time for
        /// the record and compares it, to the second, with the upd_date the form loaded. Only when
        /// they match is abie run; otherwise the user is told who last wrote it, the shared
        /// transaction is rolled back and the form closes.
        /// </summary>
        void UpdateHeader()
        {
            // Both stamps start as current times taken one after the other, so when the lookup
            // returns no row they normally compare equal below and the update proceeds.
            DateTime dNow = DateTime.Now;
            DateTime dRow = DateTime.Now;
            string drRow = string.Empty;
            string ostmpstr1 = string.Empty;
            string ostmpstr2 = string.Empty;
            // The lookup runs inside the shared transaction, keyed by the header's rec_id.
            abjo.Transaction = FrmMain.pTransaction;
            abjo.Parameters["rec_id"].Value = abkq["rec_id"];

            abkk = abjo.ExecuteReader();
            if (abkk.HasRows)
            {
                try
                {
                    // dNow is the upd_date the form holds in the header row; a DBNull there makes
                    // this cast throw.
                    dNow = (DateTime)abkq["upd_date"];
                    abkk.Read();
                    // Column 0 of the lookup is read as the stored update time, and upd_user names
                    // who last wrote the record, for the message below.
                    dRow = abkk.GetDateTime(0);
                    drRow = abkk["upd_user"].ToString();
                }
                catch
                {
                    // On any read or cast failure the stored stamp is taken as equal to the loaded
                    // one, so the update goes ahead.
                    dRow = dNow;
                }
            } 
            // The reader is closed whether or not a row came back, before any write command is
            // prepared.
            abkk.Close();
            // Both stamps are formatted to whole seconds, so times that differ only in
            // milliseconds count as equal, while a stored time one second later than the loaded
            // one counts as a change.
            ostmpstr1 = dRow.ToString("yyyyMMdd-HHmmss");
            ostmpstr2 = dNow.ToString("yyyyMMdd-HHmmss");
            abie.Parameters["upd_user"].Value = FrmMain.psEmployee_id;
            // When abse is checked, the payment type is blanked in the row as well as in the
            // parameter, and account_id is blanked further down in the parameter only.
            if (abse.Checked)
            {
                abie.Parameters["payment_type"].Value = "";
                abkq["payment_type"] = "";
            }
            else
                abie.Parameters["payment_type"].Value = abkq["payment_type"];
            // Only these four dates are refreshed from the pickers. Unlike in CopyHeader,
            // invoice_date and expiry_date are sent as already stored in the row, and invoiced is
            // not forced to true.
            abkq["due_date"] = abrz.Value.Date;
            abkq["departure_date"] = absa.Value.Date;
            abkq["received_date"] = abtd.Value.Date;
            abkq["actual_arrival_date"] = abtl.Value.Date;
            abkq["amount"] = abmy;
            // For form number 2 the remarks are overwritten with a fixed text instead of the
            // remarks field abna.
            if (piFormNo == 2)
            {
                abkq["remarks"] = "3. Others";
            }
            else
                abkq["remarks"] = abna;
            abkq.EndEdit();
            abie.Parameters["invoiced"].Value = abkq["invoiced"];
            abie.Parameters["ded_state"].Value = abnd;
            abie.Parameters["currency"].Value = abkq["currency"];
            abie.Parameters["exchange"].Value = abkq["exchange"];
            abie.Parameters["department_no"].Value = abkq["department_no"];
            abie.Parameters["project_no"].Value = abkq["project_no"];
            abie.Parameters["attention"].Value = abkq["attention"];
            abie.Parameters["received_date"].Value = abkq["received_date"];
            abie.Parameters["tax_rate"].Value = abkq["tax_rate"];
            abie.Parameters["emp_no"].Value = abkq["emp_no"];
            abie.Parameters["currency_buy"].Value = abkq["currency_buy"];
            abie.Parameters["exchange_buy"].Value = abkq["exchange_buy"];
            abie.Parameters["supplier_ref"].Value = abkq["supplier_ref"];
            abie.Parameters["closed"].Value = abkq["closed"];
            abie.Parameters["tax_type"].Value = abkq["tax_type"];
            abie.Parameters["origin_country"].Value = abkq["origin_country"];
            abie.Parameters["warehouse_no"].Value = abkq["warehouse_no"];
            abie.Parameters["unit_desc"].Value = abkq["unit_desc"];
            abie.Parameters["doc_no"].Value = abkq["doc_no"];
            abie.Parameters["invoice_date"].Value = abkq["invoice_date"];
            abie.Parameters["due_date"].Value = abkq["due_date"];
            abie.Parameters["invoice_doc_no"].Value = abkq["invoice_doc_no"];
            abie.Parameters["print_due_date"].Value = abkq["print_due_date"];
            abie.Parameters["parked"].Value = abkq["parked"];
            abie.Parameters["amount"].Value = abkq["amount"];
            abie.Parameters["request_no"].Value = abkq["request_no"];
            abie.Parameters["quantity"].Value = abkq["quantity"];
            abie.Parameters["delivered_qty"].Value = abkq["delivered_qty"];
            abie.Parameters["received_user_id"].Value = abkq["received_user_id"];
            abie.Parameters["departure_date"].Value = abkq["departure_date"];
            if (abse.Checked)
                abie.Parameters["account_id"].Value = "";
            else
                abie.Parameters["account_id"].Value = abkq["account_id"];
            abie.Parameters["remarks"].Value = abkq["remarks"];
            abie.Parameters["contact"].Value = abkq["contact"];
            abie.Parameters["request_user_id"].Value = abkq["request_user_id"];
            abie.Parameters["request_department_no"].Value = abkq["request_department_no"];
            abie.Parameters["charge_project"].Value = abkq["charge_project"];
            // Form number 2 takes the forwarder and delivery method from the forwarder and
            // ship_via columns; other forms use forwarder_id and delivery_method.
            if (piFormNo == 2)
            {
                abie.Parameters["forwarder_id"].Value = abkq["forwarder"];
                abie.Parameters["delivery_method"].Value = abkq["ship_via"];
            }
            else
            {
                abie.Parameters["forwarder_id"].Value = abkq["forwarder_id"];
                abie.Parameters["delivery_method"].Value = abkq["delivery_method"];
            }
            abie.Parameters["handling_user_id"].Value = abkq["handling_user_id"];
            abie.Parameters["handling_charge"].Value = abkq["handling_charge"];
            abie.Parameters["intro_id"].Value = abkq["intro_id"];
            abie.Parameters["gross_weight"].Value = abkq["gross_weight"];
            abie.Parameters["no_of_carton"].Value = abkq["no_of_carton"];
            abie.Parameters["delivered_date"].Value = abkq["delivered_date"];
            abie.Parameters["due_deadline"].Value = abkq["due_deadline"];
            abie.Parameters["sales_no"].Value = abkq["sales_no"];
            abie.Parameters["pack"].Value = abkq["pack"];
            abie.Parameters["alert"].Value = abkq["alert"];
            abie.Parameters["actual_arrival_date"].Value = abkq["actual_arrival_date"];
            abie.Parameters["doc_num"].Value = abkq["doc_num"];
            abie.Parameters["export_type"].Value = abkq["export_type"];
            abie.Parameters["bank_id"].Value = abkq["bank_id"];
            abie.Parameters["sub_amount"].Value = abkq["sub_amount"];
            abie.Parameters["discount_rate"].Value = abkq["discount_rate"];
            abie.Parameters["transportation_charge"].Value = abkq["transportation_charge"];
            abie.Parameters["admin_charge"].Value = abkq["admin_charge"];
            // The record is written with the session stamp as its new update time and located by
            // its rec_id.
            abie.Parameters["upd_date"].Value = FrmMain.pdTimeStamp;
            abie.Parameters["rec_id"].Value = abkq["rec_id"];
            // Equal stamps at second resolution are taken to mean nobody else wrote the record
            // since it was loaded.
            if (ostmpstr1 == ostmpstr2)
            {
                try
                {
                    if (saveOk)
                        abie.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            else
            {
                // drRow is the upd_user read from the stored record, shown as the one who changed
                // it.
                MessageBox.Show(FrmMain.GetWord("Other User Access")+ " at " + drRow, FrmMain.psTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    // Clearing saveOk stops every later ExecuteNonQuery here and in InsertDetail,
                    // since each one checks it. Any detail save that follows in the same pass is
                    // skipped instead of running after the rollback.
                    saveOk = false;
                    // The rollback discards whatever was already written in FrmMain.pTransaction;
                    // any failure of the rollback is ignored so that CloseForm still runs.
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                CloseForm();
            }
        }


        /// <summary>
        /// Applies the detail view's pending changes in three passes by row state: removed lines
        /// through abhx, new lines through abhw, and edited lines through abhy. The filter on abkp
        /// is switched before each pass and set back to CurrentRows at the end.
        /// </summary>
        void InsertDetail()
        {
            // With the Deleted filter the view exposes each removed row's original values, so
            // rec_id is the key the line had when it was loaded.
            abkp.RowStateFilter = DataViewRowState.Deleted;
            // The transaction is attached only when the pass has rows; with none, the command is
            // left alone and the loop does nothing.
            if (abkp.Count > 0)
                abhx.Transaction = FrmMain.pTransaction;
            for (int i1 = 0; i1 < abkp.Count; i1++)
            {
                abhx.Parameters["rec_id"].Value = abkp[i1]["rec_id"];
                try
                {
                    // saveOk is tested per row, so a cleared flag skips the write, but the loop
                    // still walks every row.
                    if (saveOk)
                        abhx.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            string str = "";
            abkp.RowStateFilter = DataViewRowState.Added;
            if (abkp.Count > 0)
                abhw.Transaction = FrmMain.pTransaction;
            for (int j = 0; j < abkp.Count; j++)
            {
                try
                {
                    // A null warehouse becomes an empty string through ToString, and the catch
                    // treats any other read failure as blank too.
                    str = abkp[j]["warehouse_no"].ToString().Trim();
                }
                catch
                {
                    str = "";
                }
                // A new line with no warehouse inherits the header's, in the row as well as in the
                // parameter. Editing an Added row keeps its state Added, so it stays in the
                // filtered view and the index j stays valid.
                if (string.IsNullOrEmpty(str))
                {
                    abkp[j]["warehouse_no"] = abkq["warehouse_no"];
                    abkp[j].EndEdit();
                }
                abhw.Parameters["upd_user"].Value = FrmMain.psEmployee_id;
                abhw.Parameters["product_id"].Value = abkp[j]["product_id"];
                abhw.Parameters["request_project"].Value = abkp[j]["request_project"];
                abhw.Parameters["equipment_no"].Value = abkp[j]["equipment_no"];
                abhw.Parameters["exchange"].Value = abkp[j]["exchange"];
                abhw.Parameters["department_no"].Value = abkp[j]["department_no"];
                abhw.Parameters["job_status"].Value = abkp[j]["job_status"];
                abhw.Parameters["memo"].Value = abkp[j]["memo"];
                abhw.Parameters["prod_date"].Value = abkp[j]["prod_date"];
                abhw.Parameters["hscode"].Value = abkp[j]["hscode"];
                abhw.Parameters["product_desc"].Value = abkp[j]["product_desc"];
                // Every line takes the invoice date from the header's picker and the doc_no from
                // the header row, rather than any value stored on the line.
                abhw.Parameters["invoice_date"].Value = abrz.Value.Date;
                abhw.Parameters["doc_no"].Value = abkq["doc_no"];
                abhw.Parameters["closed"].Value = false;
                // A new line starts fully outstanding: quantity and due_qty equal qty, delivered
                // and received are zero and closed is false; for qty 5 that sends quantity 5, due
                // 5, delivered 0 and received 0.
                abhw.Parameters["qty"].Value = abkp[j]["qty"];
                abhw.Parameters["unit_cost"].Value = abkp[j]["unit_cost"];
                abhw.Parameters["quantity"].Value = abkp[j]["qty"];
                abhw.Parameters["delivered_qty"].Value = 0;
                abhw.Parameters["due_qty"].Value = abkp[j]["qty"];
                // remarks on each line is the header remarks field abna; the line's own text goes
                // in remark below.
                abhw.Parameters["remarks"].Value = abna;
                abhw.Parameters["received_qty"].Value = 0;
                abhw.Parameters["sales_no"].Value = abkp[j]["sales_no"];
                abhw.Parameters["unit_price"].Value = abkp[j]["unit_price"];
                abhw.Parameters["remark"].Value = abkp[j]["remark"];
                abhw.Parameters["serial_no"].Value = abkp[j]["serial_no"];
                abhw.Parameters["bin_no"].Value = abkp[j]["bin_no"];
                abhw.Parameters["ref_no"].Value = abkp[j]["ref_no"];
                abhw.Parameters["warehouse_no"].Value = abkp[j]["warehouse_no"];
                abhw.Parameters["expiry_date"].Value = abkp[j]["expiry_date"];
                // When abse is checked, all amount fields are sent as zero, while unit_cost,
                // unit_price, retail_price and cost_price still go as entered.
                if (abse.Checked)
                {
                    abhw.Parameters["disc"].Value = 0;
                    abhw.Parameters["sub_total"].Value = 0;
                    abhw.Parameters["total_cost"].Value = 0;
                    abhw.Parameters["net_amount"].Value = 0;
                    abhw.Parameters["origin_total_cost"].Value = 0;
                }
                else
                {
                    abhw.Parameters["disc"].Value = abkp[j]["disc"];
                    abhw.Parameters["sub_total"].Value = abkp[j]["sub_total"];
                    abhw.Parameters["total_cost"].Value = abkp[j]["total_cost"];
                    abhw.Parameters["net_amount"].Value = abkp[j]["net_amount"];
                    abhw.Parameters["origin_total_cost"].Value = abkp[j]["origin_total_cost"];
                }
                abhw.Parameters["note"].Value = abkp[j]["note"];
                // batch_no is always sent as database null for new lines.
                abhw.Parameters["batch_no"].Value = System.DBNull.Value;
                abhw.Parameters["retail_price"].Value = abkp[j]["retail_price"];
                abhw.Parameters["cost_price"].Value = abkp[j]["cost_price"];
                abhw.Parameters["upd_date"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk)
                        abhw.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            // ModifiedCurrent lists edited rows with their current values. Added rows do not
            // appear here even after the warehouse edit above, because their state stays Added.
            abkp.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (abkp.Count > 0)
                abhy.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < abkp.Count; i++)
            {
                abhy.Parameters["upd_user"].Value = FrmMain.psEmployee_id;
                abhy.Parameters["product_id"].Value = abkp[i]["product_id"];
                abhy.Parameters["request_project"].Value = abkp[i]["request_project"];
                abhy.Parameters["equipment_no"].Value = abkp[i]["equipment_no"];
                abhy.Parameters["exchange"].Value = abkp[i]["exchange"];
                abhy.Parameters["department_no"].Value = abkp[i]["department_no"];
                abhy.Parameters["job_status"].Value = abkp[i]["job_status"];
                abhy.Parameters["memo"].Value = abkp[i]["memo"];
                abhy.Parameters["prod_date"].Value = abkp[i]["prod_date"];
                abhy.Parameters["hscode"].Value = abkp[i]["hscode"];
                abhy.Parameters["product_desc"].Value = abkp[i]["product_desc"];
                abhy.Parameters["invoice_date"].Value = abrz.Value.Date;
                abhy.Parameters["doc_no"].Value = abkq["doc_no"];
                abhy.Parameters["closed"].Value = false;
                abhy.Parameters["qty"].Value = abkp[i]["qty"];
                abhy.Parameters["unit_cost"].Value = abkp[i]["unit_cost"];
                // Unlike new lines, an edited line sends its stored quantity, due, delivered and
                // received counts as they are, so changing qty alone does not recompute them here.
                abhy.Parameters["quantity"].Value = abkp[i]["quantity"];
                abhy.Parameters["due_qty"].Value = abkp[i]["due_qty"];
                abhy.Parameters["delivered_qty"].Value = abkp[i]["delivered_qty"];
                abhy.Parameters["remarks"].Value = abna;
                abhy.Parameters["received_qty"].Value = abkp[i]["received_qty"];
                abhy.Parameters["sales_no"].Value = abkp[i]["sales_no"];
                abhy.Parameters["unit_price"].Value = abkp[i]["unit_price"];
                abhy.Parameters["remark"].Value = abkp[i]["remark"];
                abhy.Parameters["serial_no"].Value = abkp[i]["serial_no"];
                abhy.Parameters["bin_no"].Value = abkp[i]["bin_no"];
                abhy.Parameters["ref_no"].Value = abkp[i]["ref_no"];
                abhy.Parameters["warehouse_no"].Value = abkp[i]["warehouse_no"];
                abhy.Parameters["expiry_date"].Value = abkp[i]["expiry_date"];
                // The same zeroing rule as for new lines applies when abse is checked.
                if (abse.Checked)
                {
                    abhy.Parameters["disc"].Value = 0;
                    abhy.Parameters["sub_total"].Value = 0;
                    abhy.Parameters["total_cost"].Value = 0;
                    abhy.Parameters["net_amount"].Value = 0;
                    abhy.Parameters["origin_total_cost"].Value = 0;
                }
                else
                {
                    abhy.Parameters["disc"].Value = abkp[i]["disc"];
                    abhy.Parameters["sub_total"].Value = abkp[i]["sub_total"];
                    abhy.Parameters["total_cost"].Value = abkp[i]["total_cost"];
                    abhy.Parameters["net_amount"].Value = abkp[i]["net_amount"];
                    abhy.Parameters["origin_total_cost"].Value = abkp[i]["origin_total_cost"];
                }
                abhy.Parameters["note"].Value = abkp[i]["note"];
                abhy.Parameters["retail_price"].Value = abkp[i]["retail_price"];
                abhy.Parameters["cost_price"].Value = abkp[i]["cost_price"];
                abhy.Parameters["upd_date"].Value = FrmMain.pdTimeStamp;
                // The edited line is located by its own rec_id.
                abhy.Parameters["rec_id"].Value = abkp[i]["rec_id"];
                try
                {
                    if (saveOk)
                        abhy.ExecuteNonQuery();
                }
                catch (Exception ex) { ShowError(ex.Message); }
            }
            // Puts the view back to its normal current rows. This line is reached only if nothing
            // above throws outside the per-command try blocks.
            abkp.RowStateFilter = DataViewRowState.CurrentRows;
         }

        #endregion
    }
}
