/*
 * Saves a payment or receipt voucher through prepared ODBC commands and handles the grid and
 * code-box events that feed those saves. The master row is the current row of dvHeader's binding,
 * held in awil. SaveMasterRow or UpdateMasterRow writes form values into awil, and
 * FillMasterParameters then copies it into the insert command (awhp) or the update command (awhj).
 * SaveDetailRows walks awii by row state to send deletes, inserts and updates, and
 * UpdateReferenceAmounts applies each line amount to its referenced document. Commands run only
 * while awji is true. CheckTransactionCode and IsTransactionCodeValid reserve a new voucher code
 * by storing it in awip, and later checks read awip to skip work or block edits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    /// <summary>
    /// Payment Voucher / Receipt Voucher
    /// </summary>
    public partial class FrmBankPayRecRT : MDIForm
    {
        /// <summary>
        /// Master columns whose values are passed unchanged to the insert and update commands.
        /// </summary>
        private static readonly int[] MasterColumnKeys =
        {
            350160, 350159, 350201, 349989, 350062, 350052, 349970, 18336, 36619,
            113444, 114259, 18224, 16761, 16723, 18157, 36464, 50144, 50154, 50112,
            57328, 53507, 349401, 349288, 350014, 42904, 49763, 349993, 49694, 36219,
            349242, 349232, 336603, 349199, 20400, 339041, 338974
        };

        /// <summary>
        /// Runs the command when saving is allowed and shows any error.
        /// </summary>
        private void ExecuteCommand(OdbcCommand command)
        {
            // Errors are caught and shown here, so a loop that calls this keeps going with its
            // next row after a failed command.
            try
            {
                // When awji is false the command is skipped silently and no message appears.
                if (this.awji)
                {
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Fills the parameters shared by the master insert and update commands.
        /// </summary>
        private void FillMasterParameters(OdbcCommand command)
        {
            // Every master write is stamped with the current employee id and FrmMain.pdTimeStamp,
            // whatever the row holds.
            command.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            command.Parameters[bv.axad(19628)].Value = this.awil[bv.axad(19628)];
            // The value comes from the 350160 column, which is also in MasterColumnKeys, so one
            // row value goes out under two parameter names.
            command.Parameters[bv.axad(50072)].Value = this.awil[bv.axad(350160)];
            // Each key gives both the parameter name and the awil column name, so any key added to
            // MasterColumnKeys needs a matching parameter on both awhp and awhj.
            foreach (int key in MasterColumnKeys)
            {
                string column = bv.axad(key);
                command.Parameters[column].Value = this.awil[column];
            }
            // These two flags are always sent as false, whatever the row holds.
            command.Parameters[bv.axad(349960)].Value = false;
            command.Parameters[bv.axad(349954)].Value = false;
            command.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        }

        /// <summary>
        /// Fills the parameters shared by the detail insert and update commands.
        /// </summary>
        private void FillDetailParameters(OdbcCommand command, DataRow row)
        {
            command.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            command.Parameters[bv.axad(51048)].Value = row[bv.axad(51048)];
            command.Parameters[bv.axad(18336)].Value = row[bv.axad(18336)];
            command.Parameters[bv.axad(4525)].Value = row[bv.axad(4525)];
            command.Parameters[bv.axad(57328)].Value = row[bv.axad(57328)];
            command.Parameters[bv.axad(49854)].Value = row[bv.axad(49854)];
            command.Parameters[bv.axad(349364)].Value = row[bv.axad(349364)];
            command.Parameters[bv.axad(64448)].Value = row[bv.axad(64448)];
            command.Parameters[bv.axad(63532)].Value = row[bv.axad(63532)];
            // This value is taken from the code box awlx, not from the row, so every detail line
            // gets the voucher code currently shown.
            command.Parameters[bv.axad(42904)].Value = this.awlx.Text;
            command.Parameters[bv.axad(16723)].Value = row[bv.axad(16723)];
            command.Parameters[bv.axad(349370)].Value = row[bv.axad(349370)];
            command.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
        }

        /// <summary>
        /// Inserts the current master row and reads back its batch number.
        /// </summary>
        private void SaveMasterRow()
        {
            // awil is shared with FillMasterParameters and FillCustomerDetails, so it is re-read
            // from the binding before each save.
            this.awil = (DataRowView)this.BindingContext[this.dvHeader].Current;
            // The combo index plus one is the stored type: index 0 becomes "1", and with nothing
            // selected (index -1) it becomes "0".
            int voucherType = this.comboBox12.SelectedIndex + 1;
            this.awil[bv.axad(18224)] = voucherType.ToString();
            if (FrmMain.pbIsUpdateAC)
            {
                this.awil[bv.axad(19628)] = this.awmw.SelectedValue.ToString();
            }
            this.awil[bv.axad(53507)] = this.awio;
            this.awil[bv.axad(49694)] = this.awiq;
            this.awil[bv.axad(36464)] = this.awkm;
            this.awil[bv.axad(49763)] = this.awlv.Value;
            this.awil[bv.axad(50154)] = this.awmg.Value.Date;
            // Commits the pending edit on the row before its values are copied into the command
            // parameters.
            this.awil.EndEdit();

            // Parameters are filled even when awji is false, but the insert runs only when it is
            // true.
            FillMasterParameters(this.awhp);

            if (this.awji)
            {
                try
                {
                    // The insert must run first so that the scalar query on awhh, keyed by voucher
                    // code and timestamp, can find the new row. The parsed result is stored in
                    // column 36886, which UpdateMasterRow and the detail deletes and updates later
                    // use as their key. If the insert or the read-back fails, the error is shown
                    // and column 36886 keeps its earlier value.
                    this.awhp.ExecuteNonQuery();
                    this.awhh.Parameters[bv.axad(42904)].Value = this.awil[bv.axad(42904)];
                    this.awhh.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    this.awil[bv.axad(36886)] = int.Parse(this.awhh.ExecuteScalar().ToString());
                    this.awil.EndEdit();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Updates the current master row.
        /// </summary>
        private void UpdateMasterRow()
        {
            // Clearing awjj stops MasterControl_Changed from prompting for changes made after this
            // point.
            this.awjj = false;
            this.awil = (DataRowView)this.BindingContext[this.dvHeader].Current;
            int voucherType = this.comboBox12.SelectedIndex + 1;
            this.awil[bv.axad(18224)] = voucherType.ToString();
            if (FrmMain.pbIsUpdateAC)
            {
                this.awil[bv.axad(19628)] = this.awmw.SelectedValue.ToString();
            }
            // Unlike the insert, columns 53507 and 49694 are not rewritten here, so the row keeps
            // the values it was loaded with.
            this.awil[bv.axad(36464)] = this.awkm;
            this.awil[bv.axad(49763)] = this.awlv.Value;
            this.awil[bv.axad(50154)] = this.awmg.Value.Date;
            this.awil.EndEdit();

            FillMasterParameters(this.awhj);
            // The update is keyed by the 36886 value that SaveMasterRow read back when the row was
            // inserted.
            this.awhj.Parameters[bv.axad(36886)].Value = this.awil[bv.axad(36886)];

            ExecuteCommand(this.awhj);
        }

        /// <summary>
        /// Writes deleted, added and modified detail rows.
        /// </summary>
        private void SaveDetailRows()
        {
            this.awjj = false;

            // With the Deleted filter the view shows deleted rows through their original values,
            // so their 36886 key can still be read. The transaction is attached only when there is
            // at least one row to send.
            this.awii.RowStateFilter = DataViewRowState.Deleted;
            if (this.awii.Count > 0)
            {
                this.awhw.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.awii.Count; i++)
            {
                this.awhw.Parameters[bv.axad(36886)].Value = this.awii[i][bv.axad(36886)];
                ExecuteCommand(this.awhw);
            }

            // New lines follow; a line whose amount is zero is skipped, and so is one whose amount
            // fails the double cast (DBNull, for example), because that amount becomes 0.
            this.awii.RowStateFilter = DataViewRowState.Added;
            if (this.awii.Count > 0)
            {
                this.awhv.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.awii.Count; i++)
            {
                double amount;
                try
                {
                    amount = (double)this.awii[i][bv.axad(18336)];
                }
                catch
                {
                    amount = 0d;
                }
                if (amount != 0d)
                {
                    FillDetailParameters(this.awhv, this.awii[i].Row);
                    // New lines take 49694 from awiq, the same value SaveMasterRow writes on the
                    // master row.
                    this.awhv.Parameters[bv.axad(49694)].Value = this.awiq;
                    ExecuteCommand(this.awhv);
                }
            }

            // Edited lines follow; they keep their own 49694 value and are keyed by their 36886
            // column.
            this.awii.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (this.awii.Count > 0)
            {
                this.awht.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < this.awii.Count; i++)
            {
                DataRow row = this.awii[i].Row;
                FillDetailParameters(this.awht, row);
                this.awht.Parameters[bv.axad(49694)].Value = row[bv.axad(49694)];
                this.awht.Parameters[bv.axad(36886)].Value = this.awii[i][bv.axad(36886)];
                // The code box text is also sent as 350191 for updates only.
                this.awht.Parameters[bv.axad(350191)].Value = this.awlx.Text;
                ExecuteCommand(this.awht);
            }

            // Restores the normal view; without this the grid would stay filtered to modified rows
            // after saving.
            this.awii.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Updates the paid amounts of the referenced documents.
        /// </summary>
        private void UpdateReferenceAmounts()
        {
            this.awjj = false;
            // The count comes from awii's binding manager, so it covers the rows the view
            // currently shows.
            int count = this.BindingContext[this.awii].Count;
            if (count > 0)
            {
                this.awhk.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < count; i++)
            {
                double amount;
                try
                {
                    amount = (double)this.awii[i][bv.axad(18336)];
                }
                catch
                {
                    amount = 0d;
                }
                double sourceAmount;
                try
                {
                    sourceAmount = (double)this.awii[i][bv.axad(63532)];
                }
                catch
                {
                    sourceAmount = 0d;
                }
                // Zero or unreadable amounts send nothing for that line.
                if (amount == 0d)
                {
                    continue;
                }
                // A negative source amount flips the sign. Example: amount 150 with source -200
                // sends -150; with source 300 it sends 150.
                if (sourceAmount < 0d)
                {
                    amount *= -1d;
                }
                this.awhk.Parameters[bv.axad(18336)].Value = amount;
                this.awhk.Parameters[bv.axad(57324)].Value = this.awlv.Value.Date;
                // The command is keyed by the line's 349364 column, the referenced document, not
                // by the voucher's own 36886.
                this.awhk.Parameters[bv.axad(36886)].Value = this.awii[i][bv.axad(349364)];
                this.awhk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                ExecuteCommand(this.awhk);
            }
        }

        /// <summary>
        /// Copies the selected customer's details into the current master row.
        /// </summary>
        private void FillCustomerDetails()
        {
            // If awmr has no rows, only column 349970 is written, as an empty string, and the
            // other master fields keep their values.
            string address = "";
            this.awil = (DataRowView)this.BindingContext[this.dvHeader].Current;
            if (this.awmr.Count > 0)
            {
                DataRowView customer = (DataRowView)this.BindingContext[this.awmr].Current;
                this.awil[bv.axad(18157)] = customer[bv.axad(18157)];
                this.awil[bv.axad(36464)] = customer[bv.axad(18436)];
                this.awil[bv.axad(350062)] = customer[bv.axad(64318)];
                this.awil[bv.axad(350052)] = customer[bv.axad(64308)];
                // Up to three non-empty parts are joined with bv.axad(4589) between them. If the
                // first part is empty and the second is not, the result begins with that
                // separator.
                if (!string.IsNullOrEmpty(customer[bv.axad(64290)].ToString().Trim()))
                {
                    address = customer[bv.axad(64290)].ToString().Trim();
                }
                if (!string.IsNullOrEmpty(customer[bv.axad(64292)].ToString().Trim()))
                {
                    address = address + bv.axad(4589) + customer[bv.axad(64292)].ToString().Trim();
                }
                if (!string.IsNullOrEmpty(customer[bv.axad(64464)].ToString().Trim()))
                {
                    address = address + bv.axad(4589) + customer[bv.axad(64464)].ToString().Trim();
                }
                // The column must hold a bool for this cast. It chooses which of two values goes
                // into 336603.
                if ((bool)customer[bv.axad(339020)])
                {
                    this.awil[bv.axad(336603)] = bv.axad(4624);
                }
                else
                {
                    this.awil[bv.axad(336603)] = bv.axad(18218);
                }
            }
            this.awil[bv.axad(349970)] = address;
            this.awil.EndEdit();
        }

        /// <summary>
        /// Updates the balance of the current customer.
        /// </summary>
        private void UpdateBankBalance()
        {
            // Unlike the detail loops, this method always attaches the transaction, because it
            // sends exactly one command.
            this.awgv.Transaction = FrmMain.pTransaction;
            this.awgv.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            this.awgv.Parameters[bv.axad(51048)].Value = this.localTotalAmount;
            this.awgv.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
            // The customer key is read from dvHeader at the binding position, not from awil.
            this.awgv.Parameters[bv.axad(18157)].Value = this.dvHeader[this.BindingContext[this.dvHeader].Position][bv.axad(18157)];
            ExecuteCommand(this.awgv);
        }

        /// <summary>
        /// Applies the edited amount to the focused reference row.
        /// </summary>
        private void ReferenceView_AmountEdited(object sender, EventArgs e)
        {
            bool isNumber = true;
            double amount = 0d;
            double outstanding = 0d;

            // Runs only in add or edit mode, and only after ReferenceView_CellEditing has set
            // awjr.
            if ((!this.bIsAdding && !this.bIsEditing) || !this.awjr)
            {
                return;
            }

            string text = "";
            try
            {
                // A missing editing value throws and is ignored, and the focused cell's display
                // text in column awqy is used instead.
                text = this.awqt.EditingValue.ToString();
            }
            catch
            {
            }
            if (string.IsNullOrEmpty(text))
            {
                text = this.awqt.GetFocusedRowCellDisplayText(this.awqy);
            }
            try
            {
                // Uses double.Parse with the current culture. Text that is not a number leaves the
                // row untouched and awjr still true.
                amount = double.Parse(text);
            }
            catch
            {
                isNumber = false;
            }
            if (!isNumber)
            {
                return;
            }

            int position = this.BindingContext[this.awii].Position;
            if (position != -1)
            {
                try
                {
                    // If the cast fails, outstanding stays 0, so any positive amount is then
                    // capped to 0.
                    outstanding = (double)this.awii[position].Row[bv.axad(51048)];
                }
                catch
                {
                }
                // Example: with 500 outstanding, entering 650 stores 500 and a remainder of 0,
                // while entering 200 stores the text "200" and a remainder of 300.
                if (amount > outstanding)
                {
                    this.awii[position].Row[bv.axad(18336)] = outstanding;
                    this.awii[position].Row[bv.axad(57328)] = 0;
                }
                else
                {
                    this.awii[position].Row[bv.axad(18336)] = text;
                    this.awii[position].Row[bv.axad(57328)] = outstanding - amount;
                }
                // The row is committed before the grid summary and the two totals are
                // recalculated, so those read the new amount.
                this.awii[position].EndEdit();
                this.awqt.UpdateTotalSummary();
                CalculateDocumentTotal();
                CalculateTotals();
            }
            // Clearing the flag means a later AmountEdited does nothing until another cell edit
            // sets it again; it is also cleared when there is no current row.
            this.awjr = false;
        }

        /// <summary>
        /// Marks that a reference amount is being edited.
        /// </summary>
        private void ReferenceView_CellEditing(object sender, EventArgs e)
        {
            // Editing a cell while the form is only viewing switches it into edit mode and marks
            // the change as made by the user.
            if (!this.bIsAdding && !this.bIsEditing)
            {
                StartEditing();
                this.bUserEdited = true;
            }
            this.awjr = true;
        }

        /// <summary>
        /// Enables or disables the reference grid.
        /// </summary>
        private void EnableReferenceGrid(bool enabled)
        {
            this.awqs.Enabled = enabled;
        }

        /// <summary>
        /// Moves on with Enter and blocks changing a saved code.
        /// </summary>
        private void CodeComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In add or edit mode Enter moves focus to the next control; otherwise the keys from
            // bv.axad(97872) are sent.
            if (e.KeyChar == (char)13)
            {
                if (this.bIsAdding || this.bIsEditing)
                {
                    this.ProcessTabKey(true);
                }
                else
                {
                    SendKeys.Send(bv.axad(97872));
                }
                return;
            }
            // Once a code is reserved in awip during an add, other keystrokes are swallowed and a
            // message is shown.
            if (this.bIsAdding && !string.IsNullOrEmpty(this.awip))
            {
                this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reacts to a change of a master control while editing.
        /// </summary>
        private void MasterControl_Changed(object sender, EventArgs e)
        {
            // Prompts only in edit mode and while awjj is set; the save methods clear awjj.
            if (this.bIsEditing && this.awjj)
            {
                PromptSaveChanges();
            }
        }

        /// <summary>
        /// Checks the entered transaction code and reserves it when it is new.
        /// </summary>
        private void CheckTransactionCode()
        {
            string code = this.awlx.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Empty_Code);
                this.awlx.Select();
                return;
            }

            bool exists;
            // Form number 1 checks with 18 and fills from awis and awiv. Any other form number
            // checks with 19 and fills from awit and awir. Both use awiz.
            if (this.iFormNo == 1)
            {
                exists = this.objGeneralPurpose.CheckExisting(18, code);
            }
            else
            {
                exists = this.objGeneralPurpose.CheckExisting(19, code);
            }

            if (!exists)
            {
                // The code is free but one is already reserved, so the method returns without
                // writing the new text into the row.
                if (!string.IsNullOrEmpty(this.awip))
                {
                    return;
                }
                this.awip = code;
                int position = this.BindingContext[this.dvHeader].Position;
                this.dvHeader[position][bv.axad(42904)] = code;
                if (this.iFormNo == 1)
                {
                    this.dvHeader[position][bv.axad(350160)] = this.awis;
                    this.dvHeader[position][bv.axad(349989)] = this.awiv;
                    this.dvHeader[position][bv.axad(350159)] = this.awiz;
                }
                else
                {
                    this.dvHeader[position][bv.axad(350160)] = this.awit;
                    this.dvHeader[position][bv.axad(349989)] = this.awir;
                    this.dvHeader[position][bv.axad(350159)] = this.awiz;
                }
                this.dvHeader[position].EndEdit();
                // The last-number key depends on the form number, the same way as the existence
                // check.
                if (this.iFormNo == 1)
                {
                    this.objGeneralPurpose.SaveLastNumber(bv.axad(757378), code);
                }
                else
                {
                    this.objGeneralPurpose.SaveLastNumber(bv.axad(85908), code);
                }
                AssignNewChequeNumber();
                // Setting awjh stops CodeComboBox_Validating from checking the code again.
                this.awjh = true;
                return;
            }

            // When the code is taken, awjd is advanced by AddNumber and written to the row at
            // position awkj. The binding moves back to awkj, and awip is cleared so a later check
            // can reserve a code.
            this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.awlx.Select();
            this.awjd = this.objGeneralPurpose.AddNumber(this.awjd);
            this.dvHeader[this.awkj][bv.axad(42904)] = this.awjd;
            this.BindingContext[this.dvHeader].Position = this.awkj;
            this.awip = string.Empty;
        }

        /// <summary>
        /// Returns whether the entered transaction code is free and reserves it.
        /// </summary>
        private bool IsTransactionCodeValid()
        {
            // Unlike CheckTransactionCode, this has no empty-code check, does not fill 350160,
            // 349989 or 350159, assigns no cheque number and leaves awjh unchanged.
            string code = this.awlx.Text.Trim();
            bool exists;
            if (this.iFormNo == 1)
            {
                exists = this.objGeneralPurpose.CheckExisting(18, code);
            }
            else
            {
                exists = this.objGeneralPurpose.CheckExisting(19, code);
            }

            if (!exists)
            {
                if (string.IsNullOrEmpty(this.awip))
                {
                    this.awip = code;
                    int position = this.BindingContext[this.dvHeader].Position;
                    this.dvHeader[position][bv.axad(42904)] = code;
                    this.dvHeader[position].EndEdit();
                    if (this.iFormNo == 1)
                    {
                        this.objGeneralPurpose.SaveLastNumber(bv.axad(757378), code);
                    }
                    else
                    {
                        this.objGeneralPurpose.SaveLastNumber(bv.axad(85908), code);
                    }
                }
                // Returns true even when a code was already reserved; only the first reservation
                // writes the row and saves the last number.
                return true;
            }

            this.objGeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
            this.awlx.Select();
            this.awip = string.Empty;
            return false;
        }

        /// <summary>
        /// Checks the code when a new record leaves the code box.
        /// </summary>
        private void CodeComboBox_Validating(object sender, CancelEventArgs e)
        {
            // Checks only during an add, and only until a code has been accepted.
            if (this.bIsAdding && !this.awjh)
            {
                CheckTransactionCode();
            }
        }

        /// <summary>
        /// Validates the accounts used by the voucher.
        /// </summary>
        private bool ValidateAccounts()
        {
            // All three checks run without stopping at the first failure, so the user may see up
            // to three messages. Each failing control is also marked through awgt.
            bool isValid = true;
            double chargeAmount;
            string message = FrmMain.GetWord(bv.axad(98884));

            if (!this.objGeneralPurpose.CheckAccount(this.awrd.Text))
            {
                this.awgt.SetError(this.awrd, message);
                MessageBox.Show(message + bv.axad(59194) + this.awrd.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                isValid = false;
            }

            try
            {
                // If the charge label text cannot be parsed, the charge is treated as 0 and the
                // charge account awre is not checked.
                chargeAmount = double.Parse(this.lblCharge.Text);
            }
            catch
            {
                chargeAmount = 0d;
            }
            if (chargeAmount > 0d && !this.objGeneralPurpose.CheckAccount(this.awre.Text))
            {
                this.awgt.SetError(this.awre, message);
                MessageBox.Show(message + bv.axad(59194) + this.awre.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                isValid = false;
            }

            // The account in awrf is checked only when documentTotal is positive.
            if (this.documentTotal > 0d && !this.objGeneralPurpose.CheckAccount(this.awrf.Text))
            {
                this.awgt.SetError(this.awrf, message);
                MessageBox.Show(message + bv.axad(59194) + this.awrf.Text + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                isValid = false;
            }

            return isValid;
        }
    }
}
