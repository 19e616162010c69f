/*
 * Saves a purchase adjustment voucher and manages the form's editing lifecycle. SaveData fills in
 * defaults on the current master row, commits pending bindings and checks the voucher number and
 * anjp. It then opens one ReadCommitted transaction, held in FrmMain.pTransaction, which each
 * write step attaches to its commands. The steps run in a fixed order: detail rows, product cost
 * changes for each dvPurchaseEx row with a nonzero amount, dvPurchaseEx rows through anic, anir
 * rows, journal posting and, optionally, account balances. The field saveSucceeded is the shared
 * state that gates every step and the commit. The remaining members handle row deletion, resetting
 * for a new record, the save prompt on close, grid layout persistence, column popup menus and tab
 * switching.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmPurchaseAdj : MDIForm
    {
        #region [SaveData]

        /// <summary>
        /// saveSucceeded is the success flag for the whole save. Each step runs only while it stays true.
        /// Commit happens only if it survives; otherwise the current master row's changes are
        /// rejected.
        /// </summary>
        private void SaveData()
        {
            // Set to true at the start of every save. UpdateProductCost clears it when no stock
            // row matches a product, which stops every later gated step.
            saveSucceeded = true;

            // The filter is cleared and the sort set so that dvVend.Find in UpdateProductCost can
            // search the whole view, because DataView.Find only works against the current Sort
            // key.
            dvVend.RowFilter = "";
            dvVend.Sort = bv.axad(4542);

            int intMasterPos = this.BindingContext[dvPurchase].Position;
            // DBNull.ToString() gives an empty string, so a null p_id is treated as missing and
            // filled with either the department number or the location, depending on
            // FrmMain.pbDepartmentNo.
            if (string.IsNullOrEmpty(dvPurchase[intMasterPos]["p_id"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                {
                    dvPurchase[intMasterPos]["p_id"] = FrmMain.pszDepartmentNo;
                }
                else
                {
                    dvPurchase[intMasterPos]["p_id"] = FrmMain.pszLocation;
                }
                dvPurchase[intMasterPos].EndEdit();
            }

            // Pushes pending control edits into the bound rows, so the checks and parameter values
            // below see what the user typed.
            BindingContext[dvPurchase].EndCurrentEdit();
            BindingContext[dvPurchaseEx].EndCurrentEdit();

            // ankk holds the vendor text that SaveCommand and InsertLNWDetail pass as parameters.
            ankk = ComboBoxVendID.Text;

            // This check runs before any connection or transaction is opened, so returning here
            // writes nothing.
            if (string.IsNullOrEmpty(TextAdjNbr.Text))
            {
                pobjGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.No_Reference_Voucher_no);
                return;
            }

            // Returns silently with no message, still before the transaction is opened.
            if (anjp <= 0)
                return;

            // anna stays unbound for the whole save and is rebound further down after the
            // connection closes, whether the save succeeded or not.
            anna.DataSource = null;
            CreateJournal();

            // ankj is the voucher number that InsertLNWDetail writes on every row.
            ankj = TextAdjNbr.Text;
            anjq = anjp;

            // One timestamp is taken for the whole save, so every command in this transaction
            // records the same value.
            FrmMain.pdTimeStamp = pobjGeneralPurpose.GetTimeStamp();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();

            // Every step reads FrmMain.pTransaction, so it must be created before any step runs.
            // The connection is closed further down on both the commit and reject paths.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);

            anid.Transaction = FrmMain.pTransaction;

            // Example: voucher "A12" with reference "Stock" gives "A12 : Stock" when
            // pbIsNoDescription is set, and "Stock : A12" when it is not.
            if (FrmMain.pbIsNoDescription)
                TextRef1.Text = TextAdjNbr.Text + " : " + TextRef1.Text;
            else
                TextRef1.Text = TextRef1.Text + " : " + TextAdjNbr.Text;

            if (saveSucceeded)
                SaveCommand();

            anio.Transaction = FrmMain.pTransaction;
            anir.Transaction = FrmMain.pTransaction;

            // The steps run in this order. Each one is skipped once saveSucceeded is false, and
            // UpdateAccountBalances also requires FrmMain.pbIsUpdateAC.
            if (saveSucceeded)
                InsertSalesInvoice();
            if (saveSucceeded)
                DeleteSalesInvoice();
            if (saveSucceeded)
                InsertLNWDetail();
            if (saveSucceeded)
                PostJournalEntries();
            if (saveSucceeded && FrmMain.pbIsUpdateAC)
                UpdateAccountBalances();

            if (saveSucceeded)
            {
                try
                {
                    // If the commit throws, the message goes to AbortChanges and the master row's
                    // edits are rejected. saveSucceeded stays true, so the clearing block below
                    // still runs.
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    AbortChanges(ex.Message);
                    dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
                }
            }
            else
            {
                // When a step cleared saveSucceeded, the current master row's edits are rejected
                // and the form keeps its data.
                dvPurchase[this.BindingContext[dvPurchase].Position].Row.RejectChanges();
            }

            FrmMain.ConnectionStd.Close();

            anna.DataSource = dvPurchaseEx;

            if (saveSucceeded)
            {
                // Each Clear has its own empty catch, so a failure on one table does not stop the
                // others from being cleared.
                try { dvPurchase.Table.Clear(); }
                catch { }
                try { dvPurchaseEx.Table.Clear(); }
                catch { }
                try { dvPurchaseDetail.Table.Clear(); }
                catch { }

                UpdateStatus();
                ShowColumns(false);

                // The edit flags are reset so that PromptSaveChanges does not ask again for data
                // that has just been saved.
                anje = false;
                anjd = false;
                anjj = false;

                anji = true;

                SetRefreshTB(toolBar);

                SendKeys.Flush();
            }
        }
        #endregion

        /// <summary>
        /// The first loop sets each detail row's date to its calendar day at midnight. A value that
        /// cannot be cast to DateTime, such as DBNull, becomes today. The second loop then copies
        /// the row's columns, ankk and the vendor combo text into aniu and runs it once per row
        /// inside the transaction.
        /// </summary>
        private void SaveCommand()
        {
            DateTime transDate = DateTime.Today;
            int i;

            for (i = 0; i < dvPurchaseDetail.Count; i++)
            {
                try
                {
                    transDate = (DateTime)dvPurchaseDetail[i][bv.axad(41169)];
                }
                catch
                {
                    transDate = DateTime.Today;
                }
                // The ToShortDateString and Parse round trip drops the time part. For example, a
                // value of 3:45 PM becomes the same day at 00:00.
                dvPurchaseDetail[i][bv.axad(41169)] = DateTime.Parse(transDate.ToShortDateString());
                dvPurchaseDetail[i].EndEdit();
            }

            // The transaction is attached only when there are rows. With zero rows the loop body
            // never runs, so aniu is never executed.
            int count = BindingContext[dvPurchaseDetail].Count;
            if (count > 0)
            {
                aniu.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < count; i++)
            {
                aniu.Parameters[bv.axad(53548)].Value = dvPurchaseDetail[i][bv.axad(53548)];
                aniu.Parameters[bv.axad(41169)].Value = dvPurchaseDetail[i][bv.axad(41169)];
                aniu.Parameters[bv.axad(4525)].Value = dvPurchaseDetail[i][bv.axad(4525)];
                aniu.Parameters[bv.axad(40268)].Value = ankk;
                aniu.Parameters[bv.axad(36619)].Value = dvPurchaseDetail[i][bv.axad(36619)];
                aniu.Parameters[bv.axad(18336)].Value = dvPurchaseDetail[i][bv.axad(18336)];
                aniu.Parameters[bv.axad(17172)].Value = dvPurchaseDetail[i][bv.axad(17172)];
                aniu.Parameters[bv.axad(16723)].Value = dvPurchaseDetail[i][bv.axad(16723)];
                aniu.Parameters[bv.axad(17250)].Value = dvPurchaseDetail[i][bv.axad(17250)];
                aniu.Parameters[bv.axad(113444)].Value = dvPurchaseDetail[i][bv.axad(113444)];
                aniu.Parameters[bv.axad(113618)].Value = dvPurchaseDetail[i][bv.axad(113618)];
                aniu.Parameters[bv.axad(113609)].Value = dvPurchaseDetail[i][bv.axad(113609)];
                aniu.Parameters[bv.axad(93467)].Value = dvPurchaseDetail[i][bv.axad(93467)];
                aniu.Parameters[bv.axad(18157)].Value = dvPurchaseDetail[i][bv.axad(18157)];
                aniu.Parameters[bv.axad(113606)].Value = dvPurchaseDetail[i][bv.axad(113606)];
                aniu.Parameters[bv.axad(113662)].Value = dvPurchaseDetail[i][bv.axad(113662)];
                aniu.Parameters[bv.axad(63739)].Value = dvPurchaseDetail[i][bv.axad(63739)];
                aniu.Parameters[bv.axad(16761)].Value = dvPurchaseDetail[i][bv.axad(16761)];
                aniu.Parameters[bv.axad(49854)].Value = ComboBoxVendID.Text;
                aniu.Parameters[bv.axad(4542)].Value = dvPurchaseDetail[i][bv.axad(4542)];

                // A failed row is reported and the loop goes on. saveSucceeded is not changed here.
                try
                {
                    if (saveSucceeded)
                        aniu.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AbortChanges(ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes one anir row per detail row. Four numeric columns are read with defaults of 0, 0,
        /// 0 and 1 for amount, newAmount, adjustment and unitFactor, used whenever the cast to
        /// double fails, for example on DBNull. The view's row filter is cleared after the loop.
        /// </summary>
        private void InsertLNWDetail()
        {
            double amount;
            double adjustment;
            double newAmount;
            double unitFactor;
            int i;

            for (i = 0; i < dvPurchaseDetail.Count; i++)
            {
                adjustment = 0;
                amount = 0;
                newAmount = 0;
                unitFactor = 1;

                try { amount = (double)dvPurchaseDetail[i][bv.axad(18336)]; }
                catch { }
                try { newAmount = (double)dvPurchaseDetail[i][bv.axad(93467)]; }
                catch { }
                try { adjustment = (double)dvPurchaseDetail[i][bv.axad(17172)]; }
                catch { }
                try { unitFactor = (double)dvPurchaseDetail[i][bv.axad(16723)]; }
                catch { }

                anir.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                anir.Parameters[bv.axad(18336)].Value = amount + adjustment;

                // Example with amount 100 and adjustment 20. If newAmount is 150, both
                // quantity-style parameters get 170. If newAmount is 0 and unitFactor is 12,
                // parameter 36619 gets 120 / 12 = 10.
                if (newAmount > 0)
                {
                    anir.Parameters[bv.axad(36619)].Value = newAmount + adjustment;
                    anir.Parameters[bv.axad(63532)].Value = newAmount + adjustment;
                }
                else
                {
                    // A unitFactor of 0 does not throw, because double division yields Infinity,
                    // and that value is passed on as is.
                    if (unitFactor == 1)
                        anir.Parameters[bv.axad(36619)].Value = amount + adjustment;
                    else
                        anir.Parameters[bv.axad(36619)].Value = (amount + adjustment) / unitFactor;

                    // When column 113662 equals the compared constant, parameter 63532 gets only
                    // the adjustment (20 in the example above). Otherwise it gets amount plus
                    // adjustment (120).
                    if (dvPurchaseDetail[i][bv.axad(113662)].ToString() == bv.axad(877128))
                        anir.Parameters[bv.axad(63532)].Value = adjustment;
                    else
                        anir.Parameters[bv.axad(63532)].Value = amount + adjustment;
                }

                anir.Parameters[bv.axad(17172)].Value = dvPurchaseDetail[i][bv.axad(17172)];
                anir.Parameters[bv.axad(4525)].Value = dvPurchaseDetail[i][bv.axad(4525)];
                // This parameter is filled from a column with a different key than the parameter,
                // unlike most of the lines around it.
                anir.Parameters[bv.axad(18157)].Value = dvPurchaseDetail[i][bv.axad(113606)];
                anir.Parameters[bv.axad(42904)].Value = ankj;
                anir.Parameters[bv.axad(63704)].Value = true;
                anir.Parameters[bv.axad(36219)].Value = true;
                anir.Parameters[bv.axad(63697)].Value = false;
                anir.Parameters[bv.axad(63693)].Value = ankk;
                anir.Parameters[bv.axad(53548)].Value = dvPurchaseDetail[i][bv.axad(53548)];
                anir.Parameters[bv.axad(41169)].Value = dvPurchaseDetail[i][bv.axad(41169)];
                anir.Parameters[bv.axad(32655)].Value = DateP.Value.Date;
                anir.Parameters[bv.axad(57223)].Value = DateP.Value.Date;
                anir.Parameters[bv.axad(33350)].Value = 0;
                anir.Parameters[bv.axad(57324)].Value = DBNull.Value;
                anir.Parameters[bv.axad(63739)].Value = dvPurchaseDetail[i][bv.axad(63739)];
                anir.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
                anir.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (saveSucceeded)
                        anir.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AbortChanges(ex.Message);
                }
            }

            dvPurchaseDetail.RowFilter = "";
        }

        /// <summary>
        /// Copies each dvPurchaseEx row's columns, plus the employee id and the save timestamp,
        /// into anic and runs it inside the transaction. With zero rows the transaction is never
        /// attached and nothing runs.
        /// </summary>
        private void DeleteSalesInvoice()
        {
            int i;

            if (dvPurchaseEx.Count > 0)
            {
                anic.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < dvPurchaseEx.Count; i++)
            {
                anic.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                anic.Parameters[bv.axad(33032)].Value = dvPurchaseEx[i][bv.axad(33032)];
                anic.Parameters[bv.axad(93545)].Value = dvPurchaseEx[i][bv.axad(93545)];
                anic.Parameters[bv.axad(93467)].Value = dvPurchaseEx[i][bv.axad(93467)];
                anic.Parameters[bv.axad(93462)].Value = dvPurchaseEx[i][bv.axad(93462)];
                anic.Parameters[bv.axad(93452)].Value = dvPurchaseEx[i][bv.axad(93452)];
                anic.Parameters[bv.axad(60844)].Value = dvPurchaseEx[i][bv.axad(60844)];
                anic.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                anic.Parameters[bv.axad(36886)].Value = dvPurchaseEx[i][bv.axad(36886)];

                try
                {
                    if (saveSucceeded)
                        anic.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AbortChanges(ex.Message);
                }
            }
        }

        /// <summary>
        /// For each dvPurchaseEx row, reads the amount column and, when it is nonzero, passes it
        /// with the row's product key to UpdateProductCost. Rows whose amount cannot be cast to
        /// double count as zero and are skipped.
        /// </summary>
        private void InsertSalesInvoice()
        {
            double amount = 0;
            int i;

            int count = this.BindingContext[dvPurchaseEx].Count;
            if (count > 0)
            {
                anii.Transaction = FrmMain.pTransaction;
                // anii, the reader, and anij, the update, are used by UpdateProductCost, so both
                // must join the transaction before the loop calls it.
                anij.Transaction = FrmMain.pTransaction;
            }

            for (i = 0; i < count; i++)
            {
                try
                {
                    amount = (double)dvPurchaseEx[i][bv.axad(85916)];
                }
                catch
                {
                    amount = 0;
                }

                // Once UpdateProductCost has cleared saveSucceeded, the remaining rows are
                // skipped.
                if (amount != 0 && saveSucceeded)
                {
                    UpdateProductCost(amount, dvPurchaseEx[i][bv.axad(4542)].ToString());
                }
            }
        }

        /// <summary>
        /// Reads the product's current stock figures through anii, works out a new average cost
        /// from the adjustment, and writes the cost change through anij. The cost method comes from
        /// the product's dvVend row.
        /// </summary>
        private void UpdateProductCost(double adjustAmount, string productId)
        {
            double newCost = 0;
            double lastCost = 0;
            double balanceQty = 0;
            double balanceAmount = 0;
            double amount = 0;
            int rowId = -1;
            int costMethod = 0;

            int index = dvVend.Find(productId);
            if (index != -1)
            {
                try
                {
                    // If the product is not found, the column does not parse as an integer, or the
                    // value is 4, the method falls back to FrmMain.piCost.
                    costMethod = int.Parse(dvVend[index][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    costMethod = FrmMain.piCost;
                }

                if (costMethod == 4)
                    costMethod = FrmMain.piCost;
            }
            else
            {
                costMethod = FrmMain.piCost;
            }

            anii.Parameters[bv.axad(4542)].Value = productId;
            dataReader = anii.ExecuteReader();
            // If the reader returns more than one row, the values from the last row are the ones
            // used.
            while (dataReader.Read())
            {
                try { lastCost = double.Parse(dataReader[bv.axad(33032)].ToString()); }
                catch { lastCost = 0; }
                try { balanceQty = double.Parse(dataReader[bv.axad(4160)].ToString()); }
                catch { balanceQty = 0; }
                try { balanceAmount = double.Parse(dataReader[bv.axad(33055)].ToString()); }
                catch { balanceAmount = 0; }

                rowId = int.Parse(dataReader[bv.axad(36886)].ToString());
            }
            dataReader.Close();

            // No matching row: saveSucceeded goes false and the transaction is rolled back here. Later
            // steps in SaveData and the execute below are all gated on saveSucceeded, so nothing more runs
            // on the ended transaction.
            if (rowId == -1)
            {
                saveSucceeded = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + productId + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            amount = adjustAmount;

            try
            {
                // Example: balanceAmount 500, adjustment 100 and balanceQty 20 give 600 / 20 = 30,
                // rounded to FrmMain.piDecimalC places using FrmMain.pMRound. The catch handles
                // Math.Round throwing, for example on an out-of-range digit count.
                newCost = Math.Round((balanceAmount + amount) / balanceQty, FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                newCost = 0;
            }
            // A balanceQty of 0 makes the double division return Infinity or NaN rather than
            // throw, so this check resets the cost to 0.
            if (double.IsNaN(newCost) | double.IsInfinity(newCost))
                newCost = 0;

            // Method 0 writes newCost into both cost parameters. Methods 1 to 3 write newCost into
            // one and keep lastCost in the other. For any other value the switch sets nothing, and
            // anij keeps its previous CommandText and parameter values.
            switch (costMethod)
            {
                case 0:
                    anij.CommandText = bv.axad(92940);
                    anij.Parameters[bv.axad(50663)].Value = newCost;
                    anij.Parameters[bv.axad(50576)].Value = newCost;
                    anij.Parameters[bv.axad(93784)].Value = 0;
                    anij.Parameters[bv.axad(93781)].Value = 0;
                    break;
                case 1:
                case 2:
                case 3:
                    anij.CommandText = bv.axad(92940);
                    anij.Parameters[bv.axad(50663)].Value = newCost;
                    anij.Parameters[bv.axad(93784)].Value = 0;
                    anij.Parameters[bv.axad(50576)].Value = lastCost;
                    anij.Parameters[bv.axad(93781)].Value = 0;
                    break;
            }

            anij.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            // The amount parameter receives the adjustment itself, not the new balance.
            anij.Parameters[bv.axad(33055)].Value = amount;
            anij.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            anij.Parameters[bv.axad(36886)].Value = rowId;

            try
            {
                if (saveSucceeded)
                    anij.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                AbortChanges(ex.Message);
            }
        }

        /// <summary>
        /// Removes the detail row at the binding position, then selects the first remaining row if
        /// there is one, and marks anjj.
        /// </summary>
        private void DeleteDetailRow()
        {
            anpf.Focus();
            anpf.SelectRow(anpf.FocusedRowHandle);

            int position = this.BindingContext[dvPurchaseDetail].Position;
            this.BindingContext[dvPurchaseDetail].RemoveAt(position);
            anpf.Focus();

            if (this.BindingContext[dvPurchaseDetail].Count > 0)
                anpf.SelectRow(0);

            anjj = true;
        }

        private void DeleteMasterRow()
        {
            anna.Focus();
            annb.SelectRow(annb.FocusedRowHandle);

            // Removes the dvPurchaseEx row at the current binding position. CalculateTotals below
            // then recomputes the totals without it.
            this.BindingContext[dvPurchaseEx].RemoveAt(this.BindingContext[dvPurchaseEx].Position);
            annb.Focus();

            if (this.BindingContext[dvPurchaseEx].Count > 0)
            {
                annb.SelectRow(0);
                annb.CloseEditor();
            }

            anjj = true;
            CalculateTotals();
        }

        #region [NewData]
        /// <summary>
        /// Unbinds anna while the three tables are cleared, then rebinds it, resets the edit flags
        /// and calls ClearData(false).
        /// </summary>
        private void NewData()
        {
            anjj = false;
            anna.DataSource = null;

            try { dvPurchase.Table.Clear(); }
            catch { }
            try { dvPurchaseEx.Table.Clear(); }
            catch { }
            try { dvPurchaseDetail.Table.Clear(); }
            catch { }

            ShowColumns(false);
            UpdateStatus();
            anna.DataSource = dvPurchaseEx;

            anje = false;
            anjd = false;
            anjj = false;

            ClearData(false);

            SetRefreshTB(toolBar);
        }
        #endregion

        /// <summary>
        /// Asks only when anjj is set, dvPurchaseEx has rows and anje or anjd is set. A No answer
        /// discards the data through NewData; any other answer runs SaveData. anji is set to true
        /// on every path.
        /// </summary>
        private void PromptSaveChanges()
        {
            if (anjj)
            {
                if (this.BindingContext[dvPurchaseEx].Count != 0)
                {
                    if (anje || anjd)
                    {
                        ankl = pobjGeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (ankl == DialogResult.No)
                            NewData();
                        else
                            SaveData();
                    }
                    else
                    {
                        NewData();
                    }
                }
            }
            anji = true;
        }

        private void SetRefreshTB(LorveNiaEnum.RefreshToolbarText pbEnable)
        {
            pobjGeneralPurpose.RefreshColor(this, pbEnable, "");
        }

        private void RepaintParentForm()
        {
            // Setting a different BackColor and then the original one makes the parent form
            // repaint while it ends with its own colour.
            Color backColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = backColor;
        }

        #region [FormClose]
        /// <summary>
        /// The order matters. anlu is set to index 0 first, which can raise
        /// TabControl_SelectedIndexChanged. Layouts are saved before the save prompt. e.Cancel is
        /// never set, so the form always closes after PromptSaveChanges.
        /// </summary>
        private void MyFormClose(object sender, System.ComponentModel.CancelEventArgs e)
        {
            pobjGeneralPurpose.SaveFormState(this, pnFormWidth, pnFormHeight);
            pobjGeneralPurpose.SaveCheckBox(this.Text + bv.axad(780365), cboDocumentUpdate);
            anlu.SelectedIndex = 0;

            SaveGridLayouts(true);
            PromptSaveChanges();

            anje = false;
            anjd = false;
            anjj = false;

            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseAdj;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

            RepaintParentForm();
            base.Dispose();
        }
        #endregion

        /// <summary>
        /// When true, the three views' layouts are saved to the registry under a key made of a
        /// prefix, the form title and the view name. When false, anpf's current layout is first
        /// captured in detailLayoutStream, and then all three views are restored from the registry.
        /// </summary>
        private void SaveGridLayouts(bool saveToRegistry)
        {
            if (saveToRegistry)
            {
                annb.SaveLayoutToRegistry(bv.axad(36935) + this.Text + annb.Name);
                anof.SaveLayoutToRegistry(bv.axad(36935) + this.Text + anof.Name);
                anpf.SaveLayoutToRegistry(bv.axad(36935) + this.Text + anpf.Name);
                return;
            }

            anpf.SaveLayoutToStream(detailLayoutStream);
            // The stream is rewound so that ResetLayoutClick reads it from the start.
            detailLayoutStream.Seek(0, SeekOrigin.Begin);

            annb.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + annb.Name);
            anof.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + anof.Name);
            anpf.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + anpf.Name);
        }

        private void GridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                // Menu items 3 and 4 of the column header menu are disabled. This assumes the menu
                // has at least five items.
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        private void DetailGridPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Column)
                return;

            GridViewMenu menu = e.Menu;
            // A reset item is added each time the column menu opens, and its Tag refers to that
            // menu.
            DXMenuItem item = new DXMenuItem(bv.axad(36967), new EventHandler(ResetLayoutClick));
            item.Tag = e.Menu;
            menu.Items.Add(item);
        }

        private void ResetLayoutClick(object sender, EventArgs e)
        {
            anpf.RestoreLayoutFromStream(detailLayoutStream);
            // Rewinding after each restore lets the reset item be used again. Without it, the next
            // restore would start reading at the end of the stream.
            detailLayoutStream.Seek(0, SeekOrigin.Begin);
        }

        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (anlu.SelectedIndex)
            {
                case 0:
                    // With the non-short-circuit | on two bools, both flags are read; the result
                    // is the same as with ||.
                    if (anje | anjd)
                    {
                        SetRefreshTB(LorveNiaEnum.RefreshToolbarText.EnableSaveOnly);
                        // Pending cell edits in anpf are committed before CalculateTotals, so the
                        // totals include them.
                        anpf.CloseEditor();
                        anpf.UpdateCurrentRow();
                        CalculateTotals();
                    }
                    else
                    {
                        SetRefreshTB(toolBar);
                    }
                    break;
                case 1:
                    SetRefreshTB(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
                    // anqr is first bound to a clone and then bound back to anls after
                    // SetComboBoxItemDetail fills anls from dvPurchaseEx. Because the second
                    // assignment is a different object, the control reloads the updated list.
                    ArrayList list = (ArrayList)anls.Clone();
                    anqr.DataSource = list;
                    pobjGeneralPurpose.SetComboBoxItemDetail(dvPurchaseEx, anls);
                    anqr.DataSource = anls;
                    break;
            }
        }
    }
}
