using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using System.Data.Odbc;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Threading;

namespace LorveNia
{
    public partial class FrmAccTaxThai : MDIForm
    {
        private void BuildFilingForm()
        {
            DateTime mStartDate, mEndDate;
            int pos, j, idx, found;
            double amount;
            string ss1, ss2, tmp_refdoctype, tmp_refdocno, tmp_refdate, tmp_docuref, tmpXr;
            int k, i;

            vjx.Bank.Clear();
            vjx.TaxReport.Clear();

            DateTime startValue = vny.Value;
            // Formatting to a short date string and parsing it back drops the time of day. The end
            // date is then moved to the next midnight, so a query that is exclusive at the upper
            // bound still includes the whole last day.
            mStartDate = DateTime.Parse(startValue.ToShortDateString());
            mEndDate = DateTime.Parse(vnz.Value.ToShortDateString());
            mEndDate = mEndDate.AddDays(1);

            vit.Parameters["@StartDate"].Value = mStartDate;
            vit.Parameters["@EndDate"].Value = mEndDate;
            vit.Parameters["@FOTranfer"].Value = false;
            viu.Parameters["@StartDate"].Value = mStartDate;
            viu.Parameters["@EndDate"].Value = mEndDate;
            viu.Parameters["@FOTranfer"].Value = false;
            // Both readers share FrmMain.ConnectionStd. It is opened here only if closed and is
            // always closed after the loads, even when a load fails.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try
            {
                // A failing query is reported to the user, the connection is closed and the
                // report is not built.
                vjx.Bank.Load(vit.ExecuteReader());
            }
            catch (Exception err)
            {
                FrmMain.ConnectionStd.Close();
                MessageBox.Show(err.Message, FrmMain.psTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                vjx.Bank.Load(viu.ExecuteReader());
            }
            catch (Exception err)
            {
                FrmMain.ConnectionStd.Close();
                MessageBox.Show(err.Message, FrmMain.psTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            FrmMain.ConnectionStd.Close();

            amount = 0.0;
            // Builds tax_token as "doctype~moduleno~standard_no~bankissued_no" from the matching
            // vor row. For example, fields A, 12, X and 9 give "A~12~X~9". Rows with no match keep
            // their earlier token and service date.
            for (j = 0; j < vnc.Count; j++)
            {
                found = vor.Find(vnc[j]["account_code"]);
                if (found != -1)
                {
                    tmp_refdoctype = vor[found]["document_type"].ToString().Trim();
                    tmp_refdocno = vor[found]["modulenumber"].ToString().Trim();
                    tmp_refdate = vor[found]["standard_no"].ToString().Trim();
                    tmp_docuref = vor[found]["bankissued_no"].ToString().Trim();
                    tmpXr = tmp_refdoctype.Trim() + "~" + tmp_refdocno.Trim() + "~" + tmp_refdate.Trim() + "~" + tmp_docuref.Trim();
                    vnc[j]["tax_token"] = tmpXr.Trim();
                    vnc[j]["r_3_service_date"] = vor[found]["resale_tax"];
                    // EndEdit commits the edit so the values are visible to the bindings and views
                    // that read vnc later in this method.
                    vnc[j].EndEdit();
                }
            }

            pos = 0;
            // With no source records, no form row is added and the fill loop below never runs, so
            // vne keeps no new rows from this pass.
            if (vnc.Count > 0)
            {
                BindingContext[vne].AddNew();
                pos = BindingContext[vne].Position;
            }

            idx = 0;
            while (idx < vnc.Count)
            {
                // Each form row holds up to six source records, one per section (case 1 to 6). idx
                // advances once per case, so 13 source rows fill rows of 6, 6 and 1, with the last
                // row's sections 2 to 6 left unset.
                for (i = 1; i < 7; i++)
                {
                    switch (i)
                    {
                        case 1:
                            vne[pos]["r_3_l_row"] = idx + 1;
                            vne[pos]["r_3_service_date"] = vnc[idx]["r_3_service_date"]; 
                            tmp_docuref = vnc[idx]["account_code"].ToString().Trim();
                            // Only a 13-character account code is copied into the id column.
                            // Shorter or longer codes leave the id field unset, while the name and
                            // other fields are still filled.
                            if (tmp_docuref.Length == 13)
                            {
                                vne[pos]["r_3_person_id"] = tmp_docuref;
                            }
                            vne[pos]["r_3_person_name"] = vnc[idx]["person_name"];
                            vne[pos]["r_3_docu_ref"] = vnc[idx]["tax_token"];
                            vne[pos]["r_3_item_amount"] = vnc[idx]["sale_amount"];
                            vne[pos]["r_3_remark"] = findValue(vnc[idx]["notice_code"].ToString().Trim());
                            vne[pos]["r_3_docu_remark"] = findValue(vnc[idx]["customer_code"].ToString().Trim());
                            vne[pos]["r_3_rate"] = vnc[idx]["rate"];
                            vne[pos]["r_3_vat"] = vnc[idx]["vat_amount"];
                            vne[pos]["r_3_vat_estimate"] = vnc[idx]["vat_estimate"];                            
                            vne[pos]["r_3_vat_sub_amount"] = vnc[idx]["sale_amount_notax"];
                            vne[pos]["r_3_e_tax_refer_doc"] = vnc[idx]["resale_tax"];
                            vne[pos]["r_3_branch_code"] = vnc[idx]["branch_code"];
                            // Every section marks its row_sequence as "4".
                            vne[pos]["r_3_row_sequence"] = "4";
                            // A sale_amount_notax that is DBNull or not a boxed double throws on
                            // the cast, so the catch treats it as zero. The docu remark for that
                            // section is then blanked.
                            try { amount = (double)vnc[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                vne[pos]["r_3_docu_remark"] = "";
                            }
                            break;
                        case 2:
                            vne[pos]["r_53_l_row"] = idx + 1;
                            vne[pos]["r_53_service_date"] = vnc[idx]["r_3_service_date"]; 
                            tmp_docuref = vnc[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                vne[pos]["r_53_person_id"] = tmp_docuref;
                            }
                            vne[pos]["r_53_person_name"] = vnc[idx]["person_name"];
                            vne[pos]["r_53_docu_ref"] = vnc[idx]["tax_token"];
                            vne[pos]["r_53_item_amount"] = vnc[idx]["sale_amount"];
                            vne[pos]["r_53_remark"] = findValue(vnc[idx]["notice_code"].ToString().Trim());                            
                            vne[pos]["r_53_docu_remark"] = findValue(vnc[idx]["customer_code"].ToString().Trim());
                            vne[pos]["r_53_rate"] = vnc[idx]["rate"];
                            vne[pos]["r_53_vat"] = vnc[idx]["vat_amount"];
                            vne[pos]["r_53_vat_estimate"] = vnc[idx]["vat_estimate"];
                            vne[pos]["r_53_vat_sub_amount"] = vnc[idx]["sale_amount_notax"];
                            vne[pos]["r_53_e_tax_refer_doc"] = vnc[idx]["resale_tax"];
                            vne[pos]["r_53_branch_code"] = vnc[idx]["branch_code"];
                            vne[pos]["r_53_row_sequence"] = "4";
                            try { amount = (double)vnc[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                vne[pos]["r_53_docu_remark"] = "";
                            }
                            break;
                        case 3:
                            vne[pos]["u_5_l_row"] = idx + 1;
                            vne[pos]["u_5_invoice_date"] = vnc[idx]["r_3_service_date"]; 
                            tmp_docuref = vnc[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                vne[pos]["d_5_account_code"] = tmp_docuref;
                            }
                            vne[pos]["u_5_company_name"] =  vnc[idx]["person_name"];
                            vne[pos]["u_5_invoice_no"] = vnc[idx]["tax_token"];
                            vne[pos]["u_5_sale_service_amt"] =  vnc[idx]["sale_amount"];
                            vne[pos]["u_5_invoice_remark"] = findValue(vnc[idx]["notice_code"].ToString().Trim());
                            vne[pos]["u_5_invoic_detail"] = findValue(vnc[idx]["customer_code"].ToString().Trim());
                            vne[pos]["u_5_vat_rate"] = vnc[idx]["rate"];
                            vne[pos]["u_5_vat_amount"] = vnc[idx]["vat_amount"];
                            vne[pos]["u_5_vat_estimate"] = vnc[idx]["vat_estimate"];                        
                            vne[pos]["u_5_vat_sub_amount"] = vnc[idx]["sale_amount_notax"];
                            vne[pos]["u_5_e_tax_refer_doc"] = vnc[idx]["resale_tax"];
                            vne[pos]["u_5_branch_code"] = vnc[idx]["branch_code"];
                            vne[pos]["u_5_row_sequence"] = "4"; 
                            try { amount = (double)vnc[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                vne[pos]["u_5_invoic_detail"] = ""; 
                            }
                            break;
                        case 4:
                            vne[pos]["r_2_l_row"] = idx + 1;
                            vne[pos]["r_2_service_date"] = vnc[idx]["r_3_service_date"]; 
                            tmp_docuref = vnc[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                vne[pos]["r_2_person_id"] = tmp_docuref;
                            }
                            vne[pos]["r_2_person_name"] = vnc[idx]["person_name"];
                            vne[pos]["r_2_docu_ref"] = vnc[idx]["tax_token"];
                            vne[pos]["r_2_item_amount"] = vnc[idx]["sale_amount"];
                            vne[pos]["r_2_remark"] = findValue(vnc[idx]["notice_code"].ToString().Trim());                        
                            vne[pos]["r_2_docu_remark"] = findValue(vnc[idx]["customer_code"].ToString().Trim());
                            vne[pos]["r_2_rate"] = vnc[idx]["rate"];
                            vne[pos]["r_2_vat"] = vnc[idx]["vat_amount"];
                            vne[pos]["r_2_vat_estimate"] = vnc[idx]["vat_estimate"];                            
                            vne[pos]["r_2_vat_sub_amount"] = vnc[idx]["sale_amount_notax"];
                            vne[pos]["r_2_e_tax_refer_doc"] = vnc[idx]["resale_tax"];
                            vne[pos]["r_2_branch_code"] = vnc[idx]["branch_code"];
                            vne[pos]["r_2_row_sequence"] = "4";
                            try { amount = (double)vnc[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                vne[pos]["r_2_docu_remark"] = "";
                            }
                            break;
                        case 5:
                            vne[pos]["x_2_l_row"] = idx + 1;
                            vne[pos]["x_2_service_date"] = vnc[idx]["r_3_service_date"]; 
                            tmp_docuref = vnc[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                vne[pos]["x_2_person_id"] = tmp_docuref;
                            }
                            vne[pos]["x_2_person_name"] = vnc[idx]["person_name"];
                            vne[pos]["x_2_docu_ref"] = vnc[idx]["tax_token"];                            
                            vne[pos]["x_2_item_amount"] = vnc[idx]["sale_amount"];
                            vne[pos]["x_2_remark"] = findValue(vnc[idx]["notice_code"].ToString().Trim());                           
                            vne[pos]["x_2_docu_remark"] = findValue(vnc[idx]["customer_code"].ToString().Trim());
                            vne[pos]["x_2_rate"] = vnc[idx]["rate"];
                            vne[pos]["x_2_vat"] = vnc[idx]["vat_amount"];
                            vne[pos]["x_2_vat_estimate"] = vnc[idx]["vat_estimate"];                             
                            vne[pos]["x_2_vat_sub_amount"] = vnc[idx]["sale_amount_notax"];
                            vne[pos]["x_2_e_tax_refer_doc"] = vnc[idx]["resale_tax"];
                            vne[pos]["x_2_branch_code"] = vnc[idx]["branch_code"];
                            vne[pos]["x_2_row_sequence"] = "4";
                            try { amount = (double)vnc[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                vne[pos]["x_2_docu_remark"] = ""; 
                            }
                            break;
                        case 6:
                            vne[pos]["u_1_l_row"] = idx + 1;
                            vne[pos]["u_1_invoice_date"] = vnc[idx]["r_3_service_date"];
                            tmp_docuref = vnc[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                vne[pos]["u_1_customer_code"] = tmp_docuref;
                            }
                            vne[pos]["u_1_company_name"] = vnc[idx]["person_name"];                            
                            vne[pos]["u_1_invoice_no"] = vnc[idx]["tax_token"];
                            vne[pos]["u_1_sale_service_amt"] = vnc[idx]["sale_amount"];
                            vne[pos]["u_1_invoice_remark"] = findValue(vnc[idx]["notice_code"].ToString().Trim());
                            vne[pos]["u_1_invoic_detail"] = findValue(vnc[idx]["customer_code"].ToString().Trim());
                            vne[pos]["u_1_vat_rate"] = vnc[idx]["rate"] ;
                            vne[pos]["u_1_vat_amount"] = vnc[idx]["vat_amount"];
                            vne[pos]["u_1_vat_estimate"] = vnc[idx]["vat_estimate"];                             
                            vne[pos]["u_1_vat_sub_amount"] = vnc[idx]["sale_amount_notax"];
                            vne[pos]["u_1_e_tax_refer_doc"] = vnc[idx]["resale_tax"];
                            vne[pos]["u_1_branch_code"] = vnc[idx]["branch_code"];
                            vne[pos]["u_1_row_sequence"] = "4";
                            try { amount = (double)vnc[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if ( amount == 0) { vne[pos]["u_1_invoic_detail"] = "";  }
                            break;
                    }

                    idx++;
                    // Stops filling the current form row as soon as the source records run out.
                    // The row is still closed by EndEdit below, and no further row is added
                    // because idx is no longer below vnc.Count.
                    if (idx == vnc.Count) break;
                }

                vne[pos].EndEdit();

                // A new form row is added only when records remain. This keeps the form free of a
                // trailing empty row when the count is an exact multiple of six.
                if (idx < vnc.Count)
                {
                    BindingContext[vne].AddNew();
                    pos = BindingContext[vne].Position;
                }
            }

            ss1 = ""; ss2 = "";

            double sum_1 = 0.0, sum_2 = 0.0;

            // sum_1 and sum_2 are declared outside the row loop and never reset. Each form row
            // therefore stores the running total up to and including itself, and only the last row
            // carries the grand total.
            for (k = 0; k < vne.Count; k++)
            {
                for (j = 1; j < 7; j++)
                {
                    ss1 = "r_3_vat_sub_amount_" + j.ToString();
                    ss2 = "r_3_vat_" + j.ToString();
                    // For each j, both the plain name (e.g. "r_3_vat_sub_amount_2") and the same
                    // name with "4" appended ("r_3_vat_sub_amount_24") are summed. The
                    // tmp_refdoctype and tmp_refdocno variables are reused here only as
                    // column-name holders.
                    tmp_refdoctype = "r_3_vat_sub_amount_" + j.ToString() + "4";
                    tmp_refdocno = "r_3_vat_" + j.ToString() + "4";

                    amount = 0;
                    // A missing column, DBNull or unparsable text leaves amount at 0, so a bad
                    // cell adds nothing to the total instead of stopping the pass.
                    try { amount = double.Parse(vne[k][ss1].ToString().Trim()); }
                    catch { }
                    sum_1 += amount;

                    amount = 0;
                    try { amount = double.Parse(vne[k][ss2].ToString().Trim()); }
                    catch { }
                    sum_2 += amount;


                    amount = 0;
                    try { amount = double.Parse(vne[k][tmp_refdoctype].ToString().Trim()); }
                    catch { }
                    sum_1 += amount;

                    amount = 0;
                    try { amount = double.Parse(vne[k][tmp_refdocno].ToString().Trim()); }
                    catch { }
                    sum_2 += amount;

                }
                // Every row gets the same total_line, which is the final row count, while
                // line_number counts up from 1.
                vne[k]["line_number"] = k + 1;
                vne[k]["total_line"] = vne.Count;
                vne[k]["vatbranch_id"] = this.vnl.Text;
                vne[k]["company_no"] = this.vnh.Text;
                // year_report is stored as the long date text of vmk, so it follows the current
                // culture's long date format.
                vne[k]["year_report"] = vmk.Value.ToLongDateString();
                vne[k]["total_vat_sub_amount"] = sum_1;
                vne[k]["total_vat"] = sum_2;
                vne[k].EndEdit();
            }

            pos = 0;
            // sum_2 and sum_1 hold the totals after the last form row, so these labels show grand
            // totals. With no rows they show 0.00 in the "n" format.
            vnu.Text = sum_2.ToString("n");
            vno.Text = vnu.Text; 
            // pos is reset to 0 only so that this label shows zero.
            vnp.Text = pos.ToString("n"); 
            vnv.Text = sum_1.ToString("n");
        }
        /// <summary>
        /// Sets the toolbar for the selected tab. Tabs 0, 1 and 5 limit it to save, restore and
        /// delete while their flag is set, and tabs 2 to 4 allow only printing. The status line is
        /// then refreshed.
        /// </summary>
        private void RefreshToolbarForTab(object e, EventArgs g)
        {
            switch (vkc.SelectedIndex)
            {
                case 0:
                    if (viz) RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else RefreshColorTaxThai(vjv);
                    break;
                case 1:
                    if (viz) RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else RefreshColorTaxThai(vjv);
                    break;
                case 2: RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint); break;
                case 3: RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint); break;
                case 4: RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint); break;
                case 5:
                    if (vja) RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    loadPaymentValues();
                    break;
            }
            ShowRecordCount();
        }
        /// <summary>
        /// Shows the record count for the two settings tabs and clears the status text for the
        /// other tabs.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (vkc.SelectedIndex)
            {
                case 0: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + vjy.Count.ToString(FrmMain.pszNumberF); break;
                case 1: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + vjz.Count.ToString(FrmMain.pszNumberF); break;
                case 2: FrmMain.toolStripStatusLabel2.Text = ""; break;
                case 3: FrmMain.toolStripStatusLabel2.Text = ""; break;
                case 4: FrmMain.toolStripStatusLabel2.Text = ""; break;
                case 5: FrmMain.toolStripStatusLabel2.Text = ""; break;
            }
        }
        private void SavePeriodSettings()
        {
            int mC, j;
            DateTime mO, mN;
            DataView tmpI = vjy;
            // tmpI is the same DataView as vjy, so this filter makes vjy show only modified rows.
            // The loop below then saves only changed period settings, and the filter is reset to
            // CurrentRows afterwards.
            tmpI.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // The count comes from the binding manager of the filtered view, so it equals the
            // number of modified rows.
            mC = this.BindingContext[vjy].Count;            
            for (j = 0; j < mC; j++)
            {
                mO = (DateTime)vjy[j]["start_date"];
                mN = (DateTime)vjy[j]["end_date"];
                viw.Parameters["@employee_code"].Value = FrmMain.psEmployee_id;
                // The start and end dates are stripped of their time of day in the same way as the
                // query range above.
                viw.Parameters["start_date"].Value = DateTime.Parse(mO.ToShortDateString());
                viw.Parameters["end_date"].Value = DateTime.Parse(mN.ToShortDateString());
                viw.Parameters["report_detail_id"].Value = vjy[j]["report_detail_id"];
                viw.Parameters["@user_action"].Value = FrmMain.pdTimeStamp;
                // The row's timestamp is passed with each update. Each failure is shown to the
                // user, and the loop then continues with the next row.
                viw.Parameters["timestamp"].Value = vjy[j]["timestamp"];
                try
                {
                    viw.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, FrmMain.psTitle, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            vjy.RowStateFilter = DataViewRowState.CurrentRows;
            // vjz is saved the same way through the same command, with its own filter and its own
            // reset.
            vjz.RowStateFilter = DataViewRowState.ModifiedCurrent;
            mC = this.BindingContext[vjz].Count;            
            int i = 0;
            while (i < mC)
            {
                mO = (DateTime)vjz[i]["start_date"];
                mN = (DateTime)vjz[i]["end_date"];
                viw.Parameters["@employee_code"].Value = FrmMain.psEmployee_id;
                viw.Parameters["start_date"].Value = DateTime.Parse(mO.ToShortDateString());
                viw.Parameters["end_date"].Value = DateTime.Parse(mN.ToShortDateString());
                viw.Parameters["report_detail_id"].Value = vjz[i]["report_detail_id"];
                viw.Parameters["@user_action"].Value = FrmMain.pdTimeStamp;
                viw.Parameters["timestamp"].Value = vjz[i]["timestamp"];
                try
                {
                    viw.ExecuteNonQuery();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, FrmMain.psTitle, 
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                i++;
            }
            vjz.RowStateFilter = DataViewRowState.CurrentRows;
        }
        private void FilterValue_Changed(object e, EventArgs g)
        {
            setDataFilter();
        }
        private void FilterDate_Changed(object e, EventArgs g)
        {
            setDataFilter();
        }
        /// <summary>
        /// Skipped while vqp is set unless vjg is also set. The tab control is hidden while sizes
        /// and splitters are recomputed, and the combo selections are collapsed to no highlighted
        /// text.
        /// </summary>
        private void ResizeControls(object e, EventArgs g)
        {
            if (vqp && !vjg) return;
            vkc.Visible = false;

            if (FrmMain.pbFontChange)
            {
                vka.ControlsSizeGet(this, vji, vjh);
                vka.SetSplitterLocationS(vot.Top + vot.Height, vqe);
                vka.SetSplitterLocationS(vko.Top + vko.Height, splitContainerControl2);
            }
            vmc.Select(0, 0); vmn.Select(0, 0); vnn.Select(0, 0);
            vop.Select(0, 0); vot.Select(0, 0);
        }
        private void ShowTabs(object e, EventArgs g)
        {
            vkc.Visible = true;
        }
        private void ResizeAndShowTabs(object e, EventArgs g)
        {
            ResizeControls(e, g);
            vkc.Visible = true;
        }
        protected override void WndProc(ref Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE  = 0xF120;

            switch (m.Msg)
            {
                case WM_SYSCOMMAND:
                    // Any restore or maximize first clears the flag, and only a maximize sets it
                    // again. This shared flag lets ResizeWithDelay skip the resize handling.
                    if (((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE) FrmMain.pbIsMaximized = false;
                    if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE) FrmMain.pbIsMaximized = true;
                    break;
            }

            base.WndProc(ref m);
        }
        /// <summary>
        /// Resize handling. The tab control is shown again from a worker thread after a short
        /// pause, and vqp records whether the form ended up maximized.
        /// </summary>
        private void ResizeWithDelay(object e, EventArgs g)
        {
            if (FrmMain.pbIsMaximized && vqp) return;
            this.vqp = false;
            bool v1 = false;
            if (this.WindowState == FormWindowState.Maximized) v1 = true;

            ThreadStart th_runner = delegate { ShowTabAfterDelay(v1); };
            new Thread(th_runner).Start();
        }
        private void ShowTabAfterDelay(bool v)
        {
            const int t = 200;
            // Waits 200 ms before showing the tab control again.
            Thread.Sleep(t);
            this.vqp = v;
            // Invoke moves the Visible change onto the UI thread. If the control is already
            // disposed, the exception is swallowed so the worker thread ends quietly.
            try { vkc.Invoke(new MethodInvoker(ShowTabControl)); }
            catch { }
        }
        private void ShowTabControl()
        {
            vkc.Visible = true;
        }
        /// <summary>
        /// Opens the layout designer for the settings report. It is bound to an empty clone of
        /// vjy's table, so the designer sees the columns but no data.
        /// </summary>
        private void DesignSettingsReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataSet dataSet = new DataSet(); viq = new RepAccount();
            switch (vkc.SelectedIndex)
            {
                case 0: vka.CreateReport(viq, int.Parse(vop.SelectedValue.ToString())); break;
            }
            DataTable mB = vjy.Table.Clone();
            dataSet.Tables.Add(mB);
            viq.DataSource = dataSet; viq.DataMember = mB.TableName;
            ReportDesigner frm = new ReportDesigner();
            frm.iID = int.Parse(vop.SelectedValue.ToString());
            frm.szRepType = vjm;
            frm.xrDesignPanel.OpenReport(viq);
            try { frm.ShowDialog(); }
            finally { if (!string.IsNullOrEmpty(frm.szNewName)) RefreshReportList(frm.szNewName); frm.Dispose(); }
        }
        private void DesignReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataSet dataSet = new DataSet(); viq = new RepAccount();
            switch (vkc.SelectedIndex)
            {
                case 2: vka.CreateReport(viq, int.Parse(vmc.SelectedValue.ToString())); break;
                case 3: vka.CreateReport(viq, int.Parse(vmn.SelectedValue.ToString())); break;
                case 4: vka.CreateReport(viq, int.Parse(vnn.SelectedValue.ToString())); break;
            }
            DataTable mB;
            // viq.Tag comes from CreateReport. If no case above matched the selected tab, this is
            // a new RepAccount whose Tag is never set by the code shown.
            string docu_type = viq.Tag.ToString();
            // Tab 2, or any layout tagged "pml", is designed against vos's columns. All other
            // layouts use the filing form table vne.
            if (docu_type == "pml" || vkc.SelectedIndex == 2)
            {
                mB = vos.Table.Clone();
            }
            else
            {
                mB = vne.Table.Clone();
            }
            dataSet.Tables.Add(mB);
            viq.DataSource = dataSet; viq.DataMember = mB.TableName;
            ReportDesigner frm = new ReportDesigner();
            if (vkc.SelectedIndex == 0 || vkc.SelectedIndex == 1) { frm.iID = int.Parse(vop.SelectedValue.ToString()); } 
            else if (vkc.SelectedIndex == 2) { frm.iID = int.Parse(vmc.SelectedValue.ToString()); }
            else if (vkc.SelectedIndex == 3) { frm.iID = int.Parse(vmn.SelectedValue.ToString()); }
            else if (vkc.SelectedIndex == 4) { frm.iID = int.Parse(vnn.SelectedValue.ToString()); }
            frm.szRepType = vjm;
            frm.xrDesignPanel.OpenReport(viq);
            try { frm.ShowDialog(); }
            finally { if (!string.IsNullOrEmpty(frm.szNewName)) RefreshReportList(frm.szNewName); frm.Dispose(); }
        }
        /// <summary>
        /// After a save-as, rebinds the combo for the current tab to a refreshed list and selects
        /// the new name. The swap to vjp first releases the list before it is cleared.
        /// </summary>
        private void RefreshReportList(string v)
        {
            if (vkc.SelectedIndex == 0 || vkc.SelectedIndex == 1)
            {
                if (vop.SelectedIndex != -1)
                {
                    vop.DataSource = vjp;
                    vjo.Clear();
                    vka.SetComboBoxRep(vjm, vjo);
                    vop.DataSource = vjo;
                    // FindString returns -1 when the name is not found, which leaves nothing
                    // selected.
                    vop.SelectedIndex = vop.FindString(v);
                }
            }
            else if (vkc.SelectedIndex == 2)
            {
                if (vmc.SelectedIndex == -1) return;
                vmc.DataSource = vjp;
                vjq.Clear();
                vka.SetComboBoxRep(vjm, vjq);
                vmc.DataSource = vjq;
                vmc.SelectedIndex = vmc.FindString(v);
            }
            else if (vkc.SelectedIndex == 3)
            {
                if (vmn.SelectedIndex == -1) return;
                vmn.DataSource = vjp;
                vjr.Clear();
                vka.SetComboBoxRep(vjm, vjr);
                vmn.DataSource = vjr;
                vmn.SelectedIndex = vmn.FindString(v);
            }
            else if (vkc.SelectedIndex == 4)
            {
                if (vnn.SelectedIndex == -1) return;
                vnn.DataSource = vjp;
                vjs.Clear();
                vka.SetComboBoxRep(vjm, vjs);
                vnn.DataSource = vjs;
                vnn.SelectedIndex = vnn.FindString(v);
            }
        }
        /// <summary>
        /// Does nothing while viz is set.
        /// </summary>
        private void RecomputeTax_Changed(object e, EventArgs g)
        {
            if (viz) { return; }
            computeTax();
        }

    }
}
