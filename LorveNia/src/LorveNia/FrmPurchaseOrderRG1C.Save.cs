/*
 * Saves a purchase order's header, detail lines, schedule rows, stock postings and product-group
 * rows, all inside the shared FrmMain.pTransaction. Each table is written in delete, insert and
 * update passes chosen by the row-state filter of its DataView (Deleted, Added, ModifiedCurrent).
 * A pass attaches the transaction to its command only when it has rows. Every statement is gated
 * by the form's saveOk flag. SaveHeader clears that flag and rolls back when the stored timestamp
 * no longer matches the loaded one, so its check only stops the other steps if they run after it.
 * Statement errors go to ShowDatabaseError and the loop carries on with the next row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraPrintingLinks;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1C : MDIForm
    {
        /// <summary>
        /// Writes the header row (advo) inside FrmMain's open transaction. It refuses the save when
        /// the stored record's timestamp differs from the loaded one, and in that case it rolls the
        /// transaction back.
        /// </summary>
        private void SaveHeader()
        {
            // ldTimeStamp receives the stored time_stamp and ldTodate the one loaded into advo.
            // Both start as DateTime.Now and keep those starting values when the reader returns no
            // row.
            DateTime ldTimeStamp = DateTime.Now;
            DateTime ldTodate = DateTime.Now;
            // Receives the stored row's edit_by_link, which the conflict message shows after the
            // PO number.
            string lsFullName = string.Empty;
            string lsC1TodateString = string.Empty;
            string lsDbTodateString = string.Empty;
            // ตรวจว่าวันที่ pdTimeStamp ถ้าไม่ตรงกับของเดิม ไม่ให้บันทึก show msg แล้ว refresh 
            aduw.Transaction = FrmMain.pTransaction;
            // The lookup is keyed only by the header's doc_no. Its first column is read as the
            // stored timestamp by GetDateTime(0).
            aduw.Parameters["doc_no"].Value = advo["doc_no"];
            advi = aduw.ExecuteReader();
            if (advi.Read())
            {
                // Any failed cast or read in this block sets ldTimeStamp equal to ldTodate, so the
                // comparison below passes and the save goes ahead rather than being refused.
                try
                {
                    ldTodate = (DateTime)advo["time_stamp"];
                    ldTimeStamp = advi.GetDateTime(0);
                    lsFullName = advi["edit_by_link"].ToString();
                }
                catch
                {
                    ldTimeStamp = ldTodate;
                }
            }
            // Closed here, before the update command runs on the same transaction.
            advi.Close();
            // Both are compared to the second, so an edit saved by another user since the load is
            // caught.
            lsC1TodateString = ldTimeStamp.ToString("yyyy-MM-dd HH:mm:ss");

            // The format drops fractions of a second: 10:15:30.250 and 10:15:30.900 give equal
            // strings and the save proceeds, while 10:15:30 against 10:15:31 is refused.
            lsDbTodateString = ldTodate.ToString("yyyy-MM-dd HH:mm:ss");

            // edit_by_link on the update is the current employee, not whatever advo holds.
            adtn.Parameters["edit_by_link"].Value = FrmMain.psEmployee_id;
            // The pickers' values are copied into advo before the parameters are filled, so the
            // update sends what is on screen. .Date strips the time of day from each value.
            advo["schedule_date"] = (object)aefm.Value.Date;
            advo["remark"] = (object)aefl.Value.Date;
            advo["duedate"] = (object)aefg.Value.Date;
            advo["todate"] = (object)aefe.Value.Date;
            advo["vendor_discount"] = (object)adxl;
            advo["ref_doc"] = (object)adxo;
            // warehouse is replaced by recorder on every save, whatever it held before.
            advo["warehouse"] = advo["recorder"];
            // The header's VAT_inc mirrors checkbox aefk. SaveProductGroups reads the same
            // checkbox for its rows.
            if (aefk.Checked == true)
            {
                advo["VAT_inc"] = (object)true;
            }
            else
            {
                advo["VAT_inc"] = (object)false;
            }
            // Commits these edits to advo's row before its values are copied into parameters.
            advo.EndEdit();
            adtn.Parameters["payer_tax_id"].Value = advo["payer_tax_id"];
            adtn.Parameters["BranchNo"].Value = (object)adxr;
            adtn.Parameters["taxable"].Value = advo["taxable"];
            adtn.Parameters["nontaxable"].Value = advo["nontaxable"];
            adtn.Parameters["tax_type"].Value = advo["tax_type"];
            adtn.Parameters["tax_added"].Value = advo["tax_added"];
            adtn.Parameters["special_discount"].Value = advo["special_discount"];
            adtn.Parameters["duedate"].Value = advo["duedate"];
            adtn.Parameters["exchange"].Value = advo["exchange"];
            adtn.Parameters["main_currency"].Value = advo["main_currency"];
            adtn.Parameters["currency"].Value = advo["currency"];
            adtn.Parameters["tax_rate"].Value = advo["tax_rate"];
            adtn.Parameters["qty_decimal"].Value = advo["qty_decimal"];
            adtn.Parameters["VAT_inc"].Value = advo["VAT_inc"];
            adtn.Parameters["logistic_"].Value = advo["logistic_"];
            adtn.Parameters["warehouse"].Value = advo["warehouse"];
            adtn.Parameters["comp_code"].Value = advo["comp_code"];
            adtn.Parameters["amount_total"].Value = advo["amount_total"];
            adtn.Parameters["department"].Value = advo["department"];
            adtn.Parameters["doc_date"].Value = advo["doc_date"];
            adtn.Parameters["schedule_date"].Value = advo["schedule_date"];
            adtn.Parameters["discount_amount"].Value = advo["discount_amount"];
            adtn.Parameters["sales_status"].Value = advo["sales_status"];
            adtn.Parameters["adjust"].Value = advo["adjust"];
            adtn.Parameters["vendor_discount"].Value = advo["vendor_discount"];
            adtn.Parameters["full_name"].Value = advo["full_name"];
            adtn.Parameters["payer_short_name"].Value = advo["payer_short_name"];
            adtn.Parameters["amount_before_tax"].Value = advo["amount_before_tax"];
            adtn.Parameters["dc_rate"].Value = advo["dc_rate"];
            adtn.Parameters["remark"].Value = advo["remark"];
            adtn.Parameters["net_price"].Value = advo["net_price"];
            adtn.Parameters["ref_doc"].Value = advo["ref_doc"];
            adtn.Parameters["trans_flag_act"].Value = advo["trans_flag_act"];
            adtn.Parameters["tax_doc_no_act"].Value = advo["tax_doc_no_act"];
            adtn.Parameters["tax_calculate_type"].Value = advo["tax_calculate_type"];
            adtn.Parameters["fiscal_year"].Value = advo["fiscal_year"];
            // These two parameters read from columns with different names: period_number_act and
            // deliver_date_act.
            adtn.Parameters["period_number"].Value = advo["period_number_act"];
            adtn.Parameters["deliver_date"].Value = advo["deliver_date_act"];
            adtn.Parameters["Order_Amount"].Value = advo["Order_Amount"];
            adtn.Parameters["Receive_Amount"].Value = advo["Receive_Amount"];
            adtn.Parameters["Bill_Amount"].Value = advo["Bill_Amount"];
            adtn.Parameters["Park_Branch"].Value = advo["Park_Branch"];
            adtn.Parameters["branch_name"].Value = advo["branch_name"];
            adtn.Parameters["recorder_name"].Value = advo["recorder_name"];
            adtn.Parameters["country"].Value = advo["country"];
            adtn.Parameters["pay_times_detail"].Value = advo["pay_times_detail"];
            adtn.Parameters["audit_trail_no"].Value = advo["audit_trail_no"];
            adtn.Parameters["approve_by"].Value = advo["approve_by"];
            adtn.Parameters["todate"].Value = advo["todate"];
            adtn.Parameters["recorder"].Value = advo["recorder"];
            adtn.Parameters["ship_to"].Value = advo["ship_to"];
            adtn.Parameters["ship_address"].Value = advo["ship_address"];
            adtn.Parameters["ship_via"].Value = advo["ship_via"];
            adtn.Parameters["payment_term"].Value = advo["payment_term"];
            adtn.Parameters["credit_days"].Value = advo["credit_days"];
            adtn.Parameters["credit_limit"].Value = advo["credit_limit"];
            adtn.Parameters["approve_date"].Value = advo["approve_date"];
            // time_stamp is the shared FrmMain.pdTimeStamp rather than the loaded value.
            // SaveDetail and SaveProductGroups send the same value.
            adtn.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
            // doc_no identifies the header row being updated.
            adtn.Parameters["doc_no"].Value = advo["doc_no"];
            // The update runs only when the two second-level strings match exactly and saveOk is
            // still true.
            if (lsC1TodateString == lsDbTodateString)
            {
                try
                {
                    if (saveOk == true)
                    {
                        adtn.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A failed update is reported, but saveOk stays as it was and nothing is
                    // rolled back, so later save steps still run.
                    ShowDatabaseError(ex.Message);
                }
            }
            else
            {
                // The text is the translated "Duplicate" word, then " PO No:" and the stored
                // edit_by_link value.
                MessageBox.Show(FrmMain.GetWord("Duplicate") + " PO No:" + lsFullName, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                try
                {
                    // Clearing saveOk before the rollback makes every later save step skip its
                    // statements. If Rollback throws, the flag is already off.
                    saveOk = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch{}
                // ShowC1 runs whether or not the rollback succeeded, because the catch above
                // swallows any error from it.
                ShowC1();
            }
        }

        /// <summary>
        /// Writes the detail grid back in three passes, deletes first, then inserts, then updates,
        /// each pass picking rows by RowStateFilter. The view is reset to CurrentRows at the end so
        /// the grid shows live rows again. Every statement is skipped once saveOk is false.
        /// </summary>
        private void SaveDetail(bool vatIncluded)
        {
            // Rows under the Deleted filter expose their original values, which is how doc_no can
            // still be read from lines removed from the grid.
            advn.RowStateFilter = DataViewRowState.Deleted;
            if (advn.Count > 0)
            {
                // The transaction is attached only when the pass has rows. An empty pass touches
                // no command and runs nothing.
                adtg.Transaction = FrmMain.pTransaction;
            }
            for (int rs = 0; rs < advn.Count; rs++)
            {
                // A delete needs only the line's doc_no.
                adtg.Parameters["doc_no"].Value = advn[rs]["doc_no"];
                try
                {
                    // After a failed date check in SaveHeader, saveOk is false and the transaction
                    // has been rolled back. This guard stops each later statement from running
                    // against that dead transaction.
                    if (saveOk == true)

                    {
                        adtg.ExecuteNonQuery();
                    }
                }
                catch (Exception ms)
                {
                    ShowDatabaseError(ms.Message);
                }
            }
          
            // Despite its name, UnitRate holds the line's qty here. A new line whose qty is 0, or
            // not a boxed double (for example DBNull or decimal), fails the cast, becomes 0 and is
            // not inserted.
            double UnitRate = 0;
            advn.RowStateFilter = DataViewRowState.Added;

            if (advn.Count > 0)
            {
                adtf.Transaction = FrmMain.pTransaction;
            }
            for (int rs = 0; rs < advn.Count; rs++)
            {
                try
                {
                    UnitRate = (double)advn[rs]["qty"];
                }
                catch
                {
                    UnitRate = 0;
                }
                if (UnitRate != 0)
                {
                    adtf.Parameters["edit_by_link"].Value = FrmMain.psEmployee_id;
                    adtf.Parameters["alt_doc_no"].Value = advn[rs]["alt_doc_no"];
                    adtf.Parameters["UnitRate"].Value = advn[rs]["UnitRate"];
                    adtf.Parameters["exchange_rate"].Value = advn[rs]["exchange_rate"];
                    adtf.Parameters["nontaxable"].Value = advn[rs]["nontaxable"];
                    adtf.Parameters["tax_type"].Value = advn[rs]["tax_type"];
                    adtf.Parameters["item_desc"].Value = advn[rs]["item_desc"];
                    adtf.Parameters["product_link"].Value = advn[rs]["product_link"];
                    adtf.Parameters["cost1"].Value = advn[rs]["cost1"];
                    adtf.Parameters["cost2"].Value = advn[rs]["cost2"];
                    adtf.Parameters["location_link"].Value = advn[rs]["location_link"];
                    // Every line takes doc_date from the aefm picker (the same one that sets the
                    // header's schedule_date) and department from the header, not from its own
                    // columns.
                    adtf.Parameters["doc_date"].Value = aefm.Value.Date;
                    adtf.Parameters["department"].Value = advo["department"];
                    // The caller's VAT flag is applied to every inserted line.
                    adtf.Parameters["VAT_inc"].Value = vatIncluded;
                    adtf.Parameters["qty"].Value = advn[rs]["qty"];
                    adtf.Parameters["qty_balance"].Value = advn[rs]["qty_balance"];
                    adtf.Parameters["payer_short_name"].Value = advn[rs]["payer_short_name"];
                    adtf.Parameters["amount_before_tax"].Value = advn[rs]["amount_before_tax"];
                    adtf.Parameters["seq_number"].Value = advn[rs]["seq_number"];
                    // ref_doc comes from the form field adxo for every line, and model is always
                    // 0.
                    adtf.Parameters["ref_doc"].Value = adxo;
                    adtf.Parameters["model"].Value = 0;
                    adtf.Parameters["pay_times_detail"].Value = advn[rs]["pay_times_detail"];
                    adtf.Parameters["seq_begin"].Value = advn[rs]["seq_begin"];
                    adtf.Parameters["unit"].Value = advn[rs]["unit"];
                    adtf.Parameters["UnitFactor"].Value = advn[rs]["UnitFactor"];
                    adtf.Parameters["Barcode"].Value = advn[rs]["Barcode"];
                    adtf.Parameters["trans_flag"].Value = advn[rs]["trans_flag"];
                    adtf.Parameters["comp_code"].Value = advn[rs]["comp_code"];
                    adtf.Parameters["expired"].Value = advn[rs]["expired"];
                    adtf.Parameters["qty_desc"].Value = advn[rs]["qty_desc"];
                    adtf.Parameters["qty_pack"].Value = advn[rs]["qty_pack"];
                    adtf.Parameters["unit_status"].Value = advn[rs]["unit_status"];
                    adtf.Parameters["cancel"].Value = advn[rs]["cancel"];
                    adtf.Parameters["location_from_link"].Value = advn[rs]["location_from_link"];
                    adtf.Parameters["order_desc"].Value = advn[rs]["order_desc"];
                    adtf.Parameters["order_seq_number"].Value = advn[rs]["order_seq_number"];
                    adtf.Parameters["serno"].Value = advn[rs]["serno"];
                    adtf.Parameters["production"].Value = advn[rs]["production"];
                    // Lines carry the same FrmMain.pdTimeStamp as the header update.
                    adtf.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                    try
                    {
                        if (saveOk == true)

                        {
                            adtf.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ms)
                    {
                        ShowDatabaseError(ms.Message);
                    }
                }
            }
            // Edited lines are updated with no qty check, so a line edited down to qty 0 is still
            // sent.
            advn.RowStateFilter = DataViewRowState.ModifiedCurrent;

            if (advn.Count > 0)

            {
                adth.Transaction = FrmMain.pTransaction;
            }

            for (int j = 0; j < advn.Count; j++)
            {
                adth.Parameters["edit_by_link"].Value = FrmMain.psEmployee_id;
                adth.Parameters["alt_doc_no"].Value = advn[j]["alt_doc_no"];
                adth.Parameters["UnitRate"].Value = advn[j]["UnitRate"];
                adth.Parameters["exchange_rate"].Value = advn[j]["exchange_rate"];
                adth.Parameters["nontaxable"].Value = advn[j]["nontaxable"];
                adth.Parameters["tax_type"].Value = advn[j]["tax_type"];
                adth.Parameters["item_desc"].Value = advn[j]["item_desc"];
                adth.Parameters["product_link"].Value = advn[j]["product_link"];
                adth.Parameters["cost1"].Value = advn[j]["cost1"];
                adth.Parameters["cost2"].Value = advn[j]["cost2"];
                adth.Parameters["location_link"].Value = advn[j]["location_link"];
                adth.Parameters["doc_date"].Value = aefm.Value.Date;
                adth.Parameters["department"].Value = advo["department"];
                adth.Parameters["VAT_inc"].Value = vatIncluded;
                adth.Parameters["qty"].Value = advn[j]["qty"];
                adth.Parameters["qty_balance"].Value = advn[j]["qty_balance"];
                adth.Parameters["payer_short_name"].Value = advn[j]["payer_short_name"];
                adth.Parameters["seq_number"].Value = advn[j]["seq_number"];
                adth.Parameters["amount_before_tax"].Value = advn[j]["amount_before_tax"];
                adth.Parameters["ref_doc"].Value = adxo;
                adth.Parameters["model"].Value = 0;
                adth.Parameters["pay_times_detail"].Value = advn[j]["pay_times_detail"];
                adth.Parameters["seq_begin"].Value = advn[j]["seq_begin"];
                adth.Parameters["unit"].Value = advn[j]["unit"];
                adth.Parameters["UnitFactor"].Value = advn[j]["UnitFactor"];
                adth.Parameters["Barcode"].Value = advn[j]["Barcode"];
                adth.Parameters["trans_flag"].Value = advn[j]["trans_flag"];
                adth.Parameters["comp_code"].Value = advn[j]["comp_code"];
                adth.Parameters["expired"].Value = advn[j]["expired"];
                adth.Parameters["qty_desc"].Value = advn[j]["qty_desc"];
                adth.Parameters["qty_pack"].Value = advn[j]["qty_pack"];
                adth.Parameters["unit_status"].Value = advn[j]["unit_status"];
                adth.Parameters["cancel"].Value = advn[j]["cancel"];
                adth.Parameters["location_from_link"].Value = advn[j]["location_from_link"];
                adth.Parameters["order_desc"].Value = advn[j]["order_desc"];
                adth.Parameters["order_seq_number"].Value = advn[j]["order_seq_number"];
                adth.Parameters["serno"].Value = advn[j]["serno"];
                adth.Parameters["production"].Value = advn[j]["production"];
                adth.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                // doc_no identifies which stored line the update targets.
                adth.Parameters["doc_no"].Value = advn[j]["doc_no"];
                try
                {
                    if (saveOk == true)

                    {
                        adth.ExecuteNonQuery();
                    }
                }
                catch (Exception ms)
                {
                    ShowDatabaseError(ms.Message);
                }
            }

            // Without this reset the view would stay on ModifiedCurrent, and both the grid and
            // later filters on advn would see only edited lines.
            advn.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Writes the aeam schedule rows in delete, insert and update passes, after first
        /// normalising each visible row's plantax_date.
        /// </summary>
        private void SaveSchedule()
        {
            int laDr;
            DateTime adDate;
            // This loop runs under the view's current filter, before the Deleted filter is set, so
            // deleted rows are not touched.
            for (laDr = 0; laDr < aeam.Count; laDr++)
            {
                try
                {
                    adDate = (DateTime)aeam[laDr]["plantax_date"];
                }
                catch
                {
                    // A null or non-date value is replaced by today's date, so every visible row
                    // ends up with a date.
                    adDate = DateTime.Today;
                }
                // Formatting with ToShortDateString and parsing back, both in the current culture,
                // drops the time part. A value with a time of day becomes midnight of the same
                // day.
                aeam[laDr]["plantax_date"] = DateTime.Parse(adDate.ToShortDateString());
                aeam[laDr].EndEdit();
            }
            // recorder for every inserted and updated schedule row is adyj, falling back to
            // FrmMain.pszLocation when adyj is null or empty.
            string lsServiceID = adyj;
            if (string.IsNullOrEmpty(lsServiceID) == true)
            {
                lsServiceID = FrmMain.pszLocation;
            }
            aeam.RowStateFilter = DataViewRowState.Deleted;

            // The count comes from the form's currency manager for aeam, which follows the view
            // after the filter change. The loop then indexes aeam directly with it.
            int acDr = BindingContext[(object)aeam].Count;

            if (acDr > 0)
            {
                adue.Transaction = FrmMain.pTransaction;
            }
            for (laDr = 0; laDr < acDr; laDr++)
            {
                // Only doc_no is needed to delete a schedule row.
                adue.Parameters["doc_no"].Value = aeam[laDr]["doc_no"];
                try
                {
                    if (saveOk == true)

                    {
                        adue.ExecuteNonQuery();
                    }
                }
                catch (Exception ms)
                {
                    ShowDatabaseError(ms.Message);
                }
            }
            aeam.RowStateFilter = DataViewRowState.Added;

            acDr = BindingContext[(object)aeam].Count;

            if (acDr > 0)
            {
                aduf.Transaction = FrmMain.pTransaction;
            }

            for (laDr = 0; laDr < acDr; laDr++)
            {
                aduf.Parameters["accase_cost"].Value = aeam[laDr]["accase_cost"];
                aduf.Parameters["plantax_date"].Value = aeam[laDr]["plantax_date"];
                aduf.Parameters["exchange_rate"].Value = aeam[laDr]["exchange_rate"];

                // department comes from the header row, not from the schedule row.
                aduf.Parameters["department"].Value = advo["department"];
                aduf.Parameters["temp_seq"].Value = aeam[laDr]["temp_seq"];
                aduf.Parameters["alt_doc_no"].Value = aeam[laDr]["alt_doc_no"];

                aduf.Parameters["seq_begin"].Value = aeam[laDr]["seq_begin"];
                aduf.Parameters["vendor_discount"].Value = aeam[laDr]["vendor_discount"];
                aduf.Parameters["pay_times_detail"].Value = aeam[laDr]["pay_times_detail"];

                aduf.Parameters["actual_cost1"].Value = aeam[laDr]["actual_cost1"];
                aduf.Parameters["plan_cost1"].Value = aeam[laDr]["plan_cost1"];
                aduf.Parameters["actual_cost2"].Value = aeam[laDr]["actual_cost2"];
                aduf.Parameters["qty_pack"].Value = aeam[laDr]["qty_pack"];
                aduf.Parameters["BranchNo"].Value = aeam[laDr]["BranchNo"];
                aduf.Parameters["for_link"].Value = aeam[laDr]["for_link"];
                aduf.Parameters["sheetName"].Value = aeam[laDr]["sheetName"];
                aduf.Parameters["ClothSize"].Value = aeam[laDr]["ClothSize"];
                aduf.Parameters["adjust"].Value = aeam[laDr]["adjust"];
 
                // Every inserted row gets the same recorder value chosen above.
                aduf.Parameters["recorder"].Value = lsServiceID;
                aduf.Parameters["product_link"].Value = aeam[laDr]["product_link"];

                try
                {
                    if (saveOk == true)
                    {
                        aduf.ExecuteNonQuery();
                    }
                }
                catch (Exception ms)
                {
                    ShowDatabaseError(ms.Message);
                }
            }
            // Edited schedule rows are sent with the same fields as inserts, plus doc_no to
            // identify the row.
            aeam.RowStateFilter = DataViewRowState.ModifiedCurrent;

            acDr = BindingContext[(object)aeam].Count;
            if (acDr > 0)
            {
                adug.Transaction = FrmMain.pTransaction;
            }
            for (laDr = 0; laDr < acDr; laDr++)
            {
                adug.Parameters["accase_cost"].Value = aeam[laDr]["accase_cost"];
                adug.Parameters["plantax_date"].Value = aeam[laDr]["plantax_date"];
                adug.Parameters["exchange_rate"].Value = aeam[laDr]["exchange_rate"];

                adug.Parameters["department"].Value = advo["department"];
                adug.Parameters["temp_seq"].Value = aeam[laDr]["temp_seq"];
                adug.Parameters["alt_doc_no"].Value = aeam[laDr]["alt_doc_no"];

                adug.Parameters["seq_begin"].Value = aeam[laDr]["seq_begin"];
                adug.Parameters["vendor_discount"].Value = aeam[laDr]["vendor_discount"];
                adug.Parameters["pay_times_detail"].Value = aeam[laDr]["pay_times_detail"];

                adug.Parameters["actual_cost1"].Value = aeam[laDr]["actual_cost1"];
                adug.Parameters["plan_cost1"].Value = aeam[laDr]["plan_cost1"];
                adug.Parameters["actual_cost2"].Value = aeam[laDr]["actual_cost2"];
                adug.Parameters["qty_pack"].Value = aeam[laDr]["qty_pack"];
                adug.Parameters["BranchNo"].Value = aeam[laDr]["BranchNo"];
                adug.Parameters["for_link"].Value = aeam[laDr]["for_link"];
                adug.Parameters["sheetName"].Value = aeam[laDr]["sheetName"];
                adug.Parameters["ClothSize"].Value = aeam[laDr]["ClothSize"];
                adug.Parameters["adjust"].Value = aeam[laDr]["adjust"];

                adug.Parameters["recorder"].Value = lsServiceID;
                adug.Parameters["product_link"].Value = aeam[laDr]["product_link"];

                // doc_no identifies which stored schedule row the update targets.
                adug.Parameters["doc_no"].Value = aeam[laDr]["doc_no"];
                
                try
                {
                    if (saveOk == true)

                    {
                        adug.ExecuteNonQuery();
                    }
                }
                catch (Exception ms)
                {
                    ShowDatabaseError(ms.Message);
                }
            }
            // Restores the view so the schedule grid shows all live rows again.
            aeam.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Posts stock quantities for detail lines whose trans_flag is 336 or 256, one
        /// PosToLocation and one IncPhysical call per eligible line.
        /// </summary>
        private void UpdateLocations()
        {
            string lsPart_no = "";
            // This row filter combines with the view's row-state filter, which SaveDetail leaves
            // at CurrentRows, so deleted lines are not posted.
            advn.RowFilter = "trans_flag = 336 or  trans_flag=256";
            int rs = BindingContext[(object)advn].Count;
            if (rs > 0)
            {
                // The four commands are attached to the shared transaction, and adwl is cleared,
                // only when at least one line passes the filter.
                adts.Transaction = FrmMain.pTransaction;
                adtt.Transaction = FrmMain.pTransaction;
                adtu.Transaction = FrmMain.pTransaction;
                adtw.Transaction = FrmMain.pTransaction;
                adwl = false;
            }
            double ldc = 0;
            double ldu = 0;
            double conv = 0;
            string location;
            string pdc = "";
            for (int i = 0; i < rs; i++)
            {
                // A line with no location_link is posted to FrmMain.pszLocation.
                location = advn[i]["location_link"].ToString();
                if (string.IsNullOrEmpty(location) == true)
                {
                    location = FrmMain.pszLocation;
                }

                // Lines whose trimmed trans_flag text is "IC" are skipped. "PM" and "PR" take the
                // balance path, and any other text takes the plain path.
                pdc = advn[i]["trans_flag"].ToString().Trim();
                if (pdc != "IC")
                {
                    try
                    {
                        // A qty that is not a boxed double becomes 0, and the ldc > 0 check then
                        // skips the line.
                        ldc = (double)advn[i]["qty"];
                    }
                    catch
                    {
                        ldc = 0;
                    }

                    try
                    {
                        conv = (double)advn[i]["UnitRate"];
                    }
                    catch
                    {
                        conv = 0;
                    }
                    // Only positive quantities are posted. Zero or negative lines are skipped
                    // entirely.
                    if (ldc > 0)
                    {
                        double ldUnitRate = 0;
                        lsPart_no = advn[i]["product_link"].ToString();
                        // When UnitFactor is true, quantities are converted to the product's base
                        // unit. The cast requires a non-null bool in that column.
                        if ((bool)advn[i]["UnitFactor"] == true)
                        {
                            ldUnitRate = FrmMain.GetBaseUnit(lsPart_no, advn[i]["unit"].ToString().Trim());
                        }
                        if (ldUnitRate > 0)
                        {
                            // For qty 2 in a unit with base rate 12 and UnitRate 240, ldc becomes
                            // 24 and conv becomes 20 per base unit. A rate of 0 or less leaves
                            // both values as they were.
                            ldc = ldc * ldUnitRate;
                            if (conv > 0)
                            {
                                conv = conv / ldUnitRate;
                            }

                        }
                        if (pdc == "PM" || pdc == "PR")
                        {
                            try
                            {
                                // qty_balance is the second quantity for PM/PR lines, with 0 when
                                // it is not a double.
                                ldu = (double)advn[i]["qty_balance"];
                            }
                            catch
                            {
                                ldu = 0;
                            }
                            int ilUnitsFound;
                            // Find searches adzy by its sort key for the product number. A product
                            // that is not found is skipped and nothing is posted for it.
                            ilUnitsFound = adzy.Find(lsPart_no);
                            if (ilUnitsFound == -1)
                            {
                                continue;
                            }
                            // When the line's unit equals the unit found in adzy, the quantities
                            // go in the order (ldc, ldu) with conv unchanged.
                            if (advn[i]["unit"].ToString().Trim() == adzy[ilUnitsFound]["unit"].ToString().Trim())
                            {
                                if (saveOk == true)
                                {
                                    // saveOk is checked again before each call, so once it is
                                    // cleared no further posting is made.
                                    PosToLocation(ldc, ldu, conv, lsPart_no);
                                }
                                if (saveOk == true)

                                {
                                    IncPhysical(ldc, ldu, location, lsPart_no);
                                }
                            }
                            else
                            {
                                // Otherwise the quantities are swapped, and a positive conv is
                                // rescaled by ldc/ldu and rounded to FrmMain.piDecimalC places.
                                // For example, conv 20, ldc 24 and ldu 6 give 80.
                                if (saveOk == true)
                                {
                                    if (conv > 0)
                                    {
                                        PosToLocation(ldu, ldc, System.Math.Round(conv * ldc / ldu, FrmMain.piDecimalC), lsPart_no);
                                    }
                                    else
                                    {
                                        PosToLocation(ldu, ldc, conv, lsPart_no);
                                    }
                                }
                                if (saveOk == true)

                                {
                                    IncPhysical(ldu, ldc, location, lsPart_no);
                                }
                            }
                        }
                        else
                        {
                            // Lines that are not PM/PR post their quantity with 0 as the second
                            // quantity.
                            if (saveOk == true)
                            {
                                PosToLocation(ldc, 0, conv, lsPart_no);
                            }
                            if (saveOk == true)

                            {
                                IncPhysical(ldc, 0, location, lsPart_no);
                            }
                        }
                    }
                }
                
            }
            // Clears the trans_flag filter so the grid and later steps see every line.
            advn.RowFilter = "";
        }

        private void SaveProductGroups()
        {
            // The checkbox is read once, and its value is sent as VAT_inc on every inserted and
            // updated product-group row.
            bool ll = aefk.Checked;

            advn.RowFilter = "trans_flag =336 or trans_flag = 256";

            for (int i = 0; i < advn.Count; i++)
            {

                // Single quotes are doubled so a product number containing one still forms a valid
                // filter. For example, AB'C becomes 'AB''C'.
                aeag.RowFilter = "product_link='" + advn[i]["product_link"].ToString().Trim().Replace("'", "''") + "'";

                for (int j = 0; j < aeag.Count; j++)
                {


                    // Each matching aeag row receives the detail line's Barcode as its UnitRate.
                    // If two lines share a product, the later line's Barcode is what remains.
                    // Changing UnitRate does not affect the product_link filter, so the indexes
                    // stay valid inside the loop.
                    aeag[j]["UnitRate"] = advn[i]["Barcode"];
                    aeag[j].EndEdit();
                }
            }
            // Both filters are cleared before the row-state passes, so every product-group row is
            // considered, including those changed above.
            advn.RowFilter = "";
            aeag.RowFilter = "";
            aeag.RowStateFilter = DataViewRowState.Deleted;

            // The count follows aeag's new Deleted filter through the currency manager.
            int rs = BindingContext[(object)aeag].Count;
            if (rs > 0 )
            {
                adtq.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < rs; j++)
            {
                // A deleted group row is identified only by its doc_no, read from the original
                // values.
                adtq.Parameters["doc_no"].Value = aeag[j]["doc_no"];

                try
                {
                    if (saveOk == true)

                    {
                        adtq.ExecuteNonQuery();
                    }
                }
                catch (Exception m)
                {
                    ShowDatabaseError(m.Message);
                }
            }
            aeag.RowStateFilter = DataViewRowState.Added;

            // Added
            rs = BindingContext[(object)aeag].Count;
            if (rs > 0)
            {
                adtp.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < rs; j++)
            {
                // recorder comes from the aefn text box rather than from the row, for both inserts
                // and updates.
                adtp.Parameters["edit_by_link"].Value = (object)FrmMain.psEmployee_id;
                adtp.Parameters["UnitRate"].Value = aeag[j]["UnitRate"];
                adtp.Parameters["product_link"].Value = aeag[j]["product_link"];
                adtp.Parameters["location_link"].Value = aeag[j]["location_link"];
                adtp.Parameters["BaseUnit"].Value = aeag[j]["BaseUnit"];
                adtp.Parameters["department"].Value = aeag[j]["department"];
                adtp.Parameters["recorder"].Value = aefn.Text;
                adtp.Parameters["VAT_inc"].Value = (object)ll;
                adtp.Parameters["prod_group_link"].Value = aeag[j]["prod_group_link"];
                adtp.Parameters["discount"].Value = aeag[j]["discount"];
                adtp.Parameters["expired"].Value = aeag[j]["expired"];
                adtp.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (saveOk == true)

                    {
                        adtp.ExecuteNonQuery();
                    }
                }
                catch (Exception sq)
                {
                    ShowDatabaseError(sq.Message);
                }
            }

            // Edit

            aeag.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // Rows edited in the loop at the top of this method are among those picked up here.
            rs = BindingContext[(object)aeag].Count;
            if (rs > 0)
            {
                adtr.Transaction = FrmMain.pTransaction;
            }
            for (int j = 0; j < rs; j++)
            {
                adtr.Parameters["edit_by_link"].Value = FrmMain.psEmployee_id;
                adtr.Parameters["UnitRate"].Value = aeag[j]["UnitRate"];
                adtr.Parameters["product_link"].Value = aeag[j]["product_link"];
                adtr.Parameters["location_link"].Value = aeag[j]["location_link"];
                adtr.Parameters["BaseUnit"].Value = aeag[j]["BaseUnit"];
                adtr.Parameters["department"].Value = aeag[j]["department"];
                adtr.Parameters["recorder"].Value = aefn.Text;
                adtr.Parameters["VAT_inc"].Value = (object)ll;
                adtr.Parameters["prod_group_link"].Value = aeag[j]["prod_group_link"];
                adtr.Parameters["discount"].Value = aeag[j]["discount"];
                adtr.Parameters["expired"].Value = aeag[j]["expired"];
                adtr.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
                // doc_no identifies which stored product-group row the update targets.
                adtr.Parameters["doc_no"].Value = aeag[j]["doc_no"];
                try
                {
                    if (saveOk == true)
                    {
                        adtr.ExecuteNonQuery();
                    }
                }
                catch (Exception ez)
                {
                    ShowDatabaseError(ez.Message);
                }
            }
            // Restores aeag to show all live rows again.
            aeag.RowStateFilter = DataViewRowState.CurrentRows;
        }
    }
}
