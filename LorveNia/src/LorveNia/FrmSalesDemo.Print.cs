/*
 * Builds and prints the form's sales report and writes jobsheet time rows. PrintReport rebuilds
 * the XtraReport layout only when the chosen report changes. It fills the shared DataSet arik
 * through either FillDetailReport (the selected bill, expanded with serial and bill-of-materials
 * lines read over ODBC) or FillSummaryReport (every bill in arha, with detail rows loaded through
 * ardq), then previews or prints it. Both fill methods add header rows through aril's binding
 * context, work on detail rows through arim, and take descriptions from the lookup views and
 * FrmMain.GetDescription. SaveScanTimeJobsheet and SaveWorkHoursJobsheet total ardx time per
 * employee and run the shared command arcq once per employee plus once for a grand-total row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
    public partial class FrmSalesDemo : LorveNia.MDIForm
    {
        /// <summary>
        /// Fills arik with the chosen data, binds it to the cached report arbo, and shows either
        /// the print dialog or the preview, depending on arer.
        /// </summary>
        private void PrintReport()
        {
            // With no report chosen in arhv, nothing is filled or shown.
            if (arhv.SelectedIndex == -1) return;

            Cursor.Current = Cursors.WaitCursor;
            // armd holds the name of the report last built into arbo. A new XtraReport is created
            // and loaded by arec.CreateReport only when the choice differs, so repeated prints
            // reuse the same layout object.
            if (armd != arhv.Text)
            {
                armd = arhv.Text;
                // arfb decides the key the choice is saved under: the form's Text plus "
                // Reporting" when it is 1, otherwise plus " Report".
                if (arfb == 1) arec.SaveLastReport(Text + " Reporting", arhv.Text);
                else arec.SaveLastReport(Text + " Report", arhv.Text);

                arbo = new XtraReport();
                // SelectedValue must parse as an int. Any other value makes int.Parse throw before
                // a report is built.
                arec.CreateReport(arbo, int.Parse(arhv.SelectedValue.ToString()));
            }
            // Both fill methods clear ProductionA and SalesDetailR first, so each print shows only
            // freshly filled rows.
            if (checkBox1.Checked) FillSummaryReport();
            else FillDetailReport();

            arbo.DataSource = arik;
            arbo.DataMember = "SalesDetailR";
            DevExpress.XtraReports.UI.ReportPrintTool tool = new DevExpress.XtraReports.UI.ReportPrintTool(arbo);
            // Passing false builds the pages before either dialog opens.
            tool.Report.CreateDocument(false);
            if (arer)
            {
                // The wait cursor is restored only on the print-dialog path. The preview path
                // leaves it to the dialog.
                Cursor.Current = Cursors.Default;
                tool.PrintDialog();
            }
            else
                tool.ShowPreviewDialog();
            // Only the print tool is disposed. arbo stays in the field for the next call.
            tool.Dispose();
        }

        /// <summary>
        /// Fills one header row for the bill selected in arha and one arim row per ardx line. BD
        /// lines also get serial rows from STOCKM, and FG-SUB lines get one row per OVERHEAD
        /// record. The quantity and amount totals are written back to the header at the end.
        /// </summary>
        private void FillDetailReport()
        {
            // These two words become the labels placed before the department and employee
            // descriptions in the FG-SUB lines built below.
            string pszCompanyAddress1 = FrmMain.GetWord("18162");
            string pszCompanyAddress2 = FrmMain.GetWord("18163");

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            OdbcCommand selectCommand;
            selectCommand = new OdbcCommand();
            selectCommand.Connection = FrmMain.ConnectionStd;

            // The IN list is text joined from FrmMain.pszFalse. The two ? markers are bound by
            // position, so bill_number must stay added before item_code.
            selectCommand.CommandText = "SELECT a.sales_person_id dept_memory, memory as sales_person_Name, memory as sales_person_Name2, a.quantity, a.Department, a.employee FROM realidc49.dbo.OVERHEAD a WHERE sales_person_id IN ( " + FrmMain.pszFalse + " ) AND a.bill_number = ? AND a.item_code = ?";
            selectCommand.Parameters.Add("bill_number", OdbcType.NVarChar, 15);
            selectCommand.Parameters.Add("item_code", OdbcType.NVarChar, 40);

            OdbcCommand		stockMCommand;
            stockMCommand = new OdbcCommand();
            stockMCommand.Connection = FrmMain.ConnectionStd;
            stockMCommand.CommandText = "SELECT a.code as item_code, a.quantity as quantity, a.amount_1 as amount_1, a.memory as memory, a.memory + '\r\n' + a.long_desc as longDesc FROM PRIDC44.dbo.STOCKM a WHERE code = @item_code";
            stockMCommand.Parameters.Add("bill_number", OdbcType.NVarChar, 15);
            stockMCommand.Parameters.Add("item_code", OdbcType.NVarChar, 40);

            // amount is scratch for each parsed value, amount_1 sums line quantities and amount_2
            // sums line amount_1 values.
            double	amount = 0;
            double	amount_1 = 0;
            double	amount_2 = 0;
            int pos	;
            int pos1;
            int position;
            string	memory	;
            string	memory1	;
            string	memory2;

            try
            {
                // Tables["ProductionA"] is null when the table is absent, and the empty catch lets
                // filling go on in that case.
                arik.Tables["ProductionA"].Clear();
            }
            catch
            {
            }
            try
            {
                arik.Tables["SalesDetailR"].Clear();
            }
            catch
            {
            }

            // AddNew appends a header row and moves the position to it, which is why pos is read
            // right after.
            BindingContext[aril].AddNew();
            pos = BindingContext[aril].Position;

            // pos1 is the bill currently selected in arha. Only that bill is printed in detail
            // mode.
            pos1 = BindingContext[arha].Position;
            FrmMain.SetCompanyAddress(aril[pos].Row);
            // When the debtor is not in arin, Find returns -1 and the customer address fields are
            // left unset.
            position = arin.Find(arha[pos1]["debtor_id"]);
            if (position != -1)
                FrmMain.SetCustomerAddressS(aril[pos].Row, arin[position].Row);
            aril[pos]["sales_person_id"] = FrmMain.GetDescription(arha[pos1]["sales_person_id"].ToString().Trim(), arfz);
            aril[pos]["reference"] = arha[pos1]["bill_number"];
            aril[pos]["trans_date"] = arha[pos1]["trans_date"];
            aril[pos]["bill_number"] = arha[pos1]["bill_number"];
            aril[pos]["date_issued"] = arha[pos1]["trans_date"];
            aril[pos]["user_def2"] = arha[pos1]["long_desc"];

            aril[pos]["sales_person_Name1"] = FrmMain.GetDescription(arha[pos1]["agent"].ToString().Trim(), arga);
            aril[pos]["sales_person_id"] = FrmMain.GetDescription(arha[pos1]["sales_person_id"].ToString().Trim(), argc);
            aril[pos]["branch_id"] = FrmMain.GetDescription(arha[pos1]["branch_id"].ToString().Trim(), argb);
            aril[pos]["debtor_id"] = arha[pos1]["debtor_id"];
            aril[pos]["line_memory"] = arha[pos1]["project"];
            // Both currency fields are replaced at the end of this method by the quantity and
            // amount totals.
            aril[pos]["currency_debit"] = arec.StrNumber(arha[pos1]["debtor_id"].ToString().Trim(), arha[pos1]["invoice_rate"]);
            aril[pos]["currency_credit"] = aril[pos]["currency_debit"];
            aril[pos].EndEdit();

            // The bill number is the same for every line, so it is bound once. item_code is bound
            // per line inside the loop.
            selectCommand.Parameters["bill_number"].Value = arha[pos1]["bill_number"];
            stockMCommand.Parameters["bill_number"].Value = arha[pos1]["bill_number"];

            int sr;
            // Each ardx line adds exactly one arim row here, plus any serial or BOM rows added
            // below it.
            for (sr = 0; sr < ardx.Count; sr++)
            {

                //addnew to production detail
                BindingContext[arim].AddNew();
                pos = BindingContext[arim].Position;

                // The index into argz is kept for the decimal and type columns copied further
                // down.
                position = argz.Find(ardx[sr]["item_code"]);

                // Only FG and FG-SUB lines found in argz get a long_desc. It comes from argz's
                // long_desc when the line's short_desc still matches argz's, otherwise from argz's
                // short_desc.
                if (ardx[sr]["group_id"].ToString().Trim() == "FG-SUB" ||
                    ardx[sr]["group_id"].ToString().Trim() == "FG")
                {
                    if (position != -1)
                    {
                        if (ardx[sr]["short_desc"].ToString().Trim() ==
                            argz[position]["short_desc"].ToString().Trim())
                        {
                            arim[pos]["long_desc"] = FrmMain.GetDescription(argz[position]["long_desc"].ToString().Trim(), argk);
                        }
                        else
                        {
                            arim[pos]["long_desc"] = FrmMain.GetDescription(argz[position]["short_desc"].ToString().Trim(), argk);
                        }
                    }
                }
                // memory2 is the line's translated short description. It is reused in add_on_cost
                // and at the end of every BOM row of this line.
                memory2 = FrmMain.GetDescription(ardx[sr]["short_desc"].ToString().Trim(), argk);
                arim[pos]["short_desc"] = memory2;

                try
                {
                    // An empty or unparsable quantity counts as 0, both in the text shown and in
                    // the quantity total.
                    amount = double.Parse(ardx[sr]["quantity"].ToString());
                }
                catch
                {
                    amount = 0;
                }
                // add_on_cost holds the quantity formatted with FrmMain.pszNumberF0, a space, then
                // the description.
                arim[pos]["add_on_cost"] = amount.ToString(FrmMain.pszNumberF0) +
                    " " + memory2;
                amount_1 += amount;

                try
                {
                    amount = double.Parse(ardx[sr]["amount_1"].ToString());
                }
                catch
                {
                    amount = 0;
                }
                amount_2 += amount;
                arim[pos]["reference"] = arha[pos1]["bill_number"];
                arim[pos]["item_code"] = ardx[sr]["item_code"];
                arim[pos]["location"] = ardx[sr]["location"];
                arim[pos]["quantity"] = ardx[sr]["quantity"];
                arim[pos]["amount_1"] = ardx[sr]["amount_1"];
                arim[pos]["custom_field1"] = ardx[sr]["custom_field1"];
                arim[pos]["work_hours"] = ardx[sr]["work_hours"];
                arim[pos]["user_def1"] = ardx[sr]["user_def1"];
                arim[pos]["group_id"] = ardx[sr]["group_id"];
                // When the item is not in argz, these columns keep the new row's defaults.
                if (position != -1)
                {

                    arim[pos]["qty_decimals"] = argz[position]["qty_decimals"];
                    arim[pos]["user_def2"] = argz[position]["sales_decimals"];
                    arim[pos]["user_def3"] = argz[position]["PlanType"];
                    arim[pos]["user_def4"] = argz[position]["user_def4"];
                    arim[pos]["stock_type"] = argz[position]["stock_type"];
                    arim[pos]["short_memory"] = argz[position]["short_memory"];
                }
                arim[pos].EndEdit();

                // BD lines list their STOCKM codes, FrmMain.piSerial codes per row, joined by " |
                // ". Example with piSerial 3 and seven codes: rows "c1 | c2 | c3", "c4 | c5 | c6",
                // then "c7". No codes adds no row.
                if (ardx[sr]["group_id"].ToString().Trim() == "BD")
                {
                    stockMCommand.Parameters["item_code"].Value = ardx[sr]["item_code"];
                    OdbcDataReader	dataReader1;
                    dataReader1 = stockMCommand.ExecuteReader();
                    int	position1;
                    position1 = 0;
                    memory = "";
                    while (dataReader1.Read())
                    {
                        // A counter of 0 means a group is starting, so a new arim row is opened
                        // for it.
                        if (position1 == 0)
                        {
                            BindingContext[arim].AddNew();
                            pos = BindingContext[arim].Position;

                            arim[pos]["reference"] = arha[pos1]["bill_number"];
                            memory = dataReader1["item_code"].ToString().Trim();
                        }
                        else
                        {
                            memory = memory + " | " + dataReader1["item_code"].ToString().Trim();
                        }

                        position1++;
                        // The counter is at least 1 here, so a piSerial of 0 or less never
                        // matches, and all codes end up in one row written after the loop.
                        if (position1 == FrmMain.piSerial)
                        {
                            position1 = 0;
                            arim[pos]["location"] = memory;
                            arim[pos].EndEdit();
                        }
                    }
                    // This writes the last group when it holds fewer than piSerial codes.
                    if (position1 != 0)
                    {
                        arim[pos]["location"] = memory;
                        arim[pos].EndEdit();
                    }
                    dataReader1.Close();
                }
                // end serial

                //for bom details start
                if (ardx[sr]["group_id"].ToString().Trim() == "FG-SUB")
                {
                    // Each OVERHEAD record matching the bill and this item becomes one extra arim
                    // row under the line.
                    selectCommand.Parameters["item_code"].Value = ardx[sr]["item_code"];
                    OdbcDataReader dataReader = selectCommand.ExecuteReader();

                    memory = "";
                    while (dataReader.Read())
                    {
                        BindingContext[arim].AddNew();
                        pos = BindingContext[arim].Position;

                        arim[pos]["reference"] = arha[pos1]["bill_number"];

                        try
                        {
                            // An unparsable quantity shows as 0.00. The totals are already summed
                            // and are not changed here.
                            amount = Double.Parse(dataReader["quantity"].ToString());
                        }
                        catch
                        {
                            amount = 0;
                        }
                        memory = "";
                        // An empty description adds no label. With department D and employee E the
                        // text is "label1 : D; label2 : E". With only E it is "label2 : E".
                        memory1 = FrmMain.GetDescription(dataReader["Department"].ToString().Trim(), argn);
                        if (!(String.IsNullOrEmpty(memory1)))
                        {
                            memory = pszCompanyAddress1 + " : " + memory1;
                        }
                        memory1 = FrmMain.GetDescription(dataReader["employee"].ToString().Trim(), argo);
                        if (!(String.IsNullOrEmpty(memory1)))
                        {
                            if (!(String.IsNullOrEmpty(memory)))
                            {
                                memory = memory + "; " +
                                    pszCompanyAddress2 + " : " +
                                    memory1;
                            }
                            else
                            {
                                memory = pszCompanyAddress2 + " : " +
                                    memory1;
                            }
                        }

                        // The quantity goes on a new, indented line. 1234.5 shows as "1,234.50".
                        // When both descriptions are empty the text starts with the line break.
                        memory = memory + "\r\n" +
                            "    " + amount.ToString("#,###,##0.00") +
                            " " + memory2;
                        arim[pos]["location"] = memory;
                        arim[pos].EndEdit();
                    }
                    dataReader.Close();
                }  //bom detail end
            }
            // The header row added at the start receives the sums over all lines: quantities into
            // currency_credit and amounts into currency_debit.
            aril[this.BindingContext[aril].Position]["currency_credit"] = amount_1;
            aril[this.BindingContext[aril].Position]["currency_debit"] = amount_2;
            aril[this.BindingContext[aril].Position].EndEdit();
            // The connection is closed even if it was already open before this method ran.
            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Adds one header row per bill in arha, loads each bill's detail rows into SalesDetailR
        /// with ardq, then makes one pass over arim to translate descriptions and sum totals.
        /// </summary>
        private void FillSummaryReport()
        {
            double amount = 0;
            double amount_1 = 0;
            double amount_2cost = 0;
            int pos;
            int pos4;


            try
            {
                arik.Tables["ProductionA"].Clear();
            }
            catch
            {
            }
            try
            {
                arik.Tables["SalesDetailR"].Clear();
            }
            catch
            {
            }

            // Unlike the detail fill, this loop covers every row of arha, not only the selected
            // one.
            for (int x = 0; x < arha.Count; x++)
            {
                BindingContext[aril].AddNew();
                pos = BindingContext[aril].Position;
                FrmMain.SetCompanyAddress(aril[pos].Row);

                pos4 = arin.Find(arha[x]["debtor_id"]);
                if (pos4 != -1)
                    FrmMain.SetCustomerAddressS(aril[pos].Row, arin[pos4].Row);
                aril[pos]["sales_person_id"] = FrmMain.GetDescription(arha[x]["sales_person_id"].ToString().Trim(), arfz);

                aril[pos]["reference"] = arha[x]["bill_number"];
                aril[pos]["trans_date"] = arha[x]["trans_date"];
                aril[pos]["bill_number"] = arha[x]["bill_number"];
                aril[pos]["date_issued"] = arha[x]["trans_date"];
                aril[pos]["user_def2"] = arha[x]["long_desc"];

                aril[pos]["sales_person_Name1"] = FrmMain.GetDescription(arha[x]["agent"].ToString().Trim(), arga);
                aril[pos]["sales_person_id"] = FrmMain.GetDescription(arha[x]["sales_person_id"].ToString().Trim(), argc);
                aril[pos]["branch_id"] = FrmMain.GetDescription(arha[x]["branch_id"].ToString().Trim(), argb);
                aril[pos]["debtor_id"] = arha[x]["debtor_id"];
                aril[pos]["line_memory"] = arha[x]["project"];
                aril[pos]["currency_debit"] = arec.StrNumber(arha[x]["debtor_id"].ToString().Trim(), arha[x]["invoice_rate"]);
                aril[pos]["currency_credit"] = aril[pos]["currency_debit"];
                aril[pos].EndEdit();

                // ardq is rebound per bill, and its results are appended to the same SalesDetailR
                // table.
                ardq.Parameters["bill_number"].Value = arha[x]["bill_number"];

                // The connection is opened and closed once per bill.
                if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();

                try
                {
                    // If a bill's query fails, the error is ignored and that bill simply
                    // contributes no detail rows.
                    arik.SalesDetailR.Load(ardq.ExecuteReader());
                }
                catch
                { }
                FrmMain.ConnectionStd.Close();
            }
            int rouh;
            // This pass runs after all bills are loaded, so the totals cover every bill's rows
            // together.
            for (rouh = 0; rouh < arim.Count; rouh++)
            {
                string temp = FrmMain.GetDescription(arim[rouh]["short_desc"].ToString().Trim(), argk);
                arim[rouh]["short_desc"] = temp;
                try
                {
                    amount = double.Parse(arim[rouh]["quantity"].ToString());
                }
                catch
                {
                    amount = 0;
                }
                // add_on_cost uses the same "quantity description" format as in the detail report.
                arim[rouh]["add_on_cost"] = amount.ToString(FrmMain.pszNumberF0) +
                    " " + temp;
                amount_1 += amount;

                try
                {
                    amount = double.Parse(arim[rouh]["amount_1"].ToString());
                }
                catch
                {
                    amount = 0;
                }
                amount_2cost += amount;

                // Only the decimal and plan columns are copied here. Stock type and short memory
                // are not set in summary mode.
                int position = argz.Find(arim[rouh]["item_code"]);
                if (position != -1)
                {
                    arim[rouh]["qty_decimals"] = argz[position]["qty_decimals"];
                    arim[rouh]["user_def2"] = argz[position]["sales_decimals"];
                    arim[rouh]["user_def3"] = argz[position]["PlanType"];
                    arim[rouh]["user_def4"] = argz[position]["user_def4"];
                }
                arim[rouh].EndEdit();
            }

            // The grand totals go only to the header row at aril's current position. The other
            // header rows keep the currency values set in the loop above.
            aril[BindingContext[aril].Position]["currency_credit"] = amount_1;
            aril[BindingContext[aril].Position]["currency_debit"] = amount_2cost;
            aril[BindingContext[aril].Position].EndEdit();
        }

        /// <summary>
        /// Sums scan_time from ardx in total and per employee, then runs arcq once for a total row
        /// and once per distinct employee.
        /// </summary>
        private void SaveScanTimeJobsheet()
        {
            MiscTable deliverTable = new MiscTable();
            try
            {
                // If no item is selected, or it is not a MiscTable, the empty instance is kept and
                // its Code and Description are written.
                deliverTable = (MiscTable)arhq.SelectedItem ?? deliverTable;
            }
            catch
            {
            }

            // The text of arhx is written as long_desc on every row. The date without its time
            // part is used only on the employee rows.
            string todayString = arhx.Text;
            DateTime transDate = arhe.Value.Date;

            // The two parallel arrays hold ten distinct employee ids at first and grow when more
            // are found. lastEmp is the index of the last slot used.
            double[] timeTotal = new double[10];
            string[] empId = new string[10];
            int pos, pos1;
            int lastEmp = -1;
            double tempTime = 0;
            // arfi is a field, reset here, that collects the grand total across all lines.
            arfi = 0;

            for (pos = 0; pos < ardx.Count; pos++)
            {
                try
                {
                    // The cast unboxes, so it succeeds only when the stored value is a double.
                    // DBNull or any other numeric type throws and counts as 0.
                    tempTime = (double)(ardx[pos]["scan_time"]);
                }
                catch
                {
                    tempTime = 0;
                }
                arfi += tempTime;

                bool found = false;
                // The search covers all slots, including unused null ones, which never equal a
                // string. A DBNull id becomes "", so all blank ids are grouped together.
                for (pos1 = 0; pos1 < empId.Length; pos1++)
                {
                    if (empId[pos1] == ardx[pos]["employee_id"].ToString().Trim())
                    {
                        found = true;
                        try
                        {
                            timeTotal[pos1] += (double)(ardx[pos]["scan_time"]);
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                // Example: rows (E1, 2.0), (E2, 1.5), (E1, 0.5) give empId [E1, E2], timeTotal
                // [2.5, 1.5], lastEmp 1 and arfi 4.0.
                if (!(found))
                {
                    lastEmp++;
                    // The eleventh distinct id makes lastEmp 10, which equals the length, so both
                    // arrays double to 20. Resizing keeps the existing values and zero-fills the
                    // new slots.
                    if (lastEmp == empId.Length)
                    {
                        Array.Resize(ref empId, empId.Length * 2);
                        Array.Resize(ref timeTotal, timeTotal.Length * 2);
                    }
                    empId[lastEmp] = ardx[pos]["employee_id"].ToString().Trim();
                    try
                    {
                        timeTotal[lastEmp] = (double)(ardx[pos]["scan_time"]);
                    }
                    catch
                    {
                    }
                }
            }

            // This total row carries the grand total in quantity with quantity_1 at 0. The
            // employee rows below use the reverse.
            arcq.Parameters["@employee_id_Jobsheet"].Value = FrmMain.psEmployee_id;
            arcq.Parameters["@trans_flag_1106"].Value = "3000";
            // The total row takes its date from ardy, while the employee rows use the date from
            // arhe.
            arcq.Parameters["@trans_date_Jobsheet"].Value = ardy["trans_date"];
            arcq.Parameters["@item_code_Jobsheet"].Value = deliverTable.Code;
            arcq.Parameters["@short_desc_Jobsheet"].Value = deliverTable.Description;
            arcq.Parameters["@long_desc_Jobsheet"].Value = todayString;
            arcq.Parameters["@quantity_Jobsheet"].Value = arfi;
            arcq.Parameters["@quantity_1_Jobsheet"].Value = 0;
            arcq.Parameters["@custom_field1_Jobsheet"].Value = argu.Text;
            // Lookups by name throw if arcq has no parameter under that exact name, with or
            // without the leading @.
            arcq.Parameters["branch_id"].Value = ardy["branch_id"];

            arcq.Parameters["sales_person_id"].Value = ardy["sales_person_id"];

            arcq.Parameters["@transferred_Jobsheet"].Value = FrmMain.pdTimeStamp;

            try
            {
                // Rows are written only while arel is set. Errors are reported through RollbackWithMessage and do
                // not stop the remaining rows.
                if (arel)
                {
                    arcq.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }

            // Every parameter is set again on each pass, so no value carries over from the total
            // row or from the previous employee.
            for (pos = 0; pos <= lastEmp; pos++)
            {
                arcq.Parameters["@employee_id_Jobsheet"].Value = FrmMain.psEmployee_id;
                arcq.Parameters["@trans_flag_1106"].Value = "3000";
                arcq.Parameters["@trans_date_Jobsheet"].Value = transDate;
                // A blank employee id is written under the codes held in arfl and arfm instead of
                // an account.
                if (string.IsNullOrEmpty(empId[pos]))
                {
                    arcq.Parameters["@item_code_Jobsheet"].Value = arfl;
                    arcq.Parameters["@short_desc_Jobsheet"].Value = arfm;
                }
                else
                {
                    arcq.Parameters["@item_code_Jobsheet"].Value = empId[pos];
                    arcq.Parameters["@short_desc_Jobsheet"].Value = FrmMain.GetAccountName(empId[pos]);
                }
                arcq.Parameters["@long_desc_Jobsheet"].Value = todayString;

                arcq.Parameters["@quantity_Jobsheet"].Value = 0;
                arcq.Parameters["@quantity_1_Jobsheet"].Value = timeTotal[pos];
                arcq.Parameters["@custom_field1_Jobsheet"].Value = argu.Text;
                arcq.Parameters["branch_id"].Value = ardy["branch_id"];
                arcq.Parameters["sales_person_id"].Value = ardy["sales_person_id"];

                arcq.Parameters["@transferred_Jobsheet"].Value = FrmMain.pdTimeStamp;
                //executeSQlCommand

                try
                {
                    if (arel)
                    {
                        arcq.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Does the same per-employee grouping as the scan-time method, but on work_hours. Here the
        /// employee rows are written first with their totals in quantity, and the total row comes
        /// last with the grand total in quantity_1.
        /// </summary>
        private void SaveWorkHoursJobsheet()
        {
            MiscTable deliverTable = new MiscTable();

            try
            {
                deliverTable = (MiscTable)arhq.SelectedItem ?? deliverTable;
            }
            catch
            {
            }

            string todayString = arhx.Text;
            DateTime transDate = arhe.Value.Date;

            // These hold ten distinct employee ids at first and grow when more are found.
            double[] timeTotal = new double[10];
            string[] empId = new string[10];
            int pos, pos1;
            int lastEmp = -1;
            double tempTime = 0;
            // arfi is reset before summing, so it holds this call's work_hours total for the final
            // row.
            arfi = 0;

            for (pos = 0; pos < ardx.Count; pos++)
            {
                try
                {
                    // As with scan_time, only a boxed double is counted. Anything else adds 0.
                    tempTime = (double)(ardx[pos]["work_hours"]);
                }
                catch
                {
                    tempTime = 0;
                }
                arfi += tempTime;

                bool found = false;
                for (pos1 = 0; pos1 < empId.Length; pos1++)
                {
                    if (empId[pos1] == ardx[pos]["employee_id"].ToString().Trim())
                    {
                        found = true;
                        try
                        {
                            timeTotal[pos1] += (double)(ardx[pos]["work_hours"]);
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!(found))
                {
                    lastEmp++;
                    // Both arrays double together whenever a new id would overflow them, keeping
                    // the same index for each id.
                    if (lastEmp == empId.Length)
                    {
                        Array.Resize(ref empId, empId.Length * 2);
                        Array.Resize(ref timeTotal, timeTotal.Length * 2);
                    }
                    empId[lastEmp] = ardx[pos]["employee_id"].ToString().Trim();
                    try
                    {
                        timeTotal[lastEmp] = (double)(ardx[pos]["work_hours"]);
                    }
                    catch
                    {
                    }
                }
            }

            // Each distinct employee gets one row. Failures go to RollbackWithMessage and do not
            // stop the loop, and nothing is executed while arel is false.
            for (pos = 0; pos <= lastEmp; pos++)
            {
                arcq.Parameters["@employee_id_Jobsheet"].Value = FrmMain.psEmployee_id;
                arcq.Parameters["@trans_flag_1106"].Value = "3000";
                arcq.Parameters["@trans_date_Jobsheet"].Value = transDate;

                if (string.IsNullOrEmpty(empId[pos]))
                {
                    arcq.Parameters["@item_code_Jobsheet"].Value = arfl;
                    arcq.Parameters["@short_desc_Jobsheet"].Value = arfm;
                }
                else
                {
                    arcq.Parameters["@item_code_Jobsheet"].Value = empId[pos];
                    arcq.Parameters["@short_desc_Jobsheet"].Value = FrmMain.GetAccountName(empId[pos]);
                }
                arcq.Parameters["@long_desc_Jobsheet"].Value = todayString;
                // The employee's work-hours total goes into quantity, which is the column the
                // scan-time method leaves at 0 on its employee rows.
                arcq.Parameters["@quantity_Jobsheet"].Value = timeTotal[pos];
                arcq.Parameters["@quantity_1_Jobsheet"].Value = 0;
                arcq.Parameters["@custom_field1_Jobsheet"].Value = argu.Text;
                arcq.Parameters["branch_id"].Value = ardy["branch_id"];

                arcq.Parameters["sales_person_id"].Value = ardy["sales_person_id"];

                arcq.Parameters["@transferred_Jobsheet"].Value = FrmMain.pdTimeStamp;

                //executeSQlCommand
                try
                {
                    if (arel)
                    {
                        arcq.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    RollbackWithMessage(ex.Message);
                }
            }

            // The total row is written only after all employee rows, using the selected arhq
            // item's code and description, or empty ones if nothing valid is selected.
            arcq.Parameters["@employee_id_Jobsheet"].Value = FrmMain.psEmployee_id;
            arcq.Parameters["@trans_flag_1106"].Value = "3000";
            arcq.Parameters["@trans_date_Jobsheet"].Value = ardy["trans_date"];
            arcq.Parameters["@item_code_Jobsheet"].Value = deliverTable.Code;
            arcq.Parameters["@short_desc_Jobsheet"].Value = deliverTable.Description;
            arcq.Parameters["@long_desc_Jobsheet"].Value = todayString;
            arcq.Parameters["@quantity_Jobsheet"].Value = 0;
            // The grand total goes in quantity_1 here, the reverse of the scan-time total row.
            arcq.Parameters["@quantity_1_Jobsheet"].Value = arfi;
            arcq.Parameters["@custom_field1_Jobsheet"].Value = argu.Text;
            arcq.Parameters["branch_id"].Value = ardy["branch_id"];

            arcq.Parameters["sales_person_id"].Value = ardy["sales_person_id"];
            arcq.Parameters["@transferred_Jobsheet"].Value = FrmMain.pdTimeStamp;

            //executeSQlCommand
            try
            {
                // Like the employee rows, this row is executed only while arel is set. A failure
                // is passed to RollbackWithMessage.
                if (arel)
                {
                    arcq.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                RollbackWithMessage(ex.Message);
            }
        }
    }
}
