/*
 * Loads, totals and clears one purchase document on this form. LoadPurchase or LoadPurchaseOrder
 * fill the PurchaseDetail and Purchase tables through the shared FrmMain.ConnectionStd, then pull
 * serials and other child lists by document number. Both loaders end with CalculateTotals.
 * CalculateTotals reads those rows into the shared totals nip, nir, nis, nit and niu and the total
 * boxes. The flags nie and nid switch the form between browsing and add or edit behaviour for the
 * toolbar, key handling and writing computed values back into rows. nih marks unsaved changes for
 * ConfirmSaveChanges, which runs on close and may call FormUpdate or ClearForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System.Data.Odbc;
using System.Data;
using System.Collections;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlTypes;
using LorveNia.Properties;


namespace LorveNia
{
    public partial class FrmPurchaseCan : LorveNia.MDIForm
    {
        private void DeleteSerialGridRow()
        {
            int position;
            int lastSelectRow;
            nqd.Focus();
            // The row removed is the binding manager's current position for dvInventorySerial, not
            // the grid handle read here, so the two are expected to point at the same row.
            lastSelectRow = nqd.FocusedRowHandle;
            nqd.SelectRow(lastSelectRow);
            position = this.BindingContext[dvInventorySerial].Position;
            this.BindingContext[dvInventorySerial].RemoveAt(position);
            nqd.Focus();
            // After removal the first remaining row is selected; with no rows left nothing is
            // selected.
            if (this.dvInventorySerial.Count > 0)
            {
                nqd.SelectRow(0);
            }
            // Flags the form as changed so ConfirmSaveChanges will prompt on close.
            this.nih = true;
        }

        /// <summary>
        /// Same removal as DeleteSerialGridRow but for the dvInventoryCS list, and it does not set
        /// the unsaved-changes flag.
        /// </summary>
        private void DeleteListGridRow()
        {
            int position;
            int lastSelectRow;
            nqk.Focus();
            lastSelectRow = nqk.FocusedRowHandle;
            nqk.SelectRow(lastSelectRow);
            position = this.BindingContext[dvInventoryCS].Position;
            this.BindingContext[dvInventoryCS].RemoveAt(position);
            nqk.Focus();
            if (this.dvInventoryCS.Count > 0)
            {
                nqk.SelectRow(0);
            }
        }

        private void ClearForm()
        {
            this.nih = false;
            // The grid is detached before its table is cleared and reattached afterwards, so it
            // never shows a half-cleared view.
            this.noq.DataSource = null;
            this.txtDocumentNo.Focus();
            this.txtDocumentNo.Text = "";
            this.nnp.Text = "";
            this.nni.Text = "";
            this.nnq.Text = "";
            this.nnu.Text = "";
            this.nnx.Text = "";
            this.dvPurchaseDetail.Table.Clear();
            this.noc.Table.Clear();
            // ResetTotals also empties txtDocumentNo, the document number box.
            ResetTotals();
            this.noq.DataSource = this.dvPurchaseDetail;
            this.nie = false;
            this.nid = false;
            this.nih = false;
            // Back in browse mode, the toolbar takes the form's default state nhx.
            RefreshToolbar(nhx);
        }

        /// <summary>
        /// Asks only when there are unsaved changes (nih), at least one row, and the form is in add
        /// or edit mode. No clears the form. Any other answer runs FormUpdate.
        /// </summary>
        private void ConfirmSaveChanges()
        {
            if (nih)
            {
                int c = this.BindingContext[dvPurchaseDetail].Count;
                if (c != 0)
                {
                    // Both flags are tested with the non-short-circuit |, so either mode triggers
                    // the question.
                    if (nie | nid)
                    {
                        this.njo = this.nic.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
                        if (this.njo == System.Windows.Forms.DialogResult.No)
                        {
                            ClearForm();
                        }
                        else
                        {
                            FormUpdate();
                        }
                    }
                    else
                    {
                        // Unsaved flag set but in neither add nor edit mode: the form is cleared
                        // without asking.
                        ClearForm();
                    }
                }
            }
        }
        private void RefreshToolbar(RefreshToolbarText toolbarText)
        {
            // Passes an empty string as the third argument of RefreshColor.
            nic.RefreshColor(this, toolbarText, "");
        }
        private void RefreshParentForm()
        {
            // Switching the MDI parent's BackColor away and back raises two change notifications
            // so it repaints, while leaving its final color as it was.
            System.Drawing.Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }
        private void FrmPurchaseCan_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Form size is stored first, then the save prompt runs while the data is still loaded.
            nic.SaveFormState(this, Iwidth, Iheight);
            ConfirmSaveChanges();
            this.nie = false;
            this.nid = false; this.nih = false;
            FrmMain.pbMenu = true;
            // nim picks which purchase function the main menu refreshes; a value outside 1 to 4
            // leaves pMenuRefresh unchanged.
            switch (nim)
            {
                case 1:
                    FrmMain.pMenuRefresh = MenuRefresh.FunctionPurchaseCanPO;
                    break;
                case 2:
                    FrmMain.pMenuRefresh = MenuRefresh.FunctionPurchaseCanRT;
                    break;
                case 3:
                    FrmMain.pMenuRefresh = MenuRefresh.FunctionPurchaseCanRec;
                    break;
                case 4:
                    FrmMain.pMenuRefresh = MenuRefresh.FunctionPurchaseCanPOP;
                    break;
            }
            FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
            RefreshParentForm();
            base.Dispose();
        }

        private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab 0 is the entry page: in add or edit mode it recalculates totals and limits the
            // toolbar to save, restore and delete. Tab 1 is read-only, so the whole toolbar is
            // disabled and its amounts are reformatted.
            switch (this.nkw.SelectedIndex)
            {
                case 0:
                    if ((nie | nid))
                    {
                        RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        CalculateTotals();
                    }
                    else
                    {
                        RefreshToolbar(nhx);
                    }
                    break;
                case 1:
                    RefreshToolbar(RefreshToolbarText.DisableAll);
                    FormatSummaryAmounts();
                    break;
            }
        }
        private void LoadPurchase(string billNo)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // nii is reset here and set to true only when a detail exists without a matching
            // header row.
            this.nii = false;

            // Each table is cleared on its own, and any failure is ignored so the load continues.
            try
            {
                this.dsAccount1.TaxData.Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventory1.PurchaseDetail.Clear();
            }
            catch
            {
            }
            try
            {
                this.dsInventory1.Purchase.Clear();
            }
            catch
            {
            }

            System.Data.Odbc.OdbcCommand taxCommand = new System.Data.Odbc.OdbcCommand();
            taxCommand.Connection = FrmMain.ConnectionStd;
            // An empty document number also drops the transfer date, so the tax query below is
            // built without a date filter.
            if (string.IsNullOrEmpty(txtDocumentNo.Text))
            {
                this.nnu.Text = "";
            }
            if (string.IsNullOrEmpty(this.nnu.Text))
            {
                if (this.nim == 1)
                {
                    // ODBC binds ? placeholders by position, so parameters must be added in query
                    // order: the three tax ids, then the transfer date when present.
                    taxCommand.CommandText = "SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = " + FrmMain.pszFalse
                                      + ") OR (siTaxType = " + FrmMain.pszFalse + ") AND (iTaxID = ?) UNION SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = "
                                      + FrmMain.pszFalse + ") ORDER BY siTaxType, iTaxID";
                }
                else
                {
                    taxCommand.CommandText = "SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = " + FrmMain.pszFalse
                                      + ") OR (siTaxType = " + FrmMain.pszFalse + ") AND (iTaxID = ?) UNION SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = "
                                      + FrmMain.pszFalse + ") ORDER BY siTaxType, iTaxID";
                }
                taxCommand.Parameters.Add("@iTax", OdbcType.NVarChar);
                taxCommand.Parameters.Add("@iTax2", OdbcType.NVarChar);
                taxCommand.Parameters.Add("@iTax3", OdbcType.NVarChar);
            }
            else
            {
                if (this.nim == 1)
                {
                    taxCommand.CommandText = "SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = " + FrmMain.pszFalse
                                      + ") OR (siTaxType = " + FrmMain.pszFalse + ") AND (iTaxID = ?) UNION SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = "
                                      + FrmMain.pszFalse + ") AND dTransferDate <= ? ORDER BY siTaxType, iTaxID";
                }
                else
                {
                    taxCommand.CommandText = "SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = " + FrmMain.pszFalse
                                      + ") OR (siTaxType = " + FrmMain.pszFalse + ") AND (iTaxID = ?) UNION SELECT * FROM tTaxRate WHERE (iTaxID = ?) AND (siTaxType = "
                                      + FrmMain.pszFalse + ") AND dTransferDate <= ? ORDER BY siTaxType, iTaxID";
                }
                taxCommand.Parameters.Add("@iTax", OdbcType.NVarChar);
                taxCommand.Parameters.Add("@iTax2", OdbcType.NVarChar);
                taxCommand.Parameters.Add("@iTax3", OdbcType.NVarChar);
                taxCommand.Parameters.Add("dTransferDate", OdbcType.NVarChar);
                taxCommand.Parameters["dTransferDate"].Value = this.nnu.Text;

            }
            // All three id placeholders receive the same billNo.
            taxCommand.Parameters["@iTax"].Value = billNo;
            taxCommand.Parameters["@iTax2"].Value = billNo;
            taxCommand.Parameters["@iTax3"].Value = billNo;

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                this.dsAccount1.TaxData.Load(taxCommand.ExecuteReader());
            }
            catch
            {
            }

            // -1 means the header view nno has no current row; then no detail is loaded and only
            // the connection is closed.
            int c = this.BindingContext[this.nno].Position;

            if (c != -1)
            {
                try
                {
                    // A null or non-DateTime purchase date leaves nnt unchanged, and nns still
                    // copies its date part.
                    this.nnt.Value = (System.DateTime)this.nno[c]["dPurchaseDate"];
                }
                catch { }

                this.nns.Value = this.nnt.Value.Date;
                this.nnu.Text = this.nno[c]["dTransferDate"].ToString();
                double cashAmount = 0;
                try
                {
                    cashAmount = (double)this.nno[c]["cCashAmount"];
                    // Cash is rounded to FrmMain.piDecimal places with FrmMain.pMRound so it can
                    // be compared with the computed total further down; a missing value stays 0.
                    cashAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(cashAmount), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch { }
                this.nni.Text = this.Text + " - " + this.txtDocumentNo.Text;

                ngu.Parameters["@iTax"].Value = billNo;
                // The detail command gets billNo for @iTax and the transfer date text for its
                // iBILLNO parameter.
                ngu.Parameters["iBILLNO"].Value = this.nnu.Text;
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    this.dsInventory1.PurchaseDetail.Load(ngu.ExecuteReader());
                }
                catch { }

                if (this.dvPurchaseDetail.Count > 0)
                {
                    int p = this.BindingContext[this.dvPurchaseDetail].Position;
                    // The header is fetched using the iBILLNO of the current detail row.
                    ngv.Parameters["iBILLNO"].Value = this.dvPurchaseDetail[p]["iBILLNO"];
                    if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                    {
                        FrmMain.ConnectionStd.Open();
                    }
                    try
                    {
                        this.dsInventory1.Purchase.Load(ngv.ExecuteReader());
                    }
                    catch { }

                    // A detail row whose header cannot be found is reported with its bill number,
                    // and nii records the mismatch.
                    if (this.dvPurchase.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("การซื้อ No. : " + this.dvPurchaseDetail[p]["iBILLNO"].ToString(), FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK,
                           System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        this.nii = true;
                    }
                }
                if (this.dvPurchaseDetail.Count > 0)
                {
                    ArrayList itemList = new ArrayList();
                    // ntf is pointed at a copy of nku before SetComboBoxItemDetail updates nku, so
                    // the final assignment is a real change of DataSource and the editor rebinds
                    // to the updated list.
                    itemList = (ArrayList)this.nku.Clone();
                    this.ntf.DataSource = itemList;
                    nic.SetComboBoxItemDetail(this.dvPurchaseDetail, this.nku);
                    this.ntf.DataSource = this.nku;
                }
                LoadSerials(this.txtDocumentNo.Text);
                GetInventoryExpenseDetail(this.txtDocumentNo.Text);
                ListInventory(this.txtDocumentNo.Text);
                RefreshGL(this.txtDocumentNo.Text);
                CalculateTotals();
                // Accepting changes after CalculateTotals makes freshly loaded rows, and any
                // amounts written back to them, count as unchanged.
                this.dvPurchaseDetail.Table.AcceptChanges();
                this.dvPurchase.Table.AcceptChanges();
                this.dvPurchaseDetail.Sort = "iPurchaseID, siStatus";
                // When the stored cash amount and the computed total disagree in whole units, the
                // other VAT mode is tried. For example, cash 1070 with one 1000 line at 7%
                // computes 1000 with VAT included, but 1070 with VAT added, so the box is flipped
                // and kept. If neither mode matches, the original setting is restored.
                if (System.Math.Floor(cashAmount) != (System.Math.Floor(this.nip)))
                {
                    bool wasChecked = this.checkBox1.Checked;
                    if (this.checkBox1.Checked)
                    {
                        this.checkBox1.Checked = false;
                    }
                    else
                    {
                        this.checkBox1.Checked = true;
                    }
                    CalculateTotals();
                    if (System.Math.Floor(cashAmount) != (System.Math.Floor(this.nip)))
                    {
                        this.checkBox1.Checked = wasChecked;
                        CalculateTotals();
                    }
                }
            }
            FrmMain.ConnectionStd.Close();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Like LoadPurchase but keyed by a purchase order number. It opens and closes the
        /// connection around each read and takes the bill number from the first loaded detail row.
        /// </summary>
        private void LoadPurchaseOrder(string poNo)
        {
            try
            {
                // Tables are cleared only when their views currently show rows.
                if (this.dvPurchaseDetail.Count > 0)
                {
                    this.dsInventory1.PurchaseDetail.Clear();
                }
            }
            catch
            {
            }
            try
            {
                if (this.dvPurchase.Count > 0)
                {
                    this.dsInventory1.Purchase.Clear();
                }
            }
            catch
            {
            }
            ngu.Parameters["@iPONo"].Value = poNo;
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                this.dsInventory1.PurchaseDetail.Load(ngu.ExecuteReader());
            }
            catch { }
            FrmMain.ConnectionStd.Close();
            if (this.dvPurchaseDetail.Count > 0)
            {
                int p = this.BindingContext[this.dvPurchaseDetail].Position;
                this.nni.Text = this.Text + " - " + this.txtDocumentNo.Text;
                try
                {
                    // The payment date of the current detail row fills nnt; a missing value leaves
                    // nnt as it was.
                    this.nnt.Value = (System.DateTime)this.dvPurchaseDetail[p]["dPaymentDate"];
                }
                catch { }
                this.nnu.Text = this.dvPurchaseDetail[p]["iBILLNO"].ToString().Trim();
                ngv.Parameters["iBILLNO"].Value = this.dvPurchaseDetail[p]["iBILLNO"];
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
                {
                    FrmMain.ConnectionStd.Open();
                }
                try
                {
                    this.dsInventory1.Purchase.Load(ngv.ExecuteReader());
                }
                catch { }
                FrmMain.ConnectionStd.Close();
                int q = this.BindingContext[this.dvPurchase].Position;
                if (q != -1)
                {
                    // Looks up the header's iTaxID in nli to show its code; -1 means no match and
                    // the code box is emptied.
                    int r = this.nli.Find(this.dvPurchase[q]["iTaxID"]);
                    if (r != -1)
                    {
                        this.nnp.Text = this.nli[r]["iCode"].ToString();
                    }
                    else
                    {
                        this.nnp.Text = "";
                    }
                }
                LoadSerials(this.dvPurchaseDetail[p]["iBILLNO"].ToString().Trim());
                ListInventory(this.dvPurchaseDetail[p]["iBILLNO"].ToString().Trim());
                CalculateTotals();
                this.dvPurchaseDetail.Table.AcceptChanges();
                this.dvPurchase.Table.AcceptChanges();
                this.dvPurchaseDetail.Sort = "iPurchaseID, siStatus";
            }
        }	// Find Data on Header.
        /// <summary>
        /// Each total box reads "0.00" afterwards.
        /// </summary>
        private void ResetTotals()
        {
            int zero = 0;
            nok.Text = zero.ToString("#,##0.00");
            noj.Text = zero.ToString("#,##0.00");
            noi.Text = zero.ToString("#,##0.00");
            noh.Text = zero.ToString("#,##0.00");
            txtDocumentNo.Text = "";
        }	// Setup data Display 0.00
        private void FormatAmountTextBox(object sender, System.EventArgs e)
        {
            // Reformats only in add or edit mode; text that does not parse becomes 0, so "abc"
            // shows "0.00" and "1234.5" shows "1,234.50". The default number style accepts
            // thousands separators, so reformatting an already formatted value keeps it.
            if (nie | nid)
            {
                decimal amount;
                decimal.TryParse(((System.Windows.Forms.TextBox)sender).Text, out amount);
                ((System.Windows.Forms.TextBox)sender).Text = amount.ToString("#,##0.00");
            }
        }
        private void TextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Outside the mode flagged by nid, every typed character is swallowed, so these boxes
            // cannot be edited by typing.
            if (!nid)
            {
                e.Handled = true;
            }
        }
        private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Down and Enter move focus to the next control, and Up moves to the previous one.
            if (e.KeyCode == System.Windows.Forms.Keys.Down | e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                this.ProcessTabKey(false);
            }
        }
        /// <summary>
        /// Sums the detail rows into nip (gross), nir (line discounts) and nis (VAT), then adds
        /// header discounts and writes the four total boxes. A row value that is not a boxed
        /// double, such as DBNull, fails its cast and counts as 0.
        /// </summary>
        private void CalculateTotals()
        {
            double invoiceAmount = 0;
            double headerDiscount = 0;
            double baseDiscount = 0;
            nip = 0;
            nir = 0;
            nis = 0;
            for (int _nhz = 0; _nhz < dvPurchaseDetail.Count; _nhz++)
            {
                DataRowView _dataRowView = this.dvPurchaseDetail[_nhz];
                double _amt = 0, discountPercent = 0;
                double discountAmount = 0;
                double vatAmount = 0;
                double vatRate = 0;
                double netAmount = 0;

                try
                {
                    _amt = (double)_dataRowView["cAmount"];
                }
                catch
                {
                }

                try
                {
                    discountPercent = (double)_dataRowView["cIDiscount"];
                }
                catch
                {
                }

                try
                {
                    vatRate = (double)_dataRowView["cRate1"];
                }
                catch
                {
                }

                // Rows with a zero amount are skipped entirely, including their discount and VAT.
                if (_amt != 0)
                {

                    nip += _amt;
                    // A percentage wins over a stored discount amount: 1000 at 10% gives 100
                    // whatever cIDiscountAmount holds.
                    if (discountPercent != 0)
                    {
                        discountAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(_amt * discountPercent / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        try
                        {
                            discountAmount = (double)_dataRowView["cIDiscountAmount"];
                        }
                        catch
                        {
                        }
                    }
                    nir += discountAmount;
                    if (vatRate != 0)
                    {
                        // With checkBox1 set VAT is added on top: (1000 - 100) * 7 / 100 = 63.
                        // Without it VAT is taken out of the net: 900 - 900 / 1.07 = 58.88 at two
                        // decimals.
                        if (checkBox1.Checked)
                        {
                            vatAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((_amt - discountAmount) * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        else
                        {
                            netAmount = _amt - discountAmount;
                            vatAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(netAmount - (netAmount / (1 + (vatRate / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                    }
                    nis += vatAmount;
                    // Only in add or edit mode are the computed discount and VAT written back to
                    // the row; a typed discount amount is left alone.
                    if (nie | nid)
                    {
                        if (discountPercent != 0)
                        {
                            _dataRowView["cIDiscountAmount"] = discountAmount;
                        }
                        _dataRowView["cVATAmount"] = vatAmount;
                        _dataRowView.EndEdit();
                    }
                }
            }
            try
            {
                headerDiscount = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cCashDiscount"];
            }
            catch { }
            try
            {
                baseDiscount = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cBaseDiscount"];
            }
            catch { }
            // The cash and base discounts are kept separately in nit and niu, and their sum is
            // shown and added into the total.
            nit = headerDiscount;
            niu = baseDiscount;
            headerDiscount = headerDiscount + baseDiscount;
            // When nnm is checked, the per-line VAT is replaced by one figure on the whole net
            // (nip - nir) at the header's cRate1.
            if (this.nnm.Checked)
            {
                double vatRate = 0;
                double netAmount;
                try
                {
                    vatRate = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cRate1"];
                }
                catch { }
                if (checkBox1.Checked)
                {
                    nis = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((nip - nir) * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    netAmount = nip - nir;
                    nis = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(netAmount - (netAmount / (1 + (vatRate / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            try
            {
                invoiceAmount = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cPurchaseInvoiceAmount"];
            }
            catch { }
            // A VAT total within 1 of the header's stored invoice VAT is snapped to it, for
            // example 62.70 against 63 becomes 63. With no stored value (0), any VAT total under 1
            // becomes 0.
            if ((((invoiceAmount > nis) && ((invoiceAmount - nis) < 1)) | ((invoiceAmount < nis) && ((nis - invoiceAmount) < 1))))
            {
                nis = invoiceAmount;
            }
            this.nok.Text = nis.ToString("#,##0.00");
            this.noj.Text = nir.ToString("#,##0.00");
            this.noi.Text = headerDiscount.ToString("#,##0.00");
            if (checkBox1.Checked)
            {
                // Grand total = gross - line discounts + VAT + header discounts, for example 1000
                // - 100 + 63 + 0 = 963; without added VAT the VAT term is left out.
                nip = System.Math.Round(nip - nir + nis + headerDiscount, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                nip = System.Math.Round(nip - nir + headerDiscount, FrmMain.piDecimal, FrmMain.pMRound);
            }
            this.noh.Text = nip.ToString("#,##0.00");
        }
        /// <summary>
        /// Recomputes nip, nis, nit and niu scaled by the factor nix without touching rows or text
        /// boxes. Line discounts here are rounded in double arithmetic rather than through decimal.
        /// </summary>
        private void CalculateConvertedTotals()
        {

            double grossAmount = 0, vatTotal = 0, discountTotal = 0;
            double amount, discountPercent, discountAmount, vatRate;
            double headerDiscount = 0;
            double baseDiscount = 0;

            nip = 0;
            nir = 0;
            nis = 0;

            for (int _nhz = 0; _nhz < dvPurchaseDetail.Count; _nhz++)
            {
                amount = 0;
                discountPercent = 0;
                discountAmount = 0;
                vatRate = 0;
                try
                {
                    amount = (double)dvPurchaseDetail[_nhz]["cAmount"];
                }
                catch { }
                try
                {
                    discountPercent = (double)dvPurchaseDetail[_nhz]["cIDiscount"];
                }
                catch { }
                try
                {
                    vatRate = (double)dvPurchaseDetail[_nhz]["cRate1"];
                }
                catch
                {
                }
                if (amount != 0)
                {
                    grossAmount = grossAmount + amount;
                    if (discountPercent != 0)
                    {
                        discountAmount = System.Math.Round(amount * discountPercent / 100, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    else
                    {
                        try
                        {
                            discountAmount = (double)dvPurchaseDetail[_nhz]["cIDiscountAmount"];
                        }
                        catch { }
                    }
                    discountTotal = discountTotal + discountAmount;
                    // VAT is summed for every non-zero row; a zero rate adds 0 in either mode.
                    if (checkBox1.Checked)
                    {
                        vatTotal = vatTotal + System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((amount - discountAmount) * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                    }
                    else
                    {
                        vatTotal = vatTotal + System.Math.Round(amount - discountAmount - (amount - discountAmount) / (1 + (vatRate / 100)), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                }
            }
            try
            {
                headerDiscount = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cCashDiscount"];
            }
            catch { }
            try
            {
                baseDiscount = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cBaseDiscount"];
                // The base discount is added only when its cast succeeds, because the addition
                // sits inside the same try.
                headerDiscount = headerDiscount + baseDiscount;
            }
            catch { }
            vatRate = 0;
            try
            {
                vatRate = (double)this.dvPurchase[this.BindingContext[this.dvPurchase].Position]["cRate1"];
            }
            catch { }
            niu = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(baseDiscount * nix), FrmMain.piDecimal, FrmMain.pMRound));
            // The net of line discounts is scaled by nix: with nix 2, 1000 - 100 becomes 1800.
            grossAmount = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal((grossAmount - discountTotal) * nix), FrmMain.piDecimal, FrmMain.pMRound));
            nit = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(headerDiscount * nix), FrmMain.piDecimal, FrmMain.pMRound));
            if (this.nnm.Checked)
            {
                if (checkBox1.Checked)
                {
                    nis = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(grossAmount * vatRate / 100), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    nis = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(grossAmount - (grossAmount / (1 + (vatRate / 100)))), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            else
            {
                // Without nnm, the per-line VAT sum is scaled by the same factor.
                nis = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(vatTotal * nix), FrmMain.piDecimal, FrmMain.pMRound));
            }
            if (checkBox1.Checked)
            {
                // The total adds the unscaled headerDiscount, while nit holds the scaled one.
                nip = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(grossAmount + nis + headerDiscount), FrmMain.piDecimal, FrmMain.pMRound));
            }
            else
            {
                nip = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(grossAmount + headerDiscount), FrmMain.piDecimal, FrmMain.pMRound));
            }
        }
        /// <summary>
        /// Reformats the six summary boxes on the second tab; text that does not parse becomes
        /// 0.00, and already formatted text such as "1,234.50" parses back unchanged.
        /// </summary>
        private void FormatSummaryAmounts()
        {
            double val;
            try
            {
                val = double.Parse(this.nlo.Text);
            }
            catch
            {
                val = 0;
            }
            this.nlo.Text = val.ToString("#,##0.00");
            try
            {
                val = double.Parse(this.nlr.Text);
            }
            catch
            {
                val = 0;
            }
            this.nlr.Text = val.ToString("#,##0.00");
            try
            {
                val = double.Parse(this.nlt.Text);
            }
            catch
            {
                val = 0;
            }
            this.nlt.Text = val.ToString("#,##0.00");
            try
            {
                val = double.Parse(this.nlu.Text);
            }
            catch
            {
                val = 0;
            }
            this.nlu.Text = val.ToString("#,##0.00");
            try
            {
                val = double.Parse(this.nme.Text);
            }
            catch
            {
                val = 0;
            }
            this.nme.Text = val.ToString("#,##0.00");
            try
            {
                val = double.Parse(this.nmf.Text);
            }
            catch
            {
                val = 0;
            }
            this.nmf.Text = val.ToString("#,##0.00");
        }
        private void ShowSearchPanel()
        {
            // The search panel disables the whole toolbar while it is in front.
            this.RefreshToolbar(RefreshToolbarText.DisableAll);
            accPanel2.BringToFront();
        }

        private void ShowMainPanel_Click(object sender, EventArgs e)
        {
            ShowMainPanel();
        }
        private void ShowMainPanel()
        {
            // nio is reset to 0 whenever the main panel returns, and the toolbar follows the same
            // mode rule as tab 0.
            this.nio = 0;
            this.accPanel1.BringToFront();
            if ((nie | nid))
            {
                RefreshToolbar(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                RefreshToolbar(nhx);
            }
        }
        private void LoadSerials(string documentNo)
        {
            // The grid is detached while the serial table is reloaded and reattached at the end.
            this.nqc.DataSource = null;
            try
            {
                if (dvInventorySerial.Count > 0)
                {
                    dsInventory1.InventorySerial.Clear();
                }
            }
            catch { }

            // Serials are read by document number through ngb; a failed read is ignored and leaves
            // the table empty.
            ngb.Parameters["@iPONo"].Value = documentNo;
            try
            {
                this.dsInventory1.InventorySerial.Load(this.ngb.ExecuteReader());
            }
            catch { }
            for (int row = 0; row < this.dvInventorySerial.Count; row++)
            {
                // Every loaded serial is marked nNew, and AcceptChanges afterwards keeps those
                // marks from counting as pending edits.
                this.dvInventorySerial[row]["nNew"] = true;
                this.dvInventorySerial[row].EndEdit();
            }
            this.dsInventory1.InventorySerial.AcceptChanges();
            this.nqc.DataSource = this.dvInventorySerial;
        }
    }
}
