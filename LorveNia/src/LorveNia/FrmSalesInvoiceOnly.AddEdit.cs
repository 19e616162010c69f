/*
 * Saves a sales invoice as a header row through the command aqla and a detail row through aqlb,
 * with both commands enlisted in FrmMain.pTransaction. The selected index of comboBox12 decides
 * how the header is filled. Indexes 1 to 5 each route the single amount aqmj and the aqrp and aqro
 * values into different parameters. Index 6 reads a full set of header fields from their own
 * controls, and any other index writes no header. The detail parameters are set for every index,
 * and values common to both rows come from the current bound row aqlo, the form fields aqmj and
 * aqnm, and FrmMain's employee id and time stamp.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
namespace LorveNia
{
    public partial class FrmSalesInvoiceOnly : MDIForm
    {
        /// <summary>
        /// Writes the invoice header and then one detail line, both on the shared open transaction,
        /// with the header filled according to the kind chosen in comboBox12. The ExecuteNonQuery
        /// calls run only when aqlx is set. A failed write is passed to ShowErrorMessage and does not stop the
        /// next step, so a detail line can still be written after its header failed.
        /// </summary>
        private void AddEditInvoice()
        {
            // cmdHeader refers to the same object as this.aqla, so setting its Transaction here is
            // what places the header ExecuteNonQuery below inside the shared transaction.
            OdbcCommand cmdHeader = this.aqla;
            OdbcTransaction transaction = FrmMain.pTransaction;
            cmdHeader.Transaction = transaction;
            int selectedIndex = this.comboBox12.SelectedIndex;
            // Takes the row currently selected in the binding for aqpm. Supplier_id, Org_id,
            // Currency and Header_id are read from it later, so it must be fetched before either
            // branch. The cast is outside any try block, so a current item that is not a
            // DataRowView throws out of the method.
            this.aqlo = (DataRowView)this.BindingContext[this.aqpm].Current;
            // Index 0, and -1 when nothing is selected, match neither branch: no header is
            // written, but the detail row below is still set up and executed.
            if (selectedIndex > 0 && selectedIndex != 6)
            {
                // Each case assigns all twelve kind-specific parameters, because parameter values
                // stay on the command between calls and a skipped one would carry over from the
                // previous save. aqmj lands in exactly one money field per case; for example, case
                // 2 puts it in Freight_amt and sends 0 for Inv_amt, Discount, Other_amt and
                // Ext_sale_cost.
                switch (selectedIndex)
                {
                    case 1:
                        this.aqla.Parameters["@Invoice_no"].Value = "";
                        // SelectedValue is dereferenced without a guard here and in cases 2 to 5,
                        // so an empty aqro selection raises NullReferenceException before the try
                        // block is reached.
                        this.aqla.Parameters["@Location"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Inv_amt"].Value = this.aqmj;
                        this.aqla.Parameters["@Discount"].Value = 0;
                        this.aqla.Parameters["@Other_amt"].Value = 0;
                        this.aqla.Parameters["@Freight_amt"].Value = 0;
                        this.aqla.Parameters["@Ref_no"].Value = "";
                        this.aqla.Parameters["@Vehicle_id_header"].Value = "";
                        this.aqla.Parameters["@Inv_loc_header"].Value = "";
                        this.aqla.Parameters["@Location_header"].Value = "";
                        this.aqla.Parameters["@Inv_type_header"].Value = "";
                        this.aqla.Parameters["@Ext_sale_cost"].Value = 0;
                        break;
                    case 2:
                        // Only case 2 fills Invoice_no from aqrp; cases 3 and 4 send the same text
                        // to Ref_no and Vehicle_id_header instead.
                        this.aqla.Parameters["@Invoice_no"].Value = this.aqrp.Text;
                        this.aqla.Parameters["@Location"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Inv_amt"].Value = 0;
                        this.aqla.Parameters["@Discount"].Value = 0;
                        this.aqla.Parameters["@Other_amt"].Value = 0;
                        this.aqla.Parameters["@Freight_amt"].Value = this.aqmj;
                        this.aqla.Parameters["@Ref_no"].Value = "";
                        this.aqla.Parameters["@Vehicle_id_header"].Value = "";
                        this.aqla.Parameters["@Inv_loc_header"].Value = "";
                        this.aqla.Parameters["@Location_header"].Value = "";
                        this.aqla.Parameters["@Inv_type_header"].Value = "";
                        this.aqla.Parameters["@Ext_sale_cost"].Value = 0;
                        break;
                    case 3:
                        this.aqla.Parameters["@Invoice_no"].Value = "";
                        this.aqla.Parameters["@Location"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Inv_amt"].Value = 0;
                        this.aqla.Parameters["@Discount"].Value = this.aqmj;
                        this.aqla.Parameters["@Other_amt"].Value = 0;
                        this.aqla.Parameters["@Freight_amt"].Value = 0;
                        this.aqla.Parameters["@Ref_no"].Value = this.aqrp.Text;
                        this.aqla.Parameters["@Vehicle_id_header"].Value = "";
                        // Case 3 sends the aqro value twice, to Location and to Inv_loc_header.
                        this.aqla.Parameters["@Inv_loc_header"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Location_header"].Value = "";
                        this.aqla.Parameters["@Inv_type_header"].Value = "";
                        this.aqla.Parameters["@Ext_sale_cost"].Value = 0;
                        break;
                    case 4:
                        this.aqla.Parameters["@Invoice_no"].Value = "";
                        this.aqla.Parameters["@Location"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Inv_amt"].Value = 0;
                        this.aqla.Parameters["@Discount"].Value = 0;
                        this.aqla.Parameters["@Other_amt"].Value = this.aqmj;
                        this.aqla.Parameters["@Freight_amt"].Value = 0;
                        this.aqla.Parameters["@Ref_no"].Value = "";
                        this.aqla.Parameters["@Vehicle_id_header"].Value = this.aqrp.Text;
                        this.aqla.Parameters["@Inv_loc_header"].Value = "";
                        this.aqla.Parameters["@Location_header"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Inv_type_header"].Value = "";
                        this.aqla.Parameters["@Ext_sale_cost"].Value = 0;
                        break;
                    case 5:
                        this.aqla.Parameters["@Invoice_no"].Value = "";
                        // Case 5 is the only case that sends an empty Location, moving the aqro
                        // value to Inv_type_header.
                        this.aqla.Parameters["@Location"].Value = "";
                        this.aqla.Parameters["@Inv_amt"].Value = 0;
                        this.aqla.Parameters["@Discount"].Value = 0;
                        this.aqla.Parameters["@Other_amt"].Value = 0;
                        this.aqla.Parameters["@Freight_amt"].Value = 0;
                        this.aqla.Parameters["@Ref_no"].Value = "";
                        this.aqla.Parameters["@Vehicle_id_header"].Value = "";
                        this.aqla.Parameters["@Inv_loc_header"].Value = "";
                        this.aqla.Parameters["@Location_header"].Value = "";
                        this.aqla.Parameters["@Inv_type_header"].Value = this.aqro.SelectedValue.ToString();
                        this.aqla.Parameters["@Ext_sale_cost"].Value = this.aqmj;
                        break;
                }
                // These shared assignments are repeated almost verbatim in the index 6 branch, so
                // a change to one list has to be mirrored in the other.
                this.aqla.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                this.aqla.Parameters["@Credit_term"].Value = this.aqpj.Text;
                this.aqla.Parameters["@Supplier_id"].Value = this.aqlo["Supplier_id"];
                this.aqla.Parameters["Org_id"].Value = this.aqlo["Org_id"];
                this.aqla.Parameters["@Date"].Value = this.aqrq.Value.Date;
                // Print_by is the trimmed first entry of aqrm's item list, not its selected entry.
                this.aqla.Parameters["@Print_by"].Value = this.aqrm.Items[0].ToString().Trim();
                this.aqla.Parameters["@Amt"].Value = this.aqmj;
                this.aqla.Parameters["@Bill_address"].Value = this.aqmw;
                // Credit_day is always the string "30", whatever credit term aqpj holds.
                this.aqla.Parameters["@Credit_day"].Value = "30";
                this.aqla.Parameters["@Ext_sale"].Value = true;
                this.aqla.Parameters["@Comments"].Value = this.aqnm;
                this.aqla.Parameters["Currency"].Value = this.aqlo["Currency"];
                this.aqla.Parameters["@Currency_type"].Value = "Local";
                // The detail row receives the same FrmMain.pdTimeStamp, so header and detail carry
                // an identical time stamp.
                this.aqla.Parameters["@Time_Stamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    // When aqlx is false the parameters are filled but nothing is sent.
                    if (this.aqlx)
                    {
                        this.aqla.ExecuteNonQuery();
                    }
                }
                catch (Exception exception)
                {
                    // The error is only shown; control continues to the detail row, and the
                    // transaction is left as it is.
                    this.ShowErrorMessage(exception.Message);
                }
            }
            else if (selectedIndex == 6)
            {
                // Defaults kept when a control is empty or unreadable: 0.0 for each amount and an
                // empty string for each selection.
                double num7 = 0.0;
                double num8 = 0.0;
                double num9 = 0.0;
                double num10 = 0.0;
                double num11 = 0.0;
                string str4 = "";
                string str5 = "";
                string str6 = "";
                // Each read has its own empty catch, so one bad control resets only its own value.
                // A null SelectedValue throws on ToString, and that string stays "".
                try
                {
                    str4 = this.aqso.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    str5 = this.aqsn.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    str6 = this.aqss.SelectedValue.ToString();
                }
                catch
                {
                }
                try
                {
                    // double.Parse uses the current culture. For example, "12.5" gives 12.5 where
                    // the decimal separator is a dot, while "" or "abc" throws FormatException and
                    // num7 stays 0.0.
                    num7 = double.Parse(this.aqsm.Text);
                }
                catch
                {
                }
                try
                {
                    num8 = double.Parse(this.aqsl.Text);
                }
                catch
                {
                }
                try
                {
                    num9 = double.Parse(this.aqsk.Text);
                }
                catch
                {
                }
                try
                {
                    num10 = double.Parse(this.aqsj.Text);
                }
                catch
                {
                }
                try
                {
                    num11 = double.Parse(this.aqst.Text);
                }
                catch
                {
                }
                // Unlike indexes 1 to 5, all five amount fields can be non-zero at once, and
                // Invoice_no, Ref_no and Vehicle_id_header come straight from their own text
                // boxes.
                this.aqla.Parameters["@Invoice_no"].Value = this.aqsf.Text;
                // Location comes from the field aqng, not from the aqro selection used by the
                // other indexes.
                this.aqla.Parameters["@Location"].Value = this.aqng;
                this.aqla.Parameters["@Inv_amt"].Value = num7;
                this.aqla.Parameters["@Discount"].Value = num8;
                this.aqla.Parameters["@Other_amt"].Value = num9;
                this.aqla.Parameters["@Freight_amt"].Value = num10;
                this.aqla.Parameters["@Ext_sale_cost"].Value = num11;
                this.aqla.Parameters["@Ref_no"].Value = this.aqsh.Text;
                this.aqla.Parameters["@Vehicle_id_header"].Value = this.aqsg.Text;
                this.aqla.Parameters["@Inv_loc_header"].Value = str4;
                this.aqla.Parameters["@Location_header"].Value = str5;
                this.aqla.Parameters["@Inv_type_header"].Value = str6;
                this.aqla.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                this.aqla.Parameters["@Credit_term"].Value = this.aqpj.Text;
                this.aqla.Parameters["@Supplier_id"].Value = this.aqlo["Supplier_id"];
                this.aqla.Parameters["Org_id"].Value = this.aqlo["Org_id"];
                // The invoice date comes from aqsi here, not from aqrq as in the other branch.
                this.aqla.Parameters["@Date"].Value = this.aqsi.Value.Date;
                this.aqla.Parameters["@Print_by"].Value = this.aqrm.Items[0].ToString().Trim();
                // Amt still carries aqmj, independent of the five amounts parsed above.
                this.aqla.Parameters["@Amt"].Value = this.aqmj;
                this.aqla.Parameters["@Bill_address"].Value = this.aqmw;
                this.aqla.Parameters["@Credit_day"].Value = "30";
                this.aqla.Parameters["@Ext_sale"].Value = true;
                this.aqla.Parameters["@Comments"].Value = this.aqnm;
                this.aqla.Parameters["Currency"].Value = this.aqlo["Currency"];
                this.aqla.Parameters["@Currency_type"].Value = "Local";
                this.aqla.Parameters["@Time_Stamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.aqlx)
                    {
                        this.aqla.ExecuteNonQuery();
                    }
                }
                catch (Exception exception2)
                {
                    // As in the other branch, the error is only shown and the detail row is still
                    // attempted.
                    this.ShowErrorMessage(exception2.Message);
                }
            }

            // The detail command is enlisted on its own, and it runs for every index, including 0
            // and -1 where no header was written.
            this.aqlb.Transaction = FrmMain.pTransaction;
            this.aqlb.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
            // Header_id is read from the bound row aqlo, not from the header insert above, so the
            // detail links to whatever header id that row already holds.
            this.aqlb.Parameters["Header_id"].Value = this.aqlo["Header_id"];
            this.aqlb.Parameters["@Reference"].Value = this.aqrv.Text;
            // RFQ_amt and Amt both receive the same value, aqmj.
            this.aqlb.Parameters["@RFQ_amt"].Value = this.aqmj;
            this.aqlb.Parameters["@Amt"].Value = this.aqmj;
            this.aqlb.Parameters["@Credit_day"].Value = "30";
            this.aqlb.Parameters["@Comments"].Value = this.aqnm;
            // Item_no takes aqpj.Text, the same control that supplied Credit_term on the header.
            this.aqlb.Parameters["@Item_no"].Value = this.aqpj.Text;
            this.aqlb.Parameters["@Time_Stamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                // With aqlx false, neither the header nor this detail row is sent.
                if (this.aqlx)
                {
                    this.aqlb.ExecuteNonQuery();
                }
            }
            catch (Exception exception3)
            {
                // A failure here is shown like the header errors, and the method returns normally
                // either way, leaving the transaction to the caller.
                this.ShowErrorMessage(exception3.Message);
            }
        }
    }
}
