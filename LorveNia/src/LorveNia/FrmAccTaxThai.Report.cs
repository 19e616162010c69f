/*
 * Builds the tax filing form, saves changed period settings and handles the toolbar,
 * report-designer and window-size chores of the form's tabs. BuildFilingForm loads source records
 * for a date range through two commands into one table and tags each record with a token from
 * ACCInformationTable. It then packs the records six per row into TaxReport and writes running VAT
 * totals back to the form's text boxes. Tab changes drive RefreshToolbarForTab, which sets the
 * toolbar and then the status bar count. DesignReport and DesignSettingsReport open the designer
 * on an empty copy of a table and reload the matching report list through RefreshReportList when
 * the designer returns a new name. WndProc, ResizeWithDelay and ResizeControls share
 * FrmMain.pbIsMaximized and vqp to decide when resize handling runs, and the tab control is hidden
 * while resizing and shown again on the UI thread after a short delay.
 */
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

            // Both tables are cleared first, so each call rebuilds the form from this pass's
            // records alone and no rows from an earlier pass remain.
            dsCommon.Bank.Clear();
            dsCommon.TaxReport.Clear();

            DateTime startValue = dateTaxDate2.Value;
            // Round-tripping through the short date string drops the time of day, so the range
            // starts at midnight of the chosen day; parsing uses the current culture, the same one
            // that produced the text.
            mStartDate = DateTime.Parse(startValue.ToShortDateString());
            mEndDate = DateTime.Parse(dateSRPTaxDate.Value.ToShortDateString());
            // One day is added so that records at any time on the chosen end day fall before this
            // bound; a picker value of the 31st at 15:00 becomes midnight of the next day.
            mEndDate = mEndDate.AddDays(1);

            // Both commands get the same range and the same false @FOTranfer flag, so their two
            // result sets cover the same period.
            vit.Parameters["@StartDate"].Value = mStartDate;
            vit.Parameters["@EndDate"].Value = mEndDate;
            vit.Parameters["@FOTranfer"].Value = false;
            viu.Parameters["@StartDate"].Value = mStartDate;
            viu.Parameters["@EndDate"].Value = mEndDate;
            viu.Parameters["@FOTranfer"].Value = false;
            // The connection is opened only when closed, and every path below closes it again,
            // whether both loads succeed or either one fails.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try
            {
                // A failing query is reported to the user, the connection is closed and the
                // report is not built.
                dsCommon.Bank.Load(vit.ExecuteReader());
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
                // The rows from viu are loaded into the same table after those from vit; if the
                // table has a primary key, rows whose key is already present are merged rather
                // than added.
                dsCommon.Bank.Load(viu.ExecuteReader());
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
            // ACCInformationTable row. For example, fields A, 12, X and 9 give "A~12~X~9". Rows with no match keep
            // their earlier token and service date.
            for (j = 0; j < Bank.Count; j++)
            {
                // Find gives the index of the row whose key matches account_code, or -1 when there
                // is no match.
                found = ACCInformationTable.Find(Bank[j]["account_code"]);
                if (found != -1)
                {
                    tmp_refdoctype = ACCInformationTable[found]["document_type"].ToString().Trim();
                    tmp_refdocno = ACCInformationTable[found]["modulenumber"].ToString().Trim();
                    tmp_refdate = ACCInformationTable[found]["standard_no"].ToString().Trim();
                    tmp_docuref = ACCInformationTable[found]["bankissued_no"].ToString().Trim();
                    tmpXr = tmp_refdoctype.Trim() + "~" + tmp_refdocno.Trim() + "~" + tmp_refdate.Trim() + "~" + tmp_docuref.Trim();
                    Bank[j]["tax_token"] = tmpXr.Trim();
                    // The ACCInformationTable column resale_tax becomes the record's
                    // r_3_service_date, which every slot below copies as its date.
                    Bank[j]["r_3_service_date"] = ACCInformationTable[found]["resale_tax"];
                    // EndEdit commits the edit so the values are visible to the bindings and views
                    // that read Bank later in this method.
                    Bank[j].EndEdit();
                }
            }

            pos = 0;
            // With no source records, no form row is added and the fill loop below never runs, so
            // TaxReport keeps no new rows from this pass.
            if (Bank.Count > 0)
            {
                // AddNew on the currency manager adds a row to TaxReport and moves the position
                // onto it, so Position is that new row's index for the TaxReport[pos] writes.
                BindingContext[TaxReport].AddNew();
                pos = BindingContext[TaxReport].Position;
            }

            idx = 0;
            // Packs the records six to a form row: slot i of row pos takes one record under its
            // own column prefix, r_3, r_53, u_5, r_2, x_2 and u_1 in that order. For 14 records,
            // rows 0 and 1 take records 0 to 11 and row 2 takes records 12 and 13, leaving slots 3
            // to 6 of the last row unset.
            while (idx < Bank.Count)
            {
                for (i = 1; i < 7; i++)
                {
                    switch (i)
                    {
                        case 1:
                            // Line numbers run on across rows from 1, so record idx 6 is slot 1 of
                            // the second row with r_3_l_row 7.
                            TaxReport[pos]["r_3_l_row"] = idx + 1;
                            TaxReport[pos]["r_3_service_date"] = Bank[idx]["r_3_service_date"]; 
                            tmp_docuref = Bank[idx]["account_code"].ToString().Trim();
                            // Only a code of exactly 13 characters after trimming is written as
                            // the person id; any other length leaves this slot's id column unset.
                            if (tmp_docuref.Length == 13)
                            {
                                TaxReport[pos]["r_3_person_id"] = tmp_docuref;
                            }
                            TaxReport[pos]["r_3_person_name"] = Bank[idx]["person_name"];
                            TaxReport[pos]["r_3_docu_ref"] = Bank[idx]["tax_token"];
                            TaxReport[pos]["r_3_item_amount"] = Bank[idx]["sale_amount"];
                            TaxReport[pos]["r_3_remark"] = findValue(Bank[idx]["notice_code"].ToString().Trim());
                            TaxReport[pos]["r_3_docu_remark"] = findValue(Bank[idx]["customer_code"].ToString().Trim());
                            TaxReport[pos]["r_3_rate"] = Bank[idx]["rate"];
                            TaxReport[pos]["r_3_vat"] = Bank[idx]["vat_amount"];
                            TaxReport[pos]["r_3_vat_estimate"] = Bank[idx]["vat_estimate"];                            
                            TaxReport[pos]["r_3_vat_sub_amount"] = Bank[idx]["sale_amount_notax"];
                            TaxReport[pos]["r_3_e_tax_refer_doc"] = Bank[idx]["resale_tax"];
                            TaxReport[pos]["r_3_branch_code"] = Bank[idx]["branch_code"];
                            TaxReport[pos]["r_3_row_sequence"] = "4";
                            // The unboxing cast succeeds only when the column holds a boxed
                            // double; DBNull or any other stored type falls into the catch and
                            // counts as zero.
                            try { amount = (double)Bank[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            // A zero or unreadable net amount blanks the document remark just set
                            // from customer_code, so only records with a nonzero net amount keep
                            // it.
                            if (amount == 0)
                            {
                                TaxReport[pos]["r_3_docu_remark"] = "";
                            }
                            break;
                        // Slots 2 to 6 repeat slot 1's mapping and rules under their own prefixes;
                        // the u_5 and u_1 slots use differently named columns (invoice date,
                        // company name, invoice number) and put the 13-character code into
                        // d_5_account_code and u_1_customer_code.
                        case 2:
                            TaxReport[pos]["r_53_l_row"] = idx + 1;
                            TaxReport[pos]["r_53_service_date"] = Bank[idx]["r_3_service_date"]; 
                            tmp_docuref = Bank[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                TaxReport[pos]["r_53_person_id"] = tmp_docuref;
                            }
                            TaxReport[pos]["r_53_person_name"] = Bank[idx]["person_name"];
                            TaxReport[pos]["r_53_docu_ref"] = Bank[idx]["tax_token"];
                            TaxReport[pos]["r_53_item_amount"] = Bank[idx]["sale_amount"];
                            TaxReport[pos]["r_53_remark"] = findValue(Bank[idx]["notice_code"].ToString().Trim());                            
                            TaxReport[pos]["r_53_docu_remark"] = findValue(Bank[idx]["customer_code"].ToString().Trim());
                            TaxReport[pos]["r_53_rate"] = Bank[idx]["rate"];
                            TaxReport[pos]["r_53_vat"] = Bank[idx]["vat_amount"];
                            TaxReport[pos]["r_53_vat_estimate"] = Bank[idx]["vat_estimate"];
                            TaxReport[pos]["r_53_vat_sub_amount"] = Bank[idx]["sale_amount_notax"];
                            TaxReport[pos]["r_53_e_tax_refer_doc"] = Bank[idx]["resale_tax"];
                            TaxReport[pos]["r_53_branch_code"] = Bank[idx]["branch_code"];
                            TaxReport[pos]["r_53_row_sequence"] = "4";
                            try { amount = (double)Bank[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                TaxReport[pos]["r_53_docu_remark"] = "";
                            }
                            break;
                        case 3:
                            TaxReport[pos]["u_5_l_row"] = idx + 1;
                            TaxReport[pos]["u_5_invoice_date"] = Bank[idx]["r_3_service_date"]; 
                            tmp_docuref = Bank[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                TaxReport[pos]["d_5_account_code"] = tmp_docuref;
                            }
                            TaxReport[pos]["u_5_company_name"] =  Bank[idx]["person_name"];
                            TaxReport[pos]["u_5_invoice_no"] = Bank[idx]["tax_token"];
                            TaxReport[pos]["u_5_sale_service_amt"] =  Bank[idx]["sale_amount"];
                            TaxReport[pos]["u_5_invoice_remark"] = findValue(Bank[idx]["notice_code"].ToString().Trim());
                            TaxReport[pos]["u_5_invoic_detail"] = findValue(Bank[idx]["customer_code"].ToString().Trim());
                            TaxReport[pos]["u_5_vat_rate"] = Bank[idx]["rate"];
                            TaxReport[pos]["u_5_vat_amount"] = Bank[idx]["vat_amount"];
                            TaxReport[pos]["u_5_vat_estimate"] = Bank[idx]["vat_estimate"];                        
                            TaxReport[pos]["u_5_vat_sub_amount"] = Bank[idx]["sale_amount_notax"];
                            TaxReport[pos]["u_5_e_tax_refer_doc"] = Bank[idx]["resale_tax"];
                            TaxReport[pos]["u_5_branch_code"] = Bank[idx]["branch_code"];
                            TaxReport[pos]["u_5_row_sequence"] = "4"; 
                            try { amount = (double)Bank[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                // In the u_5 slot the column blanked on a zero net amount is
                                // u_5_invoic_detail, the one that received the customer_code
                                // lookup.
                                TaxReport[pos]["u_5_invoic_detail"] = ""; 
                            }
                            break;
                        case 4:
                            TaxReport[pos]["r_2_l_row"] = idx + 1;
                            TaxReport[pos]["r_2_service_date"] = Bank[idx]["r_3_service_date"]; 
                            tmp_docuref = Bank[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                TaxReport[pos]["r_2_person_id"] = tmp_docuref;
                            }
                            TaxReport[pos]["r_2_person_name"] = Bank[idx]["person_name"];
                            TaxReport[pos]["r_2_docu_ref"] = Bank[idx]["tax_token"];
                            TaxReport[pos]["r_2_item_amount"] = Bank[idx]["sale_amount"];
                            TaxReport[pos]["r_2_remark"] = findValue(Bank[idx]["notice_code"].ToString().Trim());                        
                            TaxReport[pos]["r_2_docu_remark"] = findValue(Bank[idx]["customer_code"].ToString().Trim());
                            TaxReport[pos]["r_2_rate"] = Bank[idx]["rate"];
                            TaxReport[pos]["r_2_vat"] = Bank[idx]["vat_amount"];
                            TaxReport[pos]["r_2_vat_estimate"] = Bank[idx]["vat_estimate"];                            
                            TaxReport[pos]["r_2_vat_sub_amount"] = Bank[idx]["sale_amount_notax"];
                            TaxReport[pos]["r_2_e_tax_refer_doc"] = Bank[idx]["resale_tax"];
                            TaxReport[pos]["r_2_branch_code"] = Bank[idx]["branch_code"];
                            TaxReport[pos]["r_2_row_sequence"] = "4";
                            try { amount = (double)Bank[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                TaxReport[pos]["r_2_docu_remark"] = "";
                            }
                            break;
                        case 5:
                            TaxReport[pos]["x_2_l_row"] = idx + 1;
                            TaxReport[pos]["x_2_service_date"] = Bank[idx]["r_3_service_date"]; 
                            tmp_docuref = Bank[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                TaxReport[pos]["x_2_person_id"] = tmp_docuref;
                            }
                            TaxReport[pos]["x_2_person_name"] = Bank[idx]["person_name"];
                            TaxReport[pos]["x_2_docu_ref"] = Bank[idx]["tax_token"];                            
                            TaxReport[pos]["x_2_item_amount"] = Bank[idx]["sale_amount"];
                            TaxReport[pos]["x_2_remark"] = findValue(Bank[idx]["notice_code"].ToString().Trim());                           
                            TaxReport[pos]["x_2_docu_remark"] = findValue(Bank[idx]["customer_code"].ToString().Trim());
                            TaxReport[pos]["x_2_rate"] = Bank[idx]["rate"];
                            TaxReport[pos]["x_2_vat"] = Bank[idx]["vat_amount"];
                            TaxReport[pos]["x_2_vat_estimate"] = Bank[idx]["vat_estimate"];                             
                            TaxReport[pos]["x_2_vat_sub_amount"] = Bank[idx]["sale_amount_notax"];
                            TaxReport[pos]["x_2_e_tax_refer_doc"] = Bank[idx]["resale_tax"];
                            TaxReport[pos]["x_2_branch_code"] = Bank[idx]["branch_code"];
                            TaxReport[pos]["x_2_row_sequence"] = "4";
                            try { amount = (double)Bank[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if (amount == 0)
                            {
                                TaxReport[pos]["x_2_docu_remark"] = ""; 
                            }
                            break;
                        case 6:
                            TaxReport[pos]["u_1_l_row"] = idx + 1;
                            TaxReport[pos]["u_1_invoice_date"] = Bank[idx]["r_3_service_date"];
                            tmp_docuref = Bank[idx]["account_code"].ToString().Trim();
                            if (tmp_docuref.Length == 13)
                            {
                                TaxReport[pos]["u_1_customer_code"] = tmp_docuref;
                            }
                            TaxReport[pos]["u_1_company_name"] = Bank[idx]["person_name"];                            
                            TaxReport[pos]["u_1_invoice_no"] = Bank[idx]["tax_token"];
                            TaxReport[pos]["u_1_sale_service_amt"] = Bank[idx]["sale_amount"];
                            TaxReport[pos]["u_1_invoice_remark"] = findValue(Bank[idx]["notice_code"].ToString().Trim());
                            TaxReport[pos]["u_1_invoic_detail"] = findValue(Bank[idx]["customer_code"].ToString().Trim());
                            TaxReport[pos]["u_1_vat_rate"] = Bank[idx]["rate"] ;
                            TaxReport[pos]["u_1_vat_amount"] = Bank[idx]["vat_amount"];
                            TaxReport[pos]["u_1_vat_estimate"] = Bank[idx]["vat_estimate"];                             
                            TaxReport[pos]["u_1_vat_sub_amount"] = Bank[idx]["sale_amount_notax"];
                            TaxReport[pos]["u_1_e_tax_refer_doc"] = Bank[idx]["resale_tax"];
                            TaxReport[pos]["u_1_branch_code"] = Bank[idx]["branch_code"];
                            TaxReport[pos]["u_1_row_sequence"] = "4";
                            try { amount = (double)Bank[idx]["sale_amount_notax"]; }
                            catch { amount = 0.0; }
                            if ( amount == 0) { TaxReport[pos]["u_1_invoic_detail"] = "";  }
                            break;
                    }

                    // idx advances once per filled slot, so it always points at the next record
                    // still to be placed.
                    idx++;
                    // Stops filling the current form row as soon as the source records run out.
                    // The row is still closed by EndEdit below, and no further row is added
                    // because idx is no longer below Bank.Count.
                    if (idx == Bank.Count) break;
                }

                // The filled row is committed before any new row is added, whether all six slots
                // were filled or the records ran out part way.
                TaxReport[pos].EndEdit();

                // A new row is added only while records remain, so an exact multiple of six, such
                // as 12 records, gives two rows and no empty third row.
                if (idx < Bank.Count)
                {
                    BindingContext[TaxReport].AddNew();
                    pos = BindingContext[TaxReport].Position;
                }
            }

            ss1 = ""; ss2 = "";

            // sum_1 and sum_2 are declared outside the row loop and never reset, so they are
            // running totals: each row's totals include every earlier row and only the last row
            // holds the grand total. With net amounts of 100 in row 0 and 50 in row 1,
            // total_vat_sub_amount is 100 and then 150.
            double sum_1 = 0.0, sum_2 = 0.0;

            for (k = 0; k < TaxReport.Count; k++)
            {
                // Reads four columns for each slot number j: r_3_vat_sub_amount_j and r_3_vat_j
                // plus the same names with a 4 appended, so for j = 2 these are
                // r_3_vat_sub_amount_2, r_3_vat_2, r_3_vat_sub_amount_24 and r_3_vat_24. sum_1
                // gathers the sub amounts and sum_2 the VAT.
                for (j = 1; j < 7; j++)
                {
                    ss1 = "r_3_vat_sub_amount_" + j.ToString();
                    ss2 = "r_3_vat_" + j.ToString();
                    tmp_refdoctype = "r_3_vat_sub_amount_" + j.ToString() + "4";
                    tmp_refdocno = "r_3_vat_" + j.ToString() + "4";

                    amount = 0;
                    // Any exception while reading or parsing, such as DBNull turning into empty
                    // text, leaves amount at zero so that column adds nothing; double.Parse
                    // follows the current culture.
                    try { amount = double.Parse(TaxReport[k][ss1].ToString().Trim()); }
                    catch { }
                    sum_1 += amount;

                    amount = 0;
                    try { amount = double.Parse(TaxReport[k][ss2].ToString().Trim()); }
                    catch { }
                    sum_2 += amount;


                    amount = 0;
                    try { amount = double.Parse(TaxReport[k][tmp_refdoctype].ToString().Trim()); }
                    catch { }
                    sum_1 += amount;

                    amount = 0;
                    try { amount = double.Parse(TaxReport[k][tmp_refdocno].ToString().Trim()); }
                    catch { }
                    sum_2 += amount;

                }
                // line_number counts from 1 and total_line is the same row count on every row,
                // giving 1 of 3, 2 of 3 and 3 of 3 for three rows.
                TaxReport[k]["line_number"] = k + 1;
                TaxReport[k]["total_line"] = TaxReport.Count;
                // The same header values, taken from the form's controls, are stamped on every
                // row.
                TaxReport[k]["vatbranch_id"] = this.tbSRPvatSeq.Text;
                TaxReport[k]["company_no"] = this.tffTaxWht2.Text;
                // year_report is stored as the long date text of dateblDate, so it follows the current
                // culture's long date format.
                TaxReport[k]["year_report"] = dateblDate.Value.ToLongDateString();
                // Each row stores the running totals as they stand once its own columns have been
                // added.
                TaxReport[k]["total_vat_sub_amount"] = sum_1;
                TaxReport[k]["total_vat"] = sum_2;
                TaxReport[k].EndEdit();
            }

            // pos is reset only so that the customer-name box below shows zero in the "n" format.
            pos = 0;
            // After the loop sum_2 and sum_1 are the grand totals over all rows, and "n" formats
            // them with group separators and the culture's decimal digits. The VAT total fills
            // both the amount and the voucher boxes, and the sub-amount total fills the
            // withholding box. With no records both sums stay zero, so the boxes show zero.
            tbSRPAmount.Text = sum_2.ToString("n");
            tbSRPTaxVoucher.Text = tbSRPAmount.Text; 
            tbSRPcustomerName.Text = pos.ToString("n"); 
            tbSRPTaxWht.Text = sum_1.ToString("n");
        }
        /// <summary>
        /// Sets the toolbar for the tab now selected and then refreshes the status bar count. Tabs
        /// 0 and 1 switch to save, restore and delete while bEdited4211 is set and otherwise use
        /// the mode held in vjv. Tabs 2 to 4 allow printing only, and tab 5 follows bEditedTaxBook.
        /// Any other index leaves the toolbar as it was.
        /// </summary>
        private void RefreshToolbarForTab(object e, EventArgs g)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    if (bEdited4211) RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else RefreshColorTaxThai(vjv);
                    break;
                case 1:
                    if (bEdited4211) RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else RefreshColorTaxThai(vjv);
                    break;
                case 2: RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint); break;
                case 3: RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint); break;
                case 4: RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrint); break;
                case 5:
                    if (bEditedTaxBook) RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                    else RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    // loadPaymentValues runs on every switch to tab 5, after the toolbar is set
                    // and whatever value bEditedTaxBook holds.
                    loadPaymentValues();
                    break;
            }
            ShowRecordCount();
        }
        /// <summary>
        /// Shows the row count of the list on the selected tab in the status bar. Tab 0 counts
        /// tbTaxCalculationBindingSource and tab 1 counts tbTaxFormBindingSource, each formatted
        /// with FrmMain.pszNumberF. Tabs 2 to 5 clear the label, and any other index leaves it
        /// unchanged.
        /// </summary>
        private void ShowRecordCount()
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + tbTaxCalculationBindingSource.Count.ToString(FrmMain.pszNumberF); break;
                case 1: FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + tbTaxFormBindingSource.Count.ToString(FrmMain.pszNumberF); break;
                case 2: FrmMain.toolStripStatusLabel2.Text = ""; break;
                case 3: FrmMain.toolStripStatusLabel2.Text = ""; break;
                case 4: FrmMain.toolStripStatusLabel2.Text = ""; break;
                case 5: FrmMain.toolStripStatusLabel2.Text = ""; break;
            }
        }
        /// <summary>
        /// Writes each modified row of the two period lists through the viw command, one call per
        /// row. The employee code and the user action stamp are the same for every row, while each
        /// row supplies its own dates, report_detail_id and timestamp.
        /// </summary>
        private void SavePeriodSettings()
        {
            int mC, j;
            DateTime mO, mN;
            DataView tmpI = tbTaxCalculationBindingSource;
            // tmpI is the same DataView as tbTaxCalculationBindingSource, so this filter makes tbTaxCalculationBindingSource show only modified rows.
            // The loop below then saves only changed period settings, and the filter is reset to
            // CurrentRows afterwards.
            tmpI.RowStateFilter = DataViewRowState.ModifiedCurrent;
            // The currency manager works over the filtered view, so its count is the number of
            // modified rows and j indexes only those rows.
            mC = this.BindingContext[tbTaxCalculationBindingSource].Count;            
            for (j = 0; j < mC; j++)
            {
                // Both date columns must hold DateTime values for these casts to succeed.
                mO = (DateTime)tbTaxCalculationBindingSource[j]["start_date"];
                mN = (DateTime)tbTaxCalculationBindingSource[j]["end_date"];
                viw.Parameters["@employee_code"].Value = FrmMain.psEmployee_id;
                // The short-date round trip keeps only the date part of each bound before it is
                // sent.
                viw.Parameters["start_date"].Value = DateTime.Parse(mO.ToShortDateString());
                viw.Parameters["end_date"].Value = DateTime.Parse(mN.ToShortDateString());
                viw.Parameters["report_detail_id"].Value = tbTaxCalculationBindingSource[j]["report_detail_id"];
                viw.Parameters["@user_action"].Value = FrmMain.pdTimeStamp;
                viw.Parameters["timestamp"].Value = tbTaxCalculationBindingSource[j]["timestamp"];
                // A failed update is reported and the loop goes on to the next row, so one row
                // that fails does not stop the rest from being written.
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
            tbTaxCalculationBindingSource.RowStateFilter = DataViewRowState.CurrentRows;
            // tbTaxFormBindingSource is saved the same way through the same command, with its own filter and its own
            // reset.
            tbTaxFormBindingSource.RowStateFilter = DataViewRowState.ModifiedCurrent;
            mC = this.BindingContext[tbTaxFormBindingSource].Count;            
            int i = 0;
            while (i < mC)
            {
                mO = (DateTime)tbTaxFormBindingSource[i]["start_date"];
                mN = (DateTime)tbTaxFormBindingSource[i]["end_date"];
                viw.Parameters["@employee_code"].Value = FrmMain.psEmployee_id;
                viw.Parameters["start_date"].Value = DateTime.Parse(mO.ToShortDateString());
                viw.Parameters["end_date"].Value = DateTime.Parse(mN.ToShortDateString());
                viw.Parameters["report_detail_id"].Value = tbTaxFormBindingSource[i]["report_detail_id"];
                viw.Parameters["@user_action"].Value = FrmMain.pdTimeStamp;
                viw.Parameters["timestamp"].Value = tbTaxFormBindingSource[i]["timestamp"];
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
            tbTaxFormBindingSource.RowStateFilter = DataViewRowState.CurrentRows;
        }
        /// <summary>
        /// Any change to a filter value reapplies the whole filter through setDataFilter, the same
        /// call that date changes make.
        /// </summary>
        private void FilterValue_Changed(object e, EventArgs g)
        {
            setDataFilter();
        }
        private void FilterDate_Changed(object e, EventArgs g)
        {
            setDataFilter();
        }
        /// <summary>
        /// Hides the tab control while controls are resized; it stays hidden until ShowTabs,
        /// ResizeAndShowTabs or the delayed ShowTabControl makes it visible again.
        /// </summary>
        private void ResizeControls(object e, EventArgs g)
        {
            // Returns early while vqp is set and vjg is not; ShowTabAfterDelay sets vqp to true
            // after a resize that left the window maximized.
            if (vqp && !vjg) return;
            tabControl1.Visible = false;

            // Controls are measured again and both splitters moved only after a font change, with
            // the splitters placed just below ccbTaxGroup and Label10.
            if (FrmMain.pbFontChange)
            {
                vka.ControlsSizeGet(this, vji, vjh);
                vka.SetSplitterLocationS(ccbTaxGroup.Top + ccbTaxGroup.Height, splitContainerControl1);
                vka.SetSplitterLocationS(Label10.Top + Label10.Height, splitContainerControl2);
            }
            // Select(0, 0) leaves no text highlighted in each combo box and puts the caret at the
            // start.
            ccbTAXGROUP.Select(0, 0); ccbTAXGROUP1.Select(0, 0); ccbTAXGROUP2.Select(0, 0);
            ccbBranchFind.Select(0, 0); ccbTaxGroup.Select(0, 0);
        }
        private void ShowTabs(object e, EventArgs g)
        {
            tabControl1.Visible = true;
        }
        private void ResizeAndShowTabs(object e, EventArgs g)
        {
            // Works as ResizeControls followed by ShowTabs, so the tab control is shown again even
            // when ResizeControls returns early.
            ResizeControls(e, g);
            tabControl1.Visible = true;
        }
        protected override void WndProc(ref Message m)
        {
            // Only WM_SYSCOMMAND is inspected. The low four bits of its WParam are reserved for
            // system use, so the command is compared after masking with 0xFFF0.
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

            // Every message, including the system commands checked above, still reaches the
            // default handler, so restoring and maximizing happen as usual.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Runs on resize. Unless the window is flagged as maximized while vqp is already set, it
        /// clears vqp and starts a worker thread that shows the tab control again 200 ms later.
        /// </summary>
        private void ResizeWithDelay(object e, EventArgs g)
        {
            if (FrmMain.pbIsMaximized && vqp) return;
            this.vqp = false;
            bool v1 = false;
            // The window state is read here on the UI thread and handed to the worker, which
            // stores it in vqp after the delay.
            if (this.WindowState == FormWindowState.Maximized) v1 = true;

            ThreadStart th_runner = delegate { ShowTabAfterDelay(v1); };
            new Thread(th_runner).Start();
        }
        private void ShowTabAfterDelay(bool v)
        {
            // The 200 ms sleep happens on the worker thread, so the UI thread stays free to finish
            // the resize meanwhile.
            const int t = 200;
            Thread.Sleep(t);
            // vqp is written from the worker thread. A value of true makes ResizeControls return
            // early unless vjg is set, and makes ResizeWithDelay return early while
            // FrmMain.pbIsMaximized is also set.
            this.vqp = v;
            // Invoke runs ShowTabControl on the thread that owns tabControl1, which the worker
            // thread may not touch directly. Any exception, for example when the form's handle is
            // gone by the end of the delay, is swallowed.
            try { tabControl1.Invoke(new MethodInvoker(ShowTabControl)); }
            catch { }
        }
        private void ShowTabControl()
        {
            tabControl1.Visible = true;
        }
        /// <summary>
        /// Opens the layout designer for the settings report. It is bound to an empty clone of
        /// tbTaxCalculationBindingSource's table, so the designer sees the columns but no data.
        /// </summary>
        private void DesignSettingsReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            // viq is a form field, so the new report replaces any earlier one and stays reachable
            // after the designer closes.
            DataSet dataSet = new DataSet(); viq = new RepAccount();
            switch (tabControl1.SelectedIndex)
            {
                // Only tab 0 passes viq to vka.CreateReport; on any other tab the designer opens
                // the freshly constructed RepAccount as it is.
                case 0: vka.CreateReport(viq, int.Parse(ccbBranchFind.SelectedValue.ToString())); break;
            }
            DataTable mB = tbTaxCalculationBindingSource.Table.Clone();
            dataSet.Tables.Add(mB);
            viq.DataSource = dataSet; viq.DataMember = mB.TableName;
            ReportDesigner frm = new ReportDesigner();
            // ccbBranchFind must have a selected value whose text parses as an int, both here and
            // in the tab 0 call above.
            frm.iID = int.Parse(ccbBranchFind.SelectedValue.ToString());
            frm.szRepType = vjm;
            frm.xrDesignPanel.OpenReport(viq);
            // The finally block runs whether ShowDialog returns or throws. A non-empty szNewName
            // from the designer reloads the report list and selects that name, and the designer
            // form is disposed in every case.
            try { frm.ShowDialog(); }
            finally { if (!string.IsNullOrEmpty(frm.szNewName)) RefreshReportList(frm.szNewName); frm.Dispose(); }
        }
        /// <summary>
        /// Opens the designer for the current tab. Tabs 2, 3 and 4 pass viq to vka.CreateReport
        /// with the id from ccbTAXGROUP, ccbTAXGROUP1 or ccbTAXGROUP2, and the report is bound to
        /// an empty clone of ReportTemplate's or TaxReport's table.
        /// </summary>
        private void DesignReport()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataSet dataSet = new DataSet(); viq = new RepAccount();
            switch (tabControl1.SelectedIndex)
            {
                case 2: vka.CreateReport(viq, int.Parse(ccbTAXGROUP.SelectedValue.ToString())); break;
                case 3: vka.CreateReport(viq, int.Parse(ccbTAXGROUP1.SelectedValue.ToString())); break;
                case 4: vka.CreateReport(viq, int.Parse(ccbTAXGROUP2.SelectedValue.ToString())); break;
            }
            DataTable mB;
            // viq.Tag must be set at this point, because ToString is called on it.
            string docu_type = viq.Tag.ToString();
            // Tab 2, or any layout tagged "pml", is designed against ReportTemplate's columns. All other
            // layouts use the filing form table TaxReport.
            if (docu_type == "pml" || tabControl1.SelectedIndex == 2)
            {
                mB = ReportTemplate.Table.Clone();
            }
            else
            {
                mB = TaxReport.Table.Clone();
            }
            // Clone copies the columns and constraints but no rows, so the designer lists the
            // fields without loading any data.
            dataSet.Tables.Add(mB);
            viq.DataSource = dataSet; viq.DataMember = mB.TableName;
            ReportDesigner frm = new ReportDesigner();
            // frm.iID comes from the combo that belongs to the selected tab, with tabs 0 and 1
            // sharing ccbBranchFind.
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1) { frm.iID = int.Parse(ccbBranchFind.SelectedValue.ToString()); } 
            else if (tabControl1.SelectedIndex == 2) { frm.iID = int.Parse(ccbTAXGROUP.SelectedValue.ToString()); }
            else if (tabControl1.SelectedIndex == 3) { frm.iID = int.Parse(ccbTAXGROUP1.SelectedValue.ToString()); }
            else if (tabControl1.SelectedIndex == 4) { frm.iID = int.Parse(ccbTAXGROUP2.SelectedValue.ToString()); }
            frm.szRepType = vjm;
            frm.xrDesignPanel.OpenReport(viq);
            try { frm.ShowDialog(); }
            finally { if (!string.IsNullOrEmpty(frm.szNewName)) RefreshReportList(frm.szNewName); frm.Dispose(); }
        }
        /// <summary>
        /// Reloads the report list behind the selected tab's combo and selects the entry v. The
        /// combo is first pointed at vjp so that assigning the refilled list is a real change of
        /// data source and the combo rebinds to it, while the list itself is cleared and refilled
        /// by vka.SetComboBoxRep.
        /// </summary>
        private void RefreshReportList(string v)
        {
            if (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1)
            {
                // With no current selection the list is not reloaded; tabs 2 to 4 return early for
                // the same case.
                if (ccbBranchFind.SelectedIndex != -1)
                {
                    ccbBranchFind.DataSource = vjp;
                    vjo.Clear();
                    vka.SetComboBoxRep(vjm, vjo);
                    ccbBranchFind.DataSource = vjo;
                    // FindString matches v as a case-insensitive prefix and returns -1 when no
                    // entry matches, which leaves nothing selected. When several entries share the
                    // prefix, the first one is chosen.
                    ccbBranchFind.SelectedIndex = ccbBranchFind.FindString(v);
                }
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (ccbTAXGROUP.SelectedIndex == -1) return;
                ccbTAXGROUP.DataSource = vjp;
                vjq.Clear();
                vka.SetComboBoxRep(vjm, vjq);
                ccbTAXGROUP.DataSource = vjq;
                ccbTAXGROUP.SelectedIndex = ccbTAXGROUP.FindString(v);
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                if (ccbTAXGROUP1.SelectedIndex == -1) return;
                ccbTAXGROUP1.DataSource = vjp;
                vjr.Clear();
                vka.SetComboBoxRep(vjm, vjr);
                ccbTAXGROUP1.DataSource = vjr;
                ccbTAXGROUP1.SelectedIndex = ccbTAXGROUP1.FindString(v);
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                if (ccbTAXGROUP2.SelectedIndex == -1) return;
                ccbTAXGROUP2.DataSource = vjp;
                vjs.Clear();
                vka.SetComboBoxRep(vjm, vjs);
                ccbTAXGROUP2.DataSource = vjs;
                ccbTAXGROUP2.SelectedIndex = ccbTAXGROUP2.FindString(v);
            }
        }
        /// <summary>
        /// Does nothing while bEdited4211 is set.
        /// </summary>
        private void RecomputeTax_Changed(object e, EventArgs g)
        {
            if (bEdited4211) { return; }
            computeTax();
        }

    }
}
