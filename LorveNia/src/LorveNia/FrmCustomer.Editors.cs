/*
 * Writes new or edited customer and vendor records in two places: the form's data views and the
 * database, through the prepared commands on FrmMain.ConnectionStd. Each write takes a fresh
 * timestamp into FrmMain.pdTimeStamp, opens the connection only if it is closed, copies values
 * from the detail views into a view row and then into command parameters, and closes the
 * connection. The editor handlers share the flags is_Adding, is_Editing, is_Changed and mouseDown:
 * outside add and edit mode, a keystroke or a committed selection calls EditCellInSelectedGridView
 * and sets is_Changed. The rest handles name lookups in tCustomer_ref, a check for recent
 * transactions, and resizing, maximize tracking and zoom.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using System.Threading;


namespace LorveNia
{
    public partial class FrmCustomer:MDIForm
	{
        /// <summary>
        /// Reads two flags from the current row of dgv_tCustomer. For each flag that is true, it
        /// adds a row keyed by tCustomer_Code_Txt.Text and runs an insert. Customer values come
        /// from row 0 of dgv_tCustomerVendor and vendor values from row 1, so that view must hold
        /// both rows before this runs. When both flags are true, both inserts share one timestamp
        /// and one open connection.
        /// </summary>
        private void Store_tCustomer_tVendor()
        {
            Cursor lo = Cursors.WaitCursor;

            Cursor.Current = lo;
            DateTime ldTimeStamp = FuncProc.GetTimeStamp();

            FrmMain.pdTimeStamp = ldTimeStamp;

            if ((FrmMain.ConnectionStd.State) == ConnectionState.Closed)
                    FrmMain.ConnectionStd.Open();

            // The binding manager's Position is the index of the current row in dgv_tCustomer. The
            // two casts need both flag columns to hold booleans; a DBNull value would make the
            // cast throw.
            Int32 liRowView = this.BindingContext[dgv_tCustomer].Position;
            bool lbCustomerRowAdd = (bool)dgv_tCustomer[liRowView]["tCustomer_RowAdd"];
            bool lbVendorRowAdd = (bool)dgv_tCustomer[liRowView]["tVendor_RowAdd"];

            if (lbCustomerRowAdd == true)
            {
                // Find searches tCustomer_dv on its sort key and returns -1 when no row matches.
                // Only then are a view row and a database insert made, so a code that is already
                // present is passed over without a message.
                if (tCustomer_dv.Find(tCustomer_Code_Txt.Text) == -1)
                {
                    // AddNew appends a row and makes it the binding manager's Current, which is
                    // why the next line can cast Current to the new row. EndEdit then commits the
                    // row to the view.
                    this.BindingContext[tCustomer_dv].AddNew();
                    drv_Local = (DataRowView)this.BindingContext[tCustomer_dv].Current;
                    drv_Local["tCustomer_Name"] = dgv_tCustomerVendor[0]["tCustomer_Name"];
                    drv_Local["tCustomer_Alias"] = dgv_tCustomerVendor[0]["tCustomer_Alias"];
                    drv_Local["tCustomer_TelNumber"] = dgv_tCustomerVendor[0]["tCustomer_TelNumber"];
                    drv_Local["tCustomer_TelNumber2"] = dgv_tCustomerVendor[0]["tCustomer_TelNumber2"];
                    drv_Local["tCustomer_FaxNumber"] = dgv_tCustomerVendor[0]["tCustomer_FaxNumber"];
                    drv_Local["tCustomer_ContactName"] = dgv_tCustomerVendor[0]["tCustomer_ContactName"];
                    drv_Local["tCustomer_PayingByName"] = dgv_tCustomerVendor[0]["tCustomer_PayingByName"];
                    drv_Local["tCustomer_TaxNumber"] = dgv_tCustomerVendor[0]["tCustomer_TaxNumber"];
                    drv_Local["tCustomer_EmailAddress"] = dgv_tCustomerVendor[0]["tCustomer_EmailAddress"];
                    drv_Local["tCustomer_Code"] = tCustomer_Code_Txt.Text;
                    drv_Local.EndEdit();

                    // Each parameter is looked up by its name in the collection. The ODBC provider
                    // binds parameters by their position, so the order in which InsertstCustomer's
                    // parameters were added decides which column gets which value. The address has
                    // no column in the view row, so the insert sends an empty string for it.
                    InsertstCustomer.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                    InsertstCustomer.Parameters["tCustomer_Name"].Value = dgv_tCustomerVendor[0]["tCustomer_Name"];
                    InsertstCustomer.Parameters["tCustomer_Alias"].Value = dgv_tCustomerVendor[0]["tCustomer_Alias"];
                    InsertstCustomer.Parameters["tCustomer_TelNumber"].Value = dgv_tCustomerVendor[0]["tCustomer_TelNumber"];
                    InsertstCustomer.Parameters["tCustomer_TelNumber2"].Value = dgv_tCustomerVendor[0]["tCustomer_TelNumber2"];
                    InsertstCustomer.Parameters["tCustomer_FaxNumber"].Value = dgv_tCustomerVendor[0]["tCustomer_FaxNumber"];
                    InsertstCustomer.Parameters["tCustomer_Address"].Value = String.Empty;
                    InsertstCustomer.Parameters["tCustomer_ContactName"].Value = dgv_tCustomerVendor[0]["tCustomer_ContactName"];
                    InsertstCustomer.Parameters["tCustomer_PayingByName"].Value = dgv_tCustomerVendor[0]["tCustomer_PayingByName"];
                    InsertstCustomer.Parameters["tCustomer_TaxNumber"].Value = dgv_tCustomerVendor[0]["tCustomer_TaxNumber"];
                    InsertstCustomer.Parameters["tCustomer_EmailAddress"].Value = dgv_tCustomerVendor[0]["tCustomer_EmailAddress"];
                    InsertstCustomer.Parameters["tCustomer_Code"].Value = tCustomer_Code_Txt.Text;
                    InsertstCustomer.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                    // A failed insert is shown in a message box and not rethrown. The row already
                    // added to tCustomer_dv stays in the view, and the vendor step below still
                    // runs.
                    try
                    {
                        InsertstCustomer.ExecuteNonQuery();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            if (lbVendorRowAdd == true)
            {
                // The vendor row uses the same code text as its key as the customer row, looked up
                // in tVendor_dv.
                if (tVendor_dv.Find(tCustomer_Code_Txt.Text) == -1)
                {
                    this.BindingContext[tVendor_dv].AddNew();
                    drv_Local = (DataRowView)this.BindingContext[tVendor_dv].Current;
                    drv_Local["tCustomer_Name"] = dgv_tCustomerVendor[1]["tCustomer_Name"];
                    drv_Local["tCustomer_Alias"] = dgv_tCustomerVendor[1]["tCustomer_Alias"];
                    drv_Local["tCustomer_TelNumber"] = dgv_tCustomerVendor[1]["tCustomer_TelNumber"];
                    drv_Local["tCustomer_TelNumber2"] = dgv_tCustomerVendor[1]["tCustomer_TelNumber2"];
                    drv_Local["tCustomer_FaxNumber"] = dgv_tCustomerVendor[1]["tCustomer_FaxNumber"];
                    drv_Local["tCustomer_ContactName"] = dgv_tCustomerVendor[1]["tCustomer_ContactName"];
                    drv_Local["tCustomer_PayingByName"] = dgv_tCustomerVendor[1]["tCustomer_PayingByName"];
                    drv_Local["tCustomer_TaxNumber"] = dgv_tCustomerVendor[1]["tCustomer_TaxNumber"];
                    drv_Local["tCustomer_EmailAddress"] = dgv_tCustomerVendor[1]["tCustomer_EmailAddress"];
                    drv_Local["tCustomer_Code"] = tCustomer_Code_Txt.Text;
                    drv_Local.EndEdit();

                    InserttVendor.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                    InserttVendor.Parameters["tCustomer_Name"].Value = dgv_tCustomerVendor[1]["tCustomer_Name"];
                    InserttVendor.Parameters["tCustomer_Alias"].Value = dgv_tCustomerVendor[1]["tCustomer_Alias"];
                    InserttVendor.Parameters["tCustomer_TelNumber"].Value = dgv_tCustomerVendor[1]["tCustomer_TelNumber"];
                    InserttVendor.Parameters["tCustomer_TelNumber2"].Value = dgv_tCustomerVendor[1]["tCustomer_TelNumber2"];
                    InserttVendor.Parameters["tCustomer_FaxNumber"].Value = dgv_tCustomerVendor[1]["tCustomer_FaxNumber"];
                    // A new vendor is inserted with tVendor_InactiveFlag true and
                    // tVendor_PaymentCondition false. Neither value is copied into the tVendor_dv
                    // row added above.
                    InserttVendor.Parameters["tVendor_InactiveFlag"].Value = true;
                    InserttVendor.Parameters["tCustomer_ContactName"].Value = dgv_tCustomerVendor[1]["tCustomer_ContactName"];
                    InserttVendor.Parameters["tCustomer_PayingByName"].Value = dgv_tCustomerVendor[1]["tCustomer_PayingByName"];
                    InserttVendor.Parameters["tCustomer_TaxNumber"].Value = dgv_tCustomerVendor[1]["tCustomer_TaxNumber"];
                    InserttVendor.Parameters["tVendor_PaymentCondition"].Value = false;
                    InserttVendor.Parameters["tCustomer_EmailAddress"].Value = dgv_tCustomerVendor[1]["tCustomer_EmailAddress"];
                    InserttVendor.Parameters["tCustomer_Code"].Value = tCustomer_Code_Txt.Text;
                    InserttVendor.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                    try
                    {
                        InserttVendor.ExecuteNonQuery();
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            // The connection is closed here even if it was already open on entry.
            // EnableControlByDbAnalysis runs only after it is closed.
            FrmMain.ConnectionStd.Close();

            this.EnableControlByDbAnalysis();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Saves the detail page shown by gv_tCustomer_tVendor. Index 2 saves the customer, and any
        /// other index saves the vendor. For each side it updates the matching view row, the name
        /// and alias shown in the current dgv_tCustomer row, and then the database. Lookups use the
        /// code in the current list row, while the update command's key is tCustomer_Code_Txt.Text.
        /// </summary>
        private void Update_tCustomer_tVendor()
        {
            Cursor lo = Cursors.WaitCursor;

            Cursor.Current = lo;
            DateTime ldTimeStamp = FuncProc.GetTimeStamp();

            FrmMain.pdTimeStamp = ldTimeStamp;

            if ((FrmMain.ConnectionStd.State) == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            Int32 liInd;
            Int32 liRowView = this.BindingContext[dgv_tCustomer].Position;
            
            if (gv_tCustomer_tVendor.SelectedIndex == 2)
            {
                // Focus always moves, either to the tax box or, if that box already has focus, to
                // tCustomer_FocusTxt. Whatever control was being edited loses focus, so its
                // binding pushes its pending value to the data source. EndCurrentEdit then commits
                // the row, so the reads below from dgv_tCustomerDetail see the latest input.
                if (tCustomer_TaxNumberTxt.Focused == false)
                    tCustomer_TaxNumberTxt.Focus();
                else
                    tCustomer_FocusTxt.Focus();

                this.BindingContext[dgv_tCustomerDetail].EndCurrentEdit();

                // When no row in tCustomer_dv has this code, the view copy is skipped. The list
                // row and the database update still run.
                liInd = tCustomer_dv.Find(dgv_tCustomer[liRowView]["tCustomer_Code"]);
                if (liInd != -1)
                {
                    tCustomer_dv[liInd]["tCustomer_Name"] = dgv_tCustomerDetail[0]["tCustomer_Name"];
                    tCustomer_dv[liInd]["tCustomer_Alias"] = dgv_tCustomerDetail[0]["tCustomer_Alias"];
                    tCustomer_dv[liInd]["tCustomer_TelNumber"] = dgv_tCustomerDetail[0]["tCustomer_TelNumber"];
                    tCustomer_dv[liInd]["tCustomer_TelNumber2"] = dgv_tCustomerDetail[0]["tCustomer_TelNumber2"];
                    tCustomer_dv[liInd]["tCustomer_FaxNumber"] = dgv_tCustomerDetail[0]["tCustomer_FaxNumber"];
                    tCustomer_dv[liInd]["tCustomer_Address"] = dgv_tCustomerDetail[0]["tCustomer_Address"];
                    tCustomer_dv[liInd]["tCustomer_ContactName"] = dgv_tCustomerDetail[0]["tCustomer_ContactName"];
                    tCustomer_dv[liInd]["tCustomer_PayingByName"] = dgv_tCustomerDetail[0]["tCustomer_PayingByName"];
                    tCustomer_dv[liInd]["tCustomer_TaxNumber"] = dgv_tCustomerDetail[0]["tCustomer_TaxNumber"];
                    tCustomer_dv[liInd]["tCustomer_EmailAddress"] = dgv_tCustomerDetail[0]["tCustomer_EmailAddress"];
                    tCustomer_dv[liInd].EndEdit();
                }

                // Only the alias and name are mirrored into the list row, so the grid shows the
                // new values without a reload.
                dgv_tCustomer[liRowView]["tCustomer_Alias"] = dgv_tCustomerDetail[0]["tCustomer_Alias"];
                dgv_tCustomer[liRowView]["tCustomer_Name"] = dgv_tCustomerDetail[0]["tCustomer_Name"];
                dgv_tCustomer[liRowView].EndEdit();

                UpdatetCustomer.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                UpdatetCustomer.Parameters["tCustomer_Name"].Value = dgv_tCustomerDetail[0]["tCustomer_Name"];
                UpdatetCustomer.Parameters["tCustomer_Alias"].Value = dgv_tCustomerDetail[0]["tCustomer_Alias"];
                UpdatetCustomer.Parameters["tCustomer_TelNumber"].Value = dgv_tCustomerDetail[0]["tCustomer_TelNumber"];
                UpdatetCustomer.Parameters["tCustomer_TelNumber2"].Value = dgv_tCustomerDetail[0]["tCustomer_TelNumber2"];
                UpdatetCustomer.Parameters["tCustomer_FaxNumber"].Value = dgv_tCustomerDetail[0]["tCustomer_FaxNumber"];
                UpdatetCustomer.Parameters["tCustomer_Address"].Value = dgv_tCustomerDetail[0]["tCustomer_Address"];
                UpdatetCustomer.Parameters["tCustomer_ContactName"].Value = dgv_tCustomerDetail[0]["tCustomer_ContactName"];
                UpdatetCustomer.Parameters["tCustomer_PayingByName"].Value = dgv_tCustomerDetail[0]["tCustomer_PayingByName"];
                UpdatetCustomer.Parameters["tCustomer_TaxNumber"].Value = dgv_tCustomerDetail[0]["tCustomer_TaxNumber"];
                UpdatetCustomer.Parameters["tCustomer_EmailAddress"].Value = dgv_tCustomerDetail[0]["tCustomer_EmailAddress"];
                UpdatetCustomer.Parameters["tCustomer_Code"].Value = tCustomer_Code_Txt.Text;
                UpdatetCustomer.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    UpdatetCustomer.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // This mirrors the customer branch for the vendor detail. It moves focus between
                // tVendor_TelNumberTxt and tVendor_FocusTxt and commits dgv_tVendorDetail before
                // anything is read from it.
                if (tVendor_TelNumberTxt.Focused == false)
                    tVendor_TelNumberTxt.Focus();
                else
                    tVendor_FocusTxt.Focus();

                this.BindingContext[dgv_tVendorDetail].EndCurrentEdit();

                liInd = tVendor_dv.Find(dgv_tCustomer[liRowView]["tCustomer_Code"]);
                if (liInd != -1)
                {
                    // The vendor copy includes the payment condition and inactive flag but no
                    // address. The update command below also carries no address.
                    tVendor_dv[liInd]["tCustomer_Name"] = dgv_tVendorDetail[0]["tCustomer_Name"];
                    tVendor_dv[liInd]["tCustomer_Alias"] = dgv_tVendorDetail[0]["tCustomer_Alias"];
                    tVendor_dv[liInd]["tCustomer_TelNumber"] = dgv_tVendorDetail[0]["tCustomer_TelNumber"];
                    tVendor_dv[liInd]["tCustomer_TelNumber2"] = dgv_tVendorDetail[0]["tCustomer_TelNumber2"];
                    tVendor_dv[liInd]["tCustomer_FaxNumber"] = dgv_tVendorDetail[0]["tCustomer_FaxNumber"];
                    tVendor_dv[liInd]["tCustomer_ContactName"] = dgv_tVendorDetail[0]["tCustomer_ContactName"];
                    tVendor_dv[liInd]["tCustomer_PayingByName"] = dgv_tVendorDetail[0]["tCustomer_PayingByName"];
                    tVendor_dv[liInd]["tCustomer_TaxNumber"] = dgv_tVendorDetail[0]["tCustomer_TaxNumber"];
                    tVendor_dv[liInd]["tVendor_PaymentCondition"] = dgv_tVendorDetail[0]["tVendor_PaymentCondition"];
                    tVendor_dv[liInd]["tVendor_InactiveFlag"] = dgv_tVendorDetail[0]["tVendor_InactiveFlag"];
                    tVendor_dv[liInd]["tCustomer_EmailAddress"] = dgv_tVendorDetail[0]["tCustomer_EmailAddress"];
                    tVendor_dv[liInd].EndEdit();
                }

                // The vendor's name and alias go into the tVendor_ columns of the same list row,
                // next to the customer columns.
                dgv_tCustomer[liRowView]["tVendor_Alias"] = dgv_tVendorDetail[0]["tCustomer_Alias"];
                dgv_tCustomer[liRowView]["tVendor_Name"] = dgv_tVendorDetail[0]["tCustomer_Name"];
                dgv_tCustomer[liRowView].EndEdit();

                UpdatetVendor.Parameters["@Employee_id"].Value = FrmMain.psEmployee_id;
                UpdatetVendor.Parameters["tCustomer_Name"].Value = dgv_tVendorDetail[0]["tCustomer_Name"];
                UpdatetVendor.Parameters["tCustomer_Alias"].Value = dgv_tVendorDetail[0]["tCustomer_Alias"];
                UpdatetVendor.Parameters["tCustomer_TelNumber"].Value = dgv_tVendorDetail[0]["tCustomer_TelNumber"];
                UpdatetVendor.Parameters["tCustomer_TelNumber2"].Value = dgv_tVendorDetail[0]["tCustomer_TelNumber2"];
                UpdatetVendor.Parameters["tCustomer_FaxNumber"].Value = dgv_tVendorDetail[0]["tCustomer_FaxNumber"];
                UpdatetVendor.Parameters["tVendor_InactiveFlag"].Value = dgv_tVendorDetail[0]["tVendor_InactiveFlag"];
                UpdatetVendor.Parameters["tCustomer_ContactName"].Value = dgv_tVendorDetail[0]["tCustomer_ContactName"];
                UpdatetVendor.Parameters["tCustomer_PayingByName"].Value = dgv_tVendorDetail[0]["tCustomer_PayingByName"];
                UpdatetVendor.Parameters["tCustomer_TaxNumber"].Value = dgv_tVendorDetail[0]["tCustomer_TaxNumber"];
                UpdatetVendor.Parameters["tVendor_PaymentCondition"].Value = dgv_tVendorDetail[0]["tVendor_PaymentCondition"];
                UpdatetVendor.Parameters["tCustomer_EmailAddress"].Value = dgv_tVendorDetail[0]["tCustomer_EmailAddress"];
                UpdatetVendor.Parameters["tCustomer_Code"].Value = tCustomer_Code_Txt.Text;
                UpdatetVendor.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;

                try
                {
                    UpdatetVendor.ExecuteNonQuery();
                }
                catch (System.Exception exc)
                {
                    MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            // Unlike the store method, this closes the connection without calling
            // EnableControlByDbAnalysis afterwards.
            FrmMain.ConnectionStd.Close();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Acts only when the combo's text is empty. While adding or editing, it searches
        /// tCustomer_ref by name using the text of tCustomer_CusNameTxt, not the combo's own text,
        /// and fills the alias and name combos with trimmed values. For example, a blank combo, a
        /// text box holding "ABC" and a ref row with alias "A1 " give alias "A1" and name "ABC". No
        /// match leaves both combos as they are.
        /// </summary>
        private void tCustomer_CusNameCombo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tCustomer_CusNameCombo.Text) == false)
                return;

            if (is_Adding == true || is_Editing == true)
            {
                // Find always uses the current Sort column, so Sort is set to the name before each
                // lookup. Another handler may have left tCustomer_ref sorted on something else.
                tCustomer_ref.Sort = "tCustomer_Name";
                System.Int32 lInd = tCustomer_ref.Find(tCustomer_CusNameTxt.Text);
                if (lInd == -1)
                    return;

                tCustomer_CusAliasCombo.Text = tCustomer_ref[lInd]["tCustomer_Alias"].ToString().Trim();
                tCustomer_CusNameCombo.Text = tCustomer_ref[lInd]["tCustomer_Name"].ToString().Trim();
            }
        }

        /// <summary>
        /// Same lookup as the customer-name handler. The name comes from tCustomer_ProsesByTxt and
        /// fills the ProsesBy alias and name combos.
        /// </summary>
        private void tCustomer_ProsesByCombo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tCustomer_ProsesByCombo.Text) == false)
                return;

            if (is_Adding == true || is_Editing == true)
            {
                tCustomer_ref.Sort = "tCustomer_Name";
                System.Int32 lInd = tCustomer_ref.Find(tCustomer_ProsesByTxt.Text);
                if (lInd == -1)
                    return;

                tCustomer_ProsesByAliasCombo.Text = tCustomer_ref[lInd]["tCustomer_Alias"].ToString().Trim();
                tCustomer_ProsesByCombo.Text = tCustomer_ref[lInd]["tCustomer_Name"].ToString().Trim();
            }
        }

        /// <summary>
        /// Same lookup, using tVendor_CusNameTxt to fill the vendor's alias and name combos.
        /// </summary>
        private void tVendor_CusNameCombo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tVendor_CusNameCombo.Text) == false)
                return;

            if (is_Adding == true || is_Editing == true)
            {
                tCustomer_ref.Sort = "tCustomer_Name";
                System.Int32 lInd = tCustomer_ref.Find(tVendor_CusNameTxt.Text);
                if (lInd == -1)
                    return;

                tVendor_CusAliasCombo.Text = tCustomer_ref[lInd]["tCustomer_Alias"].ToString().Trim();
                tVendor_CusNameCombo.Text = tCustomer_ref[lInd]["tCustomer_Name"].ToString().Trim();
            }
        }

        /// <summary>
        /// Same lookup, using tVendor_ProsesByTxt to fill the vendor's ProsesBy combos.
        /// </summary>
        private void tVendor_ProsesByCombo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tVendor_ProsesByCombo.Text) == false)
                return;

            if (is_Adding == true || is_Editing == true)
            {
                tCustomer_ref.Sort = "tCustomer_Name";
                System.Int32 lInd = tCustomer_ref.Find(tVendor_ProsesByTxt.Text);
                if (lInd == -1)
                    return;

                tVendor_ProsesByAliasCombo.Text = tCustomer_ref[lInd]["tCustomer_Alias"].ToString().Trim();
                tVendor_ProsesByCombo.Text = tCustomer_ref[lInd]["tCustomer_Name"].ToString().Trim();
            }
        }

        /// <summary>
        /// Same lookup, using tEmployee_ProsesByTxt. The search is still made against
        /// tCustomer_ref.
        /// </summary>
        private void tEmployee_ProsesByCombo_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tEmployee_ProsesByCombo.Text) == false)
                return;

            if (is_Adding == true || is_Editing == true)
            {
                tCustomer_ref.Sort = "tCustomer_Name";
                System.Int32 lInd = tCustomer_ref.Find(tEmployee_ProsesByTxt.Text);
                if (lInd == -1)
                    return;

                tEmployee_ProsesByAliasCombo.Text = tCustomer_ref[lInd]["tCustomer_Alias"].ToString().Trim();
                tEmployee_ProsesByCombo.Text = tCustomer_ref[lInd]["tCustomer_Name"].ToString().Trim();
            }
        }

        /// <summary>
        /// The cast means this handler works only for TextBox senders. Outside add and edit mode, a
        /// box that has taken focus marks the grid cell as edited and sets is_Changed. In add or
        /// edit mode nothing happens.
        /// </summary>
        private void tCustomer_NameTxt_Enter(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            if (is_Adding == false & is_Editing == false)
            {
                if (txt.Focused == true)
                {
                    EditCellInSelectedGridView();
                    is_Changed = true;
                }
            }
        }

        /// <summary>
        /// Does the same change marking as Enter. In every mode, an empty box is then filled with
        /// "---", so a name is never left blank after leaving the box.
        /// </summary>
        private void tCustomer_NameTxt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            if (is_Adding == false & is_Editing == false)
            {
                if (txt.Focused == true)
                {
                    EditCellInSelectedGridView();
                    is_Changed = true;
                }
            }

            if (string.IsNullOrEmpty(txt.Text) == true)
            {
                txt.Text = "---";
            }
        }

        private void tCustomer_NameTxt_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete in browse mode counts as an edit and returns before the arrow-key checks. In
            // add or edit mode Delete matches none of the branches and does nothing here.
            if (is_Adding == false & is_Editing == false & e.KeyCode == Keys.Delete)
            {
                EditCellInSelectedGridView();
                is_Changed = true;
                return;
            }

            // Down or Return moves to the next control in tab order, and Up moves to the previous
            // one. This lets the keyboard walk down the form's fields.
            if (e.KeyCode == Keys.Down | e.KeyCode == Keys.Return)
            {
                this.ProcessTabKey(true);
                return;
            }

            if (e.KeyCode == Keys.Up)
            {
                this.ProcessTabKey(false);
                return;
            }
        }

        private void tCustomer_NameTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (is_Adding == false & is_Editing == false)
            {
                // Carriage return and escape are not edits. Every other character typed in browse
                // mode marks the cell as edited and sets is_Changed.
                if (e.KeyChar == (Char)13 | e.KeyChar == (Char)27)
                {
                    // No Action
                }
                else
                {
                    EditCellInSelectedGridView();
                    is_Changed = true;
                }
            }
        }

        /// <summary>
        /// Does the same browse-mode change marking as the name box, then filters input. Only
        /// digits, '.' and backspace pass; any other key is marked handled and dropped. For
        /// example, 'a' typed in browse mode still calls EditCellInSelectedGridView and sets
        /// is_Changed before the filter drops it. A '5' sets is_Changed in any mode.
        /// </summary>
        private void tCustomer_TaxNumberTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (is_Adding == false & is_Editing == false)
            {
                if (e.KeyChar == (Char)13 | e.KeyChar == (Char)27)
                {
                    // No Action
                }
                else
                {
                    EditCellInSelectedGridView();
                    is_Changed = true;
                }
            }

            if (Char.IsDigit(e.KeyChar) == true | e.KeyChar == '.' | e.KeyChar == (Char)8)
            {
                is_Changed = true;
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void tCustomer_TaxNumberTxt_TextChanged(object sender, EventArgs e)
        {
            // format_TextBox runs only while editing, and leaves each box's text as typed.
            if (is_Editing == true)
                format_TextBox();
        }

        /// <summary>
        /// Parses six boxes in turn: the customer tax and two phone numbers, then the vendor's two
        /// phone numbers and tax. Each parse has its own try, so a box that double.Parse rejects,
        /// such as empty text or letters, sets lDoub to zero and does not stop the later boxes.
        /// </summary>
        private void format_TextBox()
        {
            double lDoub;

            try
            {
                // The parsed value is not written back, so each box keeps its text as typed,
                // including leading zeros, a decimal point, long numbers and empty text.
                lDoub = double.Parse(tCustomer_TaxNumberTxt.Text);
            }
            catch
            {
                lDoub = 0;
            }

            try
            {
                lDoub = double.Parse(tCustomer_TelNumberTxt.Text);
            }
            catch
            {
                lDoub = 0;
            }

            try
            {
                lDoub = double.Parse(tCustomer_TelNumber2Txt.Text);
            }
            catch
            {
                lDoub = 0;
            }

            try
            {
                lDoub = double.Parse(tVendor_TelNumberTxt.Text);
            }
            catch
            {
                lDoub = 0;
            }

            try
            {
                lDoub = double.Parse(tVendor_TelNumber2Txt.Text);
            }
            catch
            {
                lDoub = 0;
            }

            try
            {
                lDoub = double.Parse(tVendor_TaxNumberTxt.Text);
            }
            catch
            {
                lDoub = 0;
            }
        }

        /// <summary>
        /// Keyboard use also sets mouseDown, so a selection made with the keys counts as a user
        /// change. Return sends F4, which opens a combo box's drop-down list.
        /// </summary>
        private void tCust_Vend_Employee_ProsesBy_CB_KeyDown(object sender, KeyEventArgs e)
        {
            mouseDown = true;

            if (e.KeyCode == Keys.Return)
            {
                System.Windows.Forms.SendKeys.Send("{F4}");
            }
        }

        private void tCust_Vend_Employee_ProsesBy_CB_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
        }

        /// <summary>
        /// A committed selection counts as an edit only in browse mode and only after mouseDown has
        /// been set. The key-down, mouse-down and me_Click handlers set it.
        /// </summary>
        private void tCust_Vend_Employee_ProsesBy_CB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (is_Adding == false & is_Editing == false)
            {
                if (mouseDown == true)
                {
                    EditCellInSelectedGridView();
                    is_Changed = true;
                }
            }
        }

        private void me_Click(object sender, EventArgs e)
        {
            mouseDown = true;
        }

        private void tCustomerGroupCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0 to 4 each bring one page panel to the front. Any other index, such as -1
            // with nothing selected, leaves the panels as they are.
            switch (tCustomerGroupCombo.SelectedIndex)
            {
                case 0:
                    tCustomerAddress.BringToFront();
                    break;
                case 1:
                    tCustomerFinance.BringToFront();
                    break;
                case 2:
                    tCustomerOrganice.BringToFront();
                    break;
                case 3:
                    tCustomerInventory.BringToFront();
                    break;
                case 4:
                    tCustomerOthers.BringToFront();
                    break;
            }
        }

        /// <summary>
        /// Returns false when the customer in tCustomer_Code_Txt has rows dated after a cutoff in
        /// any of three views: sales invoice VAT, collection and sales return. The cutoff is 730
        /// days before the StartDate that GetPeriodSE produces. Otherwise it returns true. One
        /// command and its single date parameter are reused for all three queries.
        /// </summary>
        private System.Boolean CheckDateAnalysis()
        {
            System.Int32 liInd1 = -1;
            System.Int32 liInd2 = -1;
            System.Int32 liInd3 = -1;
			
            OdbcCommand odCmd = new OdbcCommand();
            odCmd.Connection = FrmMain.ConnectionStd;

            GetPeriodSE gsd = new GetPeriodSE();
            gsd.Process(CPublic.GlobalConst.psNull);
			
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) 
                FrmMain.ConnectionStd.Open();

            odCmd.Parameters.Add("@StartDate", OdbcType.DateTime, 0);
            odCmd.Parameters["@StartDate"].Value = gsd.StartDate.AddDays(-730);

            try
            {
                // The code is parsed as Int64 and put into the query as a number, so "00123"
                // becomes 123. A code that is not numeric throws inside the try and leaves its
                // count at -1.
                odCmd.CommandText = "SELECT Count(tTransactionD_id) From vtSalesInvoiceVatD Where tCustomer_Code = " + Int64.Parse(tCustomer_Code_Txt.Text).ToString() + " AND tTransactionVatD_EffStartDate > @StartDate";
                liInd1 = Int32.Parse(odCmd.ExecuteScalar().ToString());
            }
            catch
            {
            }

            try
            {
                odCmd.CommandText = "SELECT Count(tTransactionD_id) From vtCollectInvoicePayD  Where tCustomer_Code = " + Int64.Parse(tCustomer_Code_Txt.Text).ToString() + " AND tCollectD_EffDate > @StartDate";
                liInd2 = Int32.Parse(odCmd.ExecuteScalar().ToString());
            }
            catch
            {
            }

            try
            {
                odCmd.CommandText = "SELECT Count(tTransactionD_id) From vtSalesReturnVatD Where tCustomer_Code = " + Int64.Parse(tCustomer_Code_Txt.Text).ToString() + " AND tTransactionVatD_EffStartDate > @StartDate";
                liInd3 = Int32.Parse(odCmd.ExecuteScalar().ToString());
            }
            catch
            {
            }

            // The connection is closed whether or not it was open before the method ran.
            FrmMain.ConnectionStd.Close();

            // Each count keeps its starting value of -1 only when its query or its parse failed. A
            // successful query sets it to zero or more. The method returns false when any count
            // is above zero, so the customer has transactions; a failed query counts as none.
            if (liInd1 > 0 | liInd2 > 0 | liInd3 > 0)
            {
                return false;
            }

            return true;
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, EventArgs e)
        {
            // While adding or editing, an empty address alias makes the comment box take the
            // customer name, replacing any text it had. The address alias then takes the name too.
            // Each Refresh repaints its box at once.
            if (is_Adding == true || is_Editing == true)
            {
                if (string.IsNullOrEmpty(tCustomerAlias_AdrsTxt.Text) == true)
                {
                    tCustomer_CommentTxt.Text = tCustomer_NameTxt.Text;
                    tCustomer_CommentTxt.Refresh();

                    if (string.IsNullOrEmpty(tCustomerAlias_AdrsTxt.Text) == true)
                    {
                        tCustomerAlias_AdrsTxt.Text = tCustomer_NameTxt.Text;
                        tCustomerAlias_AdrsTxt.Refresh();
                    }
                }
            }
        }

        private void FrmCustomers_SizeChanged(object sender, EventArgs e)
        {
            // Resizing is skipped only when the form is loaded and size handling is off.
            // Change_Zoom_Level clears is_Loaded, so sizes that change during a zoom still pass
            // this guard.
            if (is_Loaded == true && is_SizeEnabled == false)
                return;

            // The grid is hidden while the layout changes. ResizeEnd or ApplyFontSize shows it
            // again.
            gv_tCustomer_tVendor.Visible = false;

            if (FrmMain.pbFontChange == true)
            {
                FuncProc.ControlsSizeGet(this, alControlsSize, fFontSize);
                FuncProc.SetSplitterLocationS(tCustomerTopPanel.Top + tCustomerTopPanel.Height, tCustomerSplitPanel);
            }

            tCustomer_Code_Txt.Height = tCustomer_NameTxt.Height;

            // Select(0, 0) puts the caret at the start with nothing selected. Each box and combo
            // therefore shows the start of its text after the resize instead of a highlighted or
            // scrolled part.
            tCustomer_AliasTxt.Select(0, 0);
            tCustomer_FaxNumberTxt.Select(0, 0);
            tCustomer_ContactNameTxt.Select(0, 0);
            tCustomer_PayingByNameTxt.Select(0, 0);
            tCustomer_EmailAddressTxt.Select(0, 0);
            tVendor_NameTxt.Select(0, 0);
            tVendor_AliasTxt.Select(0, 0);
            tVendor_FaxNumberTxt.Select(0, 0);
            tCustomerGroupCombo.Select(0, 0);
            tVendor_ContactNameTxt.Select(0, 0);
            tVendor_PayingByNameTxt.Select(0, 0);
            tVendor_EmailAddressTxt.Select(0, 0);
            tCustomer_AddressTxt.Select(0, 0);
            tVendor_AddressTxt.Select(0, 0);
            tCustomer_RemarkTxt.Select(0, 0);
            tVendor_RemarkTxt.Select(0, 0);
            tVendor_CommentTxt.Select(0, 0);
            tCustomer_CusAliasCombo.Select(0, 0);
            tCustomer_CusNameCombo.Select(0, 0);
        }

        private void FrmCustomers_ResizeEnd(object sender, EventArgs e)
        {
            gv_tCustomer_tVendor.Visible = true;
        }

        /// <summary>
        /// Runs the size handler directly, then shows the grid that it hid, so this path does not
        /// wait for ResizeEnd.
        /// </summary>
        private void ApplyFontSize(object sender, EventArgs e)
        {
            FrmCustomers_SizeChanged(sender, e);
            gv_tCustomer_tVendor.Visible = true;
        }

        protected override void WndProc(ref Message m)
        {
            const Int32 WM_SYSCOMMAND = 0x0112;
            const Int32 SC_MAXIMIZE = 0xF030;
            const Int32 SC_RESTORE = 0xF120;

            if (m.Msg == WM_SYSCOMMAND)
            {
                // Windows keeps the low four bits of a system command's WParam for its own use, so
                // they are masked off before comparing. For example, 0xF032 from a caption
                // double-click masks to 0xF030 and counts as maximize. Restore sets the flag
                // false, and other commands leave it unchanged. Every message still goes to
                // base.WndProc, so the form's normal behaviour is kept.
                if ((((Int32)m.WParam & 0xFFF0) == SC_MAXIMIZE) || (((Int32)m.WParam & 0xFFF0) == SC_RESTORE))
                {
                    FrmMain.pbIsMaximized = false;

                    if (((Int32)m.WParam & 0xFFF0) == SC_MAXIMIZE)
                        FrmMain.pbIsMaximized = true;
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Does nothing when the form is maximized and loaded. Otherwise it clears is_Loaded,
        /// records whether the window is currently maximized, and runs ResizeState.Zoom_Method on a
        /// new thread. That thread is given a reference to this form through zoom.frmCustomer.
        /// </summary>
        private void Change_Zoom_Level(object sender, EventArgs e)
        {
            ThreadStart a;

            ResizeState zoom = new ResizeState();
            zoom.frmCustomer = this;

            if (FrmMain.pbIsMaximized == true && is_Loaded == true)
                return;

            is_Loaded = false;

            zoom.bWindowState = false;
            
            if (WindowState == FormWindowState.Maximized)
                zoom.bWindowState = true;

            a = new ThreadStart(zoom.Zoom_Method);
            new Thread(a).Start();
        }        
    }
}
