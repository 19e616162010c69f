/*
 * Handles the purchase order form's line checks, its convert-detail panel, its number pickers, its
 * layout and its deposit total. Detail lines in abkp are checked before saving. The convert panel
 * filters abtv to one item's rows, sums them back into that line's quantity and amount, checks
 * them, then writes them inside FrmMain.pTransaction: a lookup through abjf, then an update
 * through abje or an insert through abjd. The state these methods share is the form flags
 * isAdding, isEditing and isChanged, the saveOk flag that RollbackTransaction clears, the acfi
 * resize flag set from a worker thread, and the abkk reader field, which is closed after each use.
 * Number pickers fill a FrmLastNumber dialog and write the chosen number into whichever number box
 * has focus.
 */
using System ;
using System.Linq ;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Windows message and system command codes that WndProc compares against, after masking
        /// the command word with 0xFFF0.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;

        #region Validate items
        /// <summary>
        /// Checks every detail line and reports each problem instead of stopping at the first, so
        /// the result is false if any warning was shown. A line with an item number must exist in
        /// abqg and, for stock kinds "0" and "3", must have a non-zero f_unit_rate. A line with no
        /// item number and a blank n_amount is removed.
        /// </summary>
        private bool ValidateItems()
        {
            bool bReturn = true;
            string szNumber = "";

            // Walks backwards because RemoveAt(i) shifts the later rows down, and those have
            // already been visited. Going forwards would skip the row after each removed one.
            for (int i = abkp.Count - 1; i >= 0; i--)
            {
                try
                {
                    szNumber = abkp[i].Row["c_no"].ToString().Trim();
                }

                catch
                {
                }

                if (!string.IsNullOrEmpty(szNumber))
                {
                    // Find searches abqg on its sort key and returns -1 when no row matches, which
                    // triggers the warning.
                    int nIndex = abqg.Find(szNumber);

                    if (nIndex == -1)
                    {
                        MessageBox.Show(FrmMain.GetWord("สินค้า") + " " + szNumber + "'",
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                        bReturn = false;
                    }

                    // A null or non-double f_unit_rate fails the cast and is treated as 0. Such a
                    // line is then reported the same way as one with a real zero rate.
                    if (abkp[i].Row["c_stock_kind"].ToString().Trim() == "0" ||
                        abkp[i].Row["c_stock_kind"].ToString().Trim() == "3")
                    {
                        double dbRate = 0;

                        try
                        {
                            dbRate = (double)abkp[i].Row["f_unit_rate"];
                        }

                        catch
                        {
                            dbRate = 0.0;
                        }

                        if (dbRate == 0.0)
                        {
                            MessageBox.Show(FrmMain.GetWord("อัตราส่วนหน่วยนับเป็น 0") + " " + szNumber + "'",
                            FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                            bReturn = false;
                        }                        
                    }
                }
                else
                {
                    // A line without an item number is kept when it has an amount. Only a line
                    // with both fields blank is dropped.
                    if (string.IsNullOrEmpty(abkp[i].Row["n_amount"].ToString().Trim()))
                    {
                        this.BindingContext[abkp].RemoveAt(i);
                    }
                }
            }

            return bReturn;
        }

        /// <summary>
        /// Keeps exactly one of absw and absy visible. If absw was shown, it is hidden, absy is
        /// shown and the method returns early. Otherwise absw is shown and absy is hidden after the
        /// switch.
        /// </summary>
        private void ToggleMemoList(object sender, System.EventArgs e)
        {
            switch (absw.Visible)
            {
                case true:
                    absw.Visible = false;
                    absy.Visible = true;
                    return;
                default:
                    absw.Visible = true;
                    break;

            }

            absy.Visible = false;
        }
        #endregion

        #region Tab paint
        private void TabPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            abkx.PaintTab(sender, e);
        }
        #endregion

        #region Address
        /// <summary>
        /// Returns at once while ablh is false. Otherwise abkx.GetAddress writes the address for
        /// nAction into the current abqh row, the edit is committed, and the amounts are
        /// reformatted.
        /// </summary>
        private void LoadAddress(int nAction)
        {
            if (ablh == false)
                return;

            // Outside add and edit mode, RefreshBoundManager runs before the current row is
            // written to.
            if (isEditing == false & isAdding == false)
            {
                RefreshBoundManager();
            }

            // isChanged is false while GetAddress fills the current row and the edit is committed.
            isChanged = false;

            // abkq is a form field, so the row that was filled stays reachable after this method
            // returns.
            abkq = (DataRowView)this.BindingContext[abqh].Current;

            abkx.GetAddress(nAction, abkq);

            // Commits the values GetAddress put into the row view before isChanged is set back and
            // FormatAmounts reads them.
            abkq.EndEdit();

            isChanged = true;

            FormatAmounts();
        }
        #endregion

        #region Rollback
        private void RollbackTransaction(string szMessage)
        {
            // Cleared before rolling back so callers that check saveOk stop issuing statements.
            // Rollback errors are ignored so the message still shows.
            saveOk = false;

            try
            {
                FrmMain.pTransaction.Rollback();
            }
            catch
            {
            }

            MessageBox.Show(szMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        #endregion

        #region After Select Item
        /// <summary>
        /// Shows the wait cursor only while LoadLastPrice queries the selected item's last prices.
        /// The status line is updated after the cursor is restored.
        /// </summary>
        private void ItemSelected(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor current = System.Windows.Forms.Cursors.WaitCursor;

            System.Windows.Forms.Cursor.Current = current;

            LoadLastPrice(acdz.EditValue.ToString());

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            UpdateRecordCountStatus();
        }

        /// <summary>
        /// Opens ConnectionStd only when it is closed and leaves it open afterwards. Clears the
        /// previous results and reloads POLastPrice for itemNumber. A failed clear or load is
        /// ignored, so the grid may show nothing rather than raise an error.
        /// </summary>
        private void LoadLastPrice(string itemNumber)
        {
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // abib carries one parameter named "?" and one named "@zNo", and both get the same
            // item number.
            abib.Parameters["?"].Value = itemNumber;
            abib.Parameters["@zNo"].Value = itemNumber;

            try
            {
                abth.Table.Clear();
            }
            catch
            {
            }

            try
            {
                // DataTable.Load reads the whole reader into POLastPrice. If ExecuteReader throws,
                // nothing is loaded after the clear above.
                abql.POLastPrice.Load(abib.ExecuteReader());
            }
            catch
            {
            }
        }
        #endregion

        #region Refresh for button
        private void RefreshButton_Click(object sender, System.EventArgs e)
        {
            RefreshNewNumber();
        }
        #endregion

        #region Refresh for button
        /// <summary>
        /// Returns when abqh has no rows; otherwise it proposes a new document number and resets
        /// the date. Form numbers 1 and 2 use series "30", per department when
        /// FrmMain.pbDepartmentNo is set, and form 3 uses GetNewNumberDep("4", "0"). Any other form
        /// number leaves abty unchanged but still focuses it and sets absa to FrmMain.pdDate.
        /// </summary>
        private void RefreshNewNumber()
        {
            int nNewCount = abqh.Count;
            int nCurrentCount = 0;

            // nCurrentCount is always 0 here. For example, abqh.Count of 0 returns, and a count of
            // 3 continues.
            if (nNewCount <= nCurrentCount)
                return;

            if (isAdding == false & isEditing == false)
            {
                RefreshBoundManager();
            }

            isChanged = true;

            if (piFormNo == 1 | piFormNo == 2)
            {
                if (FrmMain.pbDepartmentNo)
                {
                    abty.Text = abkx.GetNewNumberDep(FrmMain.pszDepartmentNo, "30");
                }

                else
                {
                    abty.Text = abkx.GetNewNumber("30");
                }
            }

            else
            {
                if (piFormNo == 3)
                {
                    abty.Text = abkx.GetNewNumberDep("4", "0");
                }
            }

            abty.Focus();

            absa.Value = FrmMain.pdDate;
        }
        #endregion

        #region Calculate Date
        /// <summary>
        /// After the document date changes, recalculates the dates that follow from it. If the grid
        /// was touched outside edit mode, RefreshBoundManager runs and isChanged is set first. The
        /// second isEditing check reads the flag again after that call. abtl always receives absa's
        /// date with its time part removed.
        /// </summary>
        private void CalculateDate(object sender, System.EventArgs e)
        {
            if (isEditing == false & gridTouched == true)
            {
                RefreshBoundManager();
                isChanged = true;
            }

            if (isEditing == false)
                return;

            if (piFormNo == 1)
            {
                int nVendorCredit = 0 ;
                // For form 1 only, the due date is the document date plus the current abqh row's
                // n_credit_day. With no current row or an unparsable value, 0 days are added.
                int position = this.BindingContext[abqh].Position;

                if (position != -1)
                {
                    try
                    {
                        nVendorCredit = int.Parse(abqh[position]["n_credit_day"].ToString());
                    }

                    catch
                    {
                    }
                }

                // Example: absa on the 1st with n_credit_day "30" gives abtd 30 days later; a
                // blank credit value gives abtd equal to absa.
                abtd.Value = absa.Value.AddDays(nVendorCredit);
            }

            abtl.Value = absa.Value.Date;
        }

        #endregion

        #region Convert detail
        /// <summary>
        /// Opens the convert panel for the focused detail line, remembering its item number in
        /// abne. Column defaults are set so any new abtv row, including one added from the grid,
        /// inherits the item number, the name, the order number in c_branch, an empty unit type and
        /// a zero quantity.
        /// </summary>
        private void ShowConvertDetail()
        {
            abme = 3;

            RefreshToolbar(LorveNiaEnum.RefreshToolbarText.EditButton);

            abtt.BringToFront();

            abne = abkp[this.BindingContext[abkp].Position]["c_no"].ToString().Trim();

            abtv.Table.Columns["c_unit_type"].DefaultValue = "";
            abtv.Table.Columns["f_unit_qty"].DefaultValue = 0;
            abtv.Table.Columns["c_no"].DefaultValue = abne;
            abtv.Table.Columns["c_name"].DefaultValue = abkp[this.BindingContext[abkp].Position]["c_name"].ToString().Trim();
            abtv.Table.Columns["c_branch"].DefaultValue = txtOrderNo.Text;

            // Quotes in the item number are doubled for the filter expression, so O'Neil becomes
            // c_no='O''Neil'.
            abtv.RowFilter = "c_no='" + abne.Replace("'", "''") + "'";

            // When the item has no convert rows yet, one default row is added and committed, so
            // the grid opens with a row to edit.
            if (abtv.Count == 0)
            {
                this.BindingContext[abtv].AddNew();

                this.BindingContext[abtv].EndCurrentEdit();
            }
        }
        #endregion

        #region Summation quantity
        /// <summary>
        /// Closes the grid editor and posts the current row, so a value still being typed reaches
        /// abtv before validation and summing. If validation fails, the panel stays open. Otherwise
        /// the quantities of the rows shown for this item are added up.
        /// </summary>
        private void SumConvertQuantity(object sender, System.EventArgs e)
        {
            abzg.CloseEditor();

            bool bValid = abzg.UpdateCurrentRow();

            bValid = ValidateConvertDetail();

            if (!bValid)
                return;

            double dbQty = 0;
            double dbTotalQty = 0;
            int i;
            for (i = 0; i < abtv.Count; i++)
            {
                try
                {
                    // A null or non-double quantity is counted as 0 rather than stopping the sum.
                    dbQty = (double)abtv[i]["f_unit_qty"];
                }

                catch
                {
                    dbQty = 0.0;
                }

                dbTotalQty += dbQty;
            }

            // A total of 0 leaves the parent line unchanged, but the lines panel is still shown.
            if (dbTotalQty != 0)
            {
                int nPosition = this.BindingContext[abkp].Position;

                double dbUnitCost = 0;

                try
                {
                    // If f_unit_cost is missing, the cost stays 0, so the amount written below is
                    // 0.
                    dbUnitCost = (double)abkp[nPosition]["f_unit_cost"];
                }

                catch
                {
                }


                abkp[nPosition]["f_unit_qty"] = dbTotalQty;

                // Example: convert quantities 2 and 3 with a unit cost of 10.5 give f_unit_qty 5
                // and n_amount 52.5, rounded to FrmMain.piDecimal places using FrmMain.pMRound.
                abkp[nPosition]["n_amount"] = Math.Round(dbTotalQty * dbUnitCost, FrmMain.piDecimal, FrmMain.pMRound);

                abkp[nPosition].EndEdit();

                CalculateTotals();
            }

            ShowLinesPanel();
        }

        /// <summary>
        /// First removes every shown row whose quantity is 0 or cannot be cast. It then sorts the
        /// rows by c_no and n_line_number and compares each one with the previous row. When
        /// c_unit_type and n_line_number both match the previous row, an error is shown and the
        /// result becomes false. The sort is cleared afterwards.
        /// </summary>
        private bool ValidateConvertDetail()
        {
            bool bReturn = true;

            string szNumber = "";
            string szNumber2 = "";

            double dbQty;

            for (int i = 0; i < abtv.Count; i++)
            {
                try
                {
                    dbQty = (double)abtv[i]["f_unit_qty"];
                }

                catch
                {
                    dbQty = 0.0;
                }

                if (dbQty == 0.0)
                {
                    this.BindingContext[abtv].RemoveAt(i);
                    // Setting i to -1 makes the loop's i++ restart at 0, since RemoveAt shifts the
                    // remaining rows. Example: with quantities 0, 0 and 4, both zero rows are
                    // removed, each removal restarting the scan from the top.
                    i = -1;
                }
            }

            if (abtv.Count != 0)
            {
                abtv.Sort = "c_no, n_line_number";

                for (int i = 0; i < abtv.Count; i++)
                {
                    // The previous values are updated only on a mismatch. Three identical rows
                    // therefore give two messages, because rows 2 and 3 are both compared with row
                    // 1.
                    if (szNumber == abtv[i]["c_unit_type"].ToString().Trim() & szNumber2 == abtv[i]["n_line_number"].ToString().Trim())
                    {
                        System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("บรรทัดที่") + " " + szNumber + " " + szNumber2, FrmMain.psTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                        bReturn = false;
                    }

                    else
                    {
                        szNumber = abtv[i]["c_unit_type"].ToString().Trim();
                        szNumber2 = abtv[i]["n_line_number"].ToString().Trim();
                    }
                }

                abtv.Sort = "";
            }

            return bReturn;
        }

        /// <summary>
        /// For each detail line of stock kind "2" with a positive quantity, requires its convert
        /// rows to add up to exactly that quantity. Example: a parent of 5 with convert rows 2 and
        /// 2 gives a warning naming the item. Every failing line is reported.
        /// </summary>
        private bool ValidateConvertQuantity()
        {
            bool bReturn = true;

            for (int i = 0; i < abkp.Count; i++)
            {
                if (abkp[i]["c_stock_kind"].ToString() == "2")
                {
                    double dbParentQty;

                    try
                    {
                        dbParentQty = (double)abkp[i]["f_unit_qty"];
                    }

                    catch
                    {
                        dbParentQty = 0.0;
                    }

                    double dbConvertQty = 0;

                    if (dbParentQty > 0)
                    {
                        string szParentNumber = abkp[i]["c_no"].ToString();

                        // Reuses abtv's RowFilter to limit the inner sum to this parent's rows.
                        // The filter is left set when the loop ends.
                        abtv.RowFilter = "c_no='" + szParentNumber.Replace("'", "''") + "'";

                        for (int j = 0; j < abtv.Count; j++)
                        {
                            double dbQty;

                            try
                            {
                                dbQty = (double)abtv[j]["f_unit_qty"];
                            }

                            catch
                            {
                                dbQty = 0.0;
                            }

                            dbConvertQty += dbQty;
                        }

                        if (dbParentQty != dbConvertQty)
                        {
                            bReturn = false;

                            System.Windows.Forms.MessageBox.Show(FrmMain.GetWord("กรุณาใส่จำนวนรูปแบบให้ถูกต้อง") + " " +
                                szParentNumber + " !!!", FrmMain.psTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }

            // DataView.Find only works on the view's Sort columns, so POConvertDetail is sorted on
            // c_no for the lookups and unsorted afterwards.
            abql.Tables["POConvertDetail"].DefaultView.Sort = "c_no";

            for (int i = 0; i < abtv.Count; i++)
            {
                int nFindIndex = abql.Tables["POConvertDetail"].DefaultView.Find(abtv[i]["c_no"]);

                if (nFindIndex == -1)
                {
                    // Rows whose item number is not in POConvertDetail are deleted. Resetting i to
                    // -1 restarts the scan because Delete shifts the later rows.
                    abtv.Delete(i);
                    i = -1;
                }
            }

            abql.Tables["POConvertDetail"].DefaultView.Sort = "";

            return bReturn;
        }
        #endregion

        #region Save
        /// <summary>
        /// Writes every convert row, not just one item's, because the filter is cleared first. For
        /// each row, abjf looks for a stored record by item, unit type, line number and name. If
        /// one is found, abje updates it using the old quantity, the new quantity and the stored
        /// n_seq; otherwise abjd inserts the row. abjf and abje are enlisted in
        /// FrmMain.pTransaction only when there are rows to save.
        /// </summary>
        private void SaveConvertDetail()
        {
            abtv.RowFilter = "";

            if (abtv.Count > 0)
            {
                abjf.Transaction = FrmMain.pTransaction;
                abje.Transaction = FrmMain.pTransaction;
            }

            double dbOldQty = 0;
            double dbQty;
            int nLine = 0;
            bool bInsertTransaction = false;

            for (int i = 0; i < abtv.Count; i++)
            {
                try
                {
                    dbQty = (double)abtv[i]["f_unit_qty"];
                }

                catch
                {
                    // A row whose quantity cannot be cast is neither updated nor inserted.
                    continue;
                }

                bool bNew = true;

                abjf.Parameters["c_no"].Value = abtv[i]["c_no"];
                abjf.Parameters["c_unit_type"].Value = abtv[i]["c_unit_type"];
                abjf.Parameters["n_line_number"].Value = abtv[i]["n_line_number"];
                abjf.Parameters["c_name"].Value = abtv[i]["c_name"];

                abkk = abjf.ExecuteReader();

                if (abkk.HasRows && abkk.Read())
                {
                    try
                    {
                        // A failed n_qty parse gives an old quantity of 0. A failed n_seq parse
                        // shows the exception text and leaves nLine with its earlier value.
                        dbOldQty = double.Parse(abkk["n_qty"].ToString());
                    }

                    catch
                    {
                        dbOldQty = 0.0;
                    }

                    try
                    {
                        nLine = int.Parse(abkk["n_seq"].ToString());
                    }

                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }

                    bNew = false;
                }

                // The lookup reader is closed before the update or insert command runs.
                abkk.Close();

                if (!bNew)
                {
                    abje.Parameters["n_old_qty"].Value = dbOldQty;
                    abje.Parameters["n_new_qty"].Value = dbQty;
                    abje.Parameters["n_seq"].Value = nLine;

                    try
                    {
                        if (saveOk)
                        {
                            abje.ExecuteNonQuery();
                        }
                    }

                    catch (Exception ex)
                    {
                        RollbackTransaction(ex.Message);
                    }

                    continue;
                }

                // abjd is given the transaction on the first insert only; bInsertTransaction
                // records that this has been done.
                if (!bInsertTransaction)
                {
                    abjd.Transaction = FrmMain.pTransaction;
                }

                bInsertTransaction = true;

                abjd.Parameters["n_qty"].Value = dbQty;
                abjd.Parameters["c_no"].Value = abtv[i]["c_no"];
                abjd.Parameters["c_unit_type"].Value = abtv[i]["c_unit_type"];
                abjd.Parameters["n_line_number"].Value = abtv[i]["n_line_number"];
                abjd.Parameters["c_name"].Value = abtv[i]["c_name"];

                try
                {
                    if (saveOk)
                    {
                        abjd.ExecuteNonQuery();
                    }
                }

                catch (Exception ex)
                {
                    RollbackTransaction(ex.Message);
                }
            }
        }

        /// <summary>
        /// Requires a vendor reference (c_ref) on every detail line of stock kind "0" or "3" and
        /// shows one warning per line that lacks it. The value is not trimmed, so a c_ref of only
        /// spaces counts as present.
        /// </summary>
        private bool ValidateVendorReference()
        {
            bool bReturn = true;

            for (int i = 0; i < abkp.Count; i++)
            {
                bool bStockRef = abkp[i]["c_stock_kind"].ToString() == "0";

                bool bStockRef2 = abkp[i]["c_stock_kind"].ToString() == "3";

                // The negated pair is true exactly when the stock kind is "0" or "3".
                if (!(bStockRef == false & bStockRef2 == false))
                {
                    if (string.IsNullOrEmpty(abkp[i]["c_ref"].ToString()))
                    {
                        bReturn = false;

                        MessageBox.Show(FrmMain.GetWord("ไม่พบรหัสผู้ขาย") + " " +
                            abkp[i]["c_no"].ToString() +
                            " !!!", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }

            return bReturn;
        }
        #endregion

        #region Last number
        private void LastNumber_Click(object sender, System.EventArgs e)
        {
            ShowLastNumber();
        }

        /// <summary>
        /// Reads the first column of each abjg or abjh result row into a trimmed list, then closes
        /// both the reader and ConnectionStd. Rows whose value cannot be read are skipped. The
        /// chosen number goes through abkx.AddNumber before it is written back.
        /// </summary>
        private void ShowLastNumber()
        {
            System.Collections.ArrayList numbers = new System.Collections.ArrayList();

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            // The focused field decides which list is read. It is txtOrderNo when txtOrderNo has focus, and
            // abty otherwise.
            if (txtOrderNo.Focused)
            {
                abkk = abjg.ExecuteReader();
            }

            else
            {
                abkk = abjh.ExecuteReader();
            }

            while (abkk.Read())
            {
                try
                {
                    numbers.Add(abkk[0].ToString().Trim());
                }

                catch
                {
                }
            }

            abkk.Close();

            // Unlike LoadLastPrice, this method closes the shared connection after reading.
            FrmMain.ConnectionStd.Close();

            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = acab.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = numbers;
                frmLastNumber.ShowDialog(this);

                if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    if (txtOrderNo.Focused)
                    {
                        // txtOrderNo is replaced only when isAdding is set.
                        if (isAdding)
                        {
                            txtOrderNo.ResetText();
                            txtOrderNo.Text = abkx.AddNumber(frmLastNumber.szNumber);
                        }
                    }

                    else
                    {
                        // After a number is written into abty, the form leaves browse mode through
                        // RefreshBoundManager only when it is neither adding nor editing.
                        abty.Text = abkx.AddNumber(frmLastNumber.szNumber);
                        abty.Refresh();
                        abty.Focus();

                        if (!isAdding && !isEditing)
                        {
                            RefreshBoundManager();
                        }
                    }
                }
            }
        }
        #endregion

        #region Missing number
        private void MissingNumber_Click(object sender, System.EventArgs e)
        {
            ShowMissingNumber();
        }

        /// <summary>
        /// Works like ShowLastNumber, but abkx fills the list directly and the chosen number is
        /// written unchanged, without AddNumber. In the abty branch, RefreshBoundManager runs
        /// whenever the form is not editing, whether or not it is adding.
        /// </summary>
        private void ShowMissingNumber()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            System.Collections.ArrayList numbers = new System.Collections.ArrayList();

            if (txtOrderNo.Focused)
            {
                // With txtOrderNo focused, gaps are looked up in the "PO" series. Otherwise they come
                // from GetMissingNumberPOR.
                abkx.GetMissingNumberPO(numbers, "PO");
            }

            else
            {
                abkx.GetMissingNumberPOR(numbers);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            using (FrmLastNumber frmLastNumber = new FrmLastNumber())
            {
                frmLastNumber.Text = accm.Text;
                frmLastNumber.ListBoxLastNumber.DataSource = numbers;
                frmLastNumber.ShowDialog(this);

                if (!string.IsNullOrEmpty(frmLastNumber.szNumber))
                {
                    if (txtOrderNo.Focused)
                    {
                        if (isAdding)
                        {
                            txtOrderNo.ResetText();
                            txtOrderNo.Text = frmLastNumber.szNumber;
                        }
                    }

                    else
                    {
                        abty.Text = frmLastNumber.szNumber;
                        abty.Refresh();
                        abty.Focus();

                        if (!isEditing)
                        {
                            RefreshBoundManager();
                        }
                    }
                }
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// Lays out the form again. It returns early only when acfi is set and ablb is not. abpv
        /// stays hidden while the splitters move and is shown again by ShowTabs, FormShown or
        /// ShowTabControl.
        /// </summary>
        private void FormResize(object sender, System.EventArgs e)
        {
            if (acfi)
            {
                if (!ablb)
                    return;
            }

            abpv.Visible = false;

            if (FrmMain.pbFontChange)
            {
                abkx.ControlsSizeGet(this, ablz, splitContainer6);
            }

            // Each splitter is placed at the bottom edge of the control above it. For example,
            // abue at Top 10 with Height 25 puts abud's splitter at 35.
            abkx.SetSplitterLocationS(abue.Top + abue.Height, abud);
            abkx.SetSplitterLocationS(abtq.Top + abtq.Height, splitContainerControl2);
            abkx.SetSplitterLocationS(abxp.Top + abxp.Height, splitContainerControl3);

            txtOrderNo.Height = abqe.Height;

            // Select(0, 0) puts each box's caret at the start with an empty selection, so no text
            // is left highlighted after the resize.
            absv.Select(0, 0);
            abqw.Select(0, 0);
            abqx.Select(0, 0);
            abrh.Select(0, 0);
            abri.Select(0, 0);
            absd.Select(0, 0);
            absp.Select(0, 0);
            abss.Select(0, 0);
            acad.Select(0, 0);
            abtc.Select(0, 0);
            abuf.Select(0, 0);
            abuh.Select(0, 0);
            abxq.Select(0, 0);
            abxn.Select(0, 0);
        }

        private void ShowTabs(object sender, System.EventArgs e)
        {
            abpv.Visible = true;
        }

        /// <summary>
        /// Runs the resize layout once and shows the tabs. It then sets gridDetail's DataSource to
        /// null before abkp, so the grid rebinds even if it was already bound to abkp.
        /// </summary>
        private void FormShown(object sender, System.EventArgs e)
        {
            FormResize(sender, e);

            abpv.Visible = true;

            gridDetail.DataSource = null;
            gridDetail.DataSource = abkp;

            // RollbackTransaction clears saveOk, so after the first failure every later update or
            // insert in this loop is skipped rather than run outside the rolled-back transaction.
            txtOrderNo.Select();
        }

        /// <summary>
        /// Tracks maximize and restore commands in FrmMain.pbIsMaximized and always passes the
        /// message on to the base handler. Windows uses the low four bits of WParam for SC_ values,
        /// so they are masked off before comparing. Other system commands leave the flag as it was.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_SYSCOMMAND)
            {
                int nCommand = m.WParam.ToInt32() & 0xFFF0;

                if (nCommand == SC_RESTORE | nCommand == SC_MAXIMIZE)
                {
                    FrmMain.pbIsMaximized = false;

                    if (nCommand == SC_MAXIMIZE)
                    {
                        FrmMain.pbIsMaximized = true;
                    }
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Returns when both FrmMain.pbIsMaximized and acfi are set; otherwise it clears acfi and
        /// starts a worker thread. The maximized state is read here on the UI thread and passed
        /// into the delegate, so the worker does not read WindowState.
        /// </summary>
        private void FormSizeChanged(object sender, System.EventArgs e)
        {
            if (FrmMain.pbIsMaximized)
            {
                if (acfi)
                    return;
            }

            acfi = false;

            bool bMaximized = false;

            if (WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                bMaximized = true;
            }

            new System.Threading.Thread(new System.Threading.ThreadStart(delegate { ShowTabsDelayed(bMaximized); })).Start();
        }

        private void ShowTabsDelayed(bool bMaximized)
        {
            // The 200 ms wait lets the size change finish before acfi is set and the tabs are
            // shown.
            System.Threading.Thread.Sleep(200);

            acfi = bMaximized;

            try
            {
                // Control.Invoke runs ShowTabControl on the UI thread, which owns abpv. An
                // exception, such as when the form is already gone, is swallowed.
                abpv.Invoke(new System.Windows.Forms.MethodInvoker(ShowTabControl));
            }

            catch
            {
            }
        }

        private void ShowTabControl()
        {
            abpv.Visible = true;
        }
        #endregion

        #region Deposit
        /// <summary>
        /// Fills the bank detail list for the current document, shows the abku popup at abtx, and
        /// moves focus to abkt.yng.
        /// </summary>
        private void DepositButton_Click(object sender, System.EventArgs e)
        {
            LoadBankDetail();

            abku.Show(abtx);

            abkt.yng.Focus();
        }

        /// <summary>
        /// Returns when abqh has no current row. Otherwise it reloads BankDetail using the query
        /// that FrmMain.pszUseOtherDeposit selects: "1" runs abjy with no parameters, "2" runs abjz
        /// for the row's c_group_no, and any other value runs abjx for the row's c_vendor_no. Load
        /// errors are ignored, and the connection is closed at the end.
        /// </summary>
        private void LoadBankDetail()
        {
            int nPosition = this.BindingContext[abqh].Position;

            if (nPosition == -1)
                return;

            // The table is cleared only when its default view shows rows, so a new load does not
            // add to earlier results.
            if (abqf.BankDetail.DefaultView.Count > 0)
            {
                abqf.BankDetail.Clear();
            }

            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            if (FrmMain.pszUseOtherDeposit == "1")
            {
                try
                {
                    abqf.BankDetail.Load(abjy.ExecuteReader());
                }

                catch
                {
                }
            }

            else if (FrmMain.pszUseOtherDeposit == "2")
            {
                abjz.Parameters["@Group"].Value = abqh[nPosition]["c_group_no"];

                try
                {
                    abqf.BankDetail.Load(abjz.ExecuteReader());
                }

                catch
                {
                }
            }

            else
            {
                abjx.Parameters["c_vendor_no"].Value = abqh[nPosition]["c_vendor_no"];

                try
                {
                    abqf.BankDetail.Load(abjx.ExecuteReader());
                }

                catch
                {
                }
            }

            FrmMain.ConnectionStd.Close();
        }

        /// <summary>
        /// Adds up f_amount over the rows whose b_select is true and writes the total to the
        /// current abqh row's n_deposit and to abtx. Values that cannot be cast are skipped.
        /// Example: selected amounts 1000 and 234.5 show as "1,234.50". The row filter is cleared
        /// afterwards. ablf is false during the two writes, and CalculateTotals runs last so the
        /// totals include the new deposit.
        /// </summary>
        private void SumBankDetail()
        {
            int nPosition = this.BindingContext[abqh].Position;

            if (nPosition == -1)
                return;

            if (abqf.BankDetail.DefaultView.Count <= 0)
                return;

            double dbTotal = 0;

            abqf.BankDetail.DefaultView.RowFilter = "b_select = true";

            for (int i = 0; i < abqf.BankDetail.DefaultView.Count; i++)
            {
                try
                {
                    dbTotal += (double)abqf.BankDetail.DefaultView[i]["f_amount"];
                }

                catch
                {
                }
            }

            abqf.BankDetail.DefaultView.RowFilter = "";

            ablf = false;

            abqh[nPosition]["n_deposit"] = dbTotal;
            abqh[nPosition].EndEdit();

            abtx.Text = dbTotal.ToString("#,##0.00");

            ablf = true;

            // Outside add and edit mode, RefreshBoundManager runs and isChanged is set, since
            // n_deposit was just changed.
            if (!isAdding && !isEditing)
            {
                RefreshBoundManager();
                isChanged = true;
            }

            CalculateTotals();
        }
        #endregion
    }
}
