/*
 * Saves the purchase document bound to toj and its detail lines in tlc inside one ReadCommitted
 * transaction on FrmMain.ConnectionStd. SaveRecord first runs its checks, each returning before
 * any connection work, then writes the totals into the header row. It calls InsertMaster or
 * UpdateMaster, then SaveDetails, then InsertPosting when chkAutoRef is checked, and commits only
 * if bTransactionOk is still true. These methods share tld (the current header row view),
 * FrmMain.pTransaction and the single FrmMain.pdTimeStamp taken for this save. After a successful
 * save the method resets the row states and the form's edit flags.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPeriodBFPurchase : MDIForm
    {
        private void SaveRecord()
        {
            tlm = false;
            // Moving focus to toc lets the control being edited give up its value, and
            // EndCurrentEdit then commits the pending header edit into toj before anything reads
            // it.
            toc.Select();
            this.BindingContext[toj].EndCurrentEdit();

            // Only a new document must pass CheckNewNumber; an edited one skips this check.
            if (bIsAdding && !CheckNewNumber())
            {
                return;
            }

            bHandlersActive = false;
            // The reference is read before tqj.Text is changed below, and this copy is what
            // InsertPosting receives.
            string reference = txtReference.Text;
            // bTransactionOk gates every ExecuteNonQuery below; once it is false, the later steps bind
            // parameters but write nothing.
            bTransactionOk = true;
            toi.RowFilter = "";
            string message = "";
            // Commits any pending detail edit in tlc, so ValidateDetailLines and the totals see
            // the last typed value.
            this.BindingContext[tlc].EndCurrentEdit();

            // An ItemIndex of -1 means nothing is chosen in trp; this is required only when
            // adding, and an edited document skips the check.
            if (trp.ItemIndex == -1 & bIsAdding)
            {
                message = FrmMain.GetWord(bv.axad(63607));
                errorProvider.SetError(trp, message);
                MessageBox.Show(message, FrmMain.psTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                trp.Focus();
                return;
            }

            // With chkAutoRef checked, an empty txtReference stops the save, because the reference
            // is later written into the posting and into tqj.Text.
            if (chkAutoRef.Checked & string.IsNullOrEmpty(txtReference.Text))
            {
                message = FrmMain.GetWord(bv.axad(85301));
                errorProvider.SetError(txtReference, message);
                MessageBox.Show(message, FrmMain.psTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                return;
            }

            if (!ValidateDetailLines())
            {
                return;
            }

            if (totalAmount == 0)
            {
                // trs is bound to tlc again before returning, so the detail grid is usable while
                // the user corrects the amount.
                trs.DataSource = tlc;
                message = FrmMain.GetWord(bv.axad(63593));
                errorProvider.SetError(ttw, message);
                MessageBox.Show(message, FrmMain.psTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
                ttw.Focus();
                return;
            }

            // trs stays unbound while the header and the lines are written, and it is bound to tlc
            // again after the connection closes.
            trs.DataSource = null;
            int position = this.BindingContext[toj].Position;
            // The header row receives discountTotal, totalAmount and taxAmount as they stood
            // before CalculateTotals and ComputeTotals run. EndEdit then commits them so
            // InsertMaster or UpdateMaster reads them from tld.
            toj[position][bv.axad(97826)] = discountTotal;
            toj[position][bv.axad(97854)] = totalAmount;
            toj[position][bv.axad(97846)] = taxAmount;
            toj[position].EndEdit();

            CalculateTotals();
            // tmk keeps totalAmount after CalculateTotals but before ComputeTotals and rounding,
            // and InsertPosting sends it next to the rounded totalAmount, so the two values can
            // differ.
            tmk = totalAmount;
            // A exchangeRate of 0 is stored as 1, so the header never saves a zero value here.
            if (exchangeRate == 0)
            {
                exchangeRate = 1;
            }
            ComputeTotals();

            // Math.Round uses FrmMain.piDecimal places with the FrmMain.pMRound midpoint rule. For
            // example, 2.125 at two places becomes 2.13 under AwayFromZero and 2.12 under ToEven.
            taxAmount = Math.Round(taxAmount, FrmMain.piDecimal, FrmMain.pMRound);
            totalAmount = Math.Round(totalAmount, FrmMain.piDecimal, FrmMain.pMRound);

            // One stamp is taken for the whole save and is written to the header, to every
            // inserted or changed line and to the posting. After commit it is also stored back in
            // the row, where UpdateMaster compares it against the server's stamp on the next save.
            FrmMain.pdTimeStamp = objGeneralPurpose.GetTimeStamp();

            // The connection is opened only if it is closed; it is closed again after the commit
            // or restore below.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // tkp is given the transaction in both modes, while tko and tkr get it only when
            // adding. UpdateMaster, SaveDetails and the posting step set the transaction on their
            // own commands just before they use them.
            tkp.Transaction = FrmMain.pTransaction;

            if (bIsAdding)
            {
                tko.Transaction = FrmMain.pTransaction;
                tkr.Transaction = FrmMain.pTransaction;
                InsertMaster();
            }
            else
            {
                UpdateMaster();
            }

            if (bTransactionOk)
            {
                SaveDetails();
            }

            if (chkAutoRef.Checked && bTransactionOk)
            {
                // FrmMain.pbIsNoDescription decides whether the reference goes before or after the
                // existing tqj.Text. The bv.axad(63511) string is placed between the two parts,
                // and the result is sent as a posting parameter.
                if (FrmMain.pbIsNoDescription)
                {
                    tqj.Text = txtReference.Text + bv.axad(63511) + tqj.Text;
                }
                else
                {
                    tqj.Text = tqj.Text + bv.axad(63511) + txtReference.Text;
                }

                tkq.Transaction = FrmMain.pTransaction;
                InsertPosting(reference,
                    toj[position][bv.axad(18157)].ToString(),
                    toj[position][bv.axad(40268)].ToString());
            }

            // bTransactionOk is cleared by a stamp mismatch; in that case UpdateMaster has already rolled
            // back, so no commit is attempted.
            if (bTransactionOk)
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // After the commit, the row's stamp column holds the value just saved, so the
                    // next UpdateMaster finds the local and server stamps equal.
                    toj[position][bv.axad(36750)] = FrmMain.pdTimeStamp;
                    toj[position].EndEdit();
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                    RestoreDocument();
                }
            }
            else
            {
                RestoreDocument();
            }

            FrmMain.ConnectionStd.Close();
            trs.DataSource = tlc;
            bHandlersActive = true;

            // A failed save returns here with the connection closed and trs bound again, but
            // bIsAdding and bIsEditing are left as they were, so the form stays in its add or edit
            // mode.
            if (!bTransactionOk)
            {
                return;
            }

            // The current row is removed from the binding after a successful save while chkAutoRef is
            // checked; the list then repositions and toc follows if any row is left.
            if (chkAutoRef.Checked)
            {
                int newPosition = this.BindingContext[toj].Position;
                this.BindingContext[toj].RemoveAt(newPosition);
                newPosition = this.BindingContext[toj].Position;
                if (newPosition >= 0)
                {
                    toc.SelectedIndex = newPosition;
                }
            }

            // AcceptChanges marks the rows in these tables as Unchanged, so the Deleted, Added and
            // ModifiedCurrent passes in SaveDetails do not pick up rows from this save again.
            toj.Table.AcceptChanges();
            tqd.Table.AcceptChanges();

            // When no header row is left, for example after the auto-reference branch removed the
            // last one, the detail table is emptied and detail editing is turned off. Any
            // exception from Clear is ignored.
            if (toj.Count == 0)
            {
                try
                {
                    tlc.Table.Clear();
                }
                catch
                {
                }
                ClearSupplierAddress();
                SetDetailEnabled(false);
                chkAutoRef.Checked = false;
            }
            else
            {
                LoadDocument(toc.Text);
                FormatAmountFields();
            }

            bIsAdding = false;
            bIsEditing = false;
            bChanged = false;
            tlm = true;
            tlq = false;
            bDocNoTouched = false;
            bComboTouched = false;
            bCheckBoxTouched = false;

            RefreshToolbarColor(tkz);
            // SendKeys.Flush processes the Windows messages already queued, so pending keystrokes
            // are handled before focus returns to toc.
            SendKeys.Flush();
            toc.Select();
        }

        /// <summary>
        /// Fills the date columns of the new header row from tqb and tqq, using only their date
        /// part. One column instead gets tqb.Value.AddDays(30), which keeps tqb's time of day and
        /// lies 30 days after it.
        /// </summary>
        private void InsertMaster()
        {
            tld = (DataRowView)this.BindingContext[toj].Current;

            tld[bv.axad(57324)] = tqb.Value.Date;
            tld[bv.axad(98009)] = tqb.Value.Date;
            tld[bv.axad(32655)] = tqq.Value.Date;
            tld[bv.axad(57223)] = tqb.Value.Date;
            tld[bv.axad(17979)] = tqb.Value.AddDays(30);
            tld[bv.axad(57337)] = chkAutoRef.Checked;
            tld[bv.axad(93552)] = bv.axad(504991);
            tld[bv.axad(16723)] = exchangeRate;
            tld.EndEdit();

            tko.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

            // The string from bv.axad(field) is used both as the tko parameter key and as the tld
            // column key. A column added here needs a parameter of exactly that name on tko.
            int[] masterFields =
            {
                57337, 18157, 20400, 16512, 16555, 20099, 94122, 17979, 20122, 16780,
                57328, 20221, 64495, 36219, 97854, 32867, 18393, 97968, 98009, 97826,
                98000, 40268, 97846, 18874, 93508, 94115, 93552, 19586, 20449, 20466,
                20431, 20351, 20372, 20225, 20443, 97922, 57232, 19620, 20277, 16761,
                16723, 17250, 16814, 49854, 20148, 57324, 32655
            };

            foreach (int field in masterFields)
            {
                string column = bv.axad(field);
                tko.Parameters[column].Value = tld[column];
            }

            tko.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                if (bTransactionOk)
                {
                    tko.ExecuteNonQuery();
                    // After the insert, tkr runs in the same transaction and returns a value that
                    // is parsed as an int and stored in the row. UpdateMaster later passes that
                    // stored value to tkv and tkp, and a failure here is shown through ShowError.
                    tkr.Parameters[bv.axad(40268)].Value = tld[bv.axad(40268)];
                    tkr.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                    tld[bv.axad(36886)] = int.Parse(tkr.ExecuteScalar().ToString());
                    tld.EndEdit();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void UpdateMaster()
        {
            // Both stamps start at the current time; if the row cannot be read from the reader,
            // these defaults are what gets compared.
            DateTime serverStamp = DateTime.Now;
            DateTime localStamp = DateTime.Now;
            string lastUser = string.Empty;
            string serverStampText = string.Empty;
            string localStampText = string.Empty;

            tld = (DataRowView)this.BindingContext[toj].Current;

            //compare the stored time stamp with the one loaded on the form
            tkv.Transaction = FrmMain.pTransaction;
            tkv.Parameters[bv.axad(36886)].Value = tld[bv.axad(36886)];
            tkx = tkv.ExecuteReader();

            if (tkx.Read())
            {
                try
                {
                    localStamp = (DateTime)tld[bv.axad(36750)];
                    serverStamp = tkx.GetDateTime(0);
                    lastUser = tkx[bv.axad(36834)].ToString();
                }
                catch
                {
                    // If any read or cast fails, serverStamp is set to localStamp so the two
                    // compare equal and the update goes ahead.
                    serverStamp = localStamp;
                }
            }

            tkx.Close();

            // The stamps are compared as text in the bv.axad(63509) format, so differences finer
            // than that format shows do not count as a mismatch.
            serverStampText = serverStamp.ToString(bv.axad(63509));
            localStampText = localStamp.ToString(bv.axad(63509));

            tkp.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;

            tld[bv.axad(57337)] = chkAutoRef.Checked;
            tld[bv.axad(57324)] = tqb.Value.Date;
            tld[bv.axad(84861)] = tqb.Value.Date;
            tld[bv.axad(32655)] = tqq.Value.Date;
            tld[bv.axad(57223)] = tqb.Value.Date;
            tld[bv.axad(16723)] = exchangeRate;
            tld.EndEdit();

            // Each entry is both the tkp parameter name and the tld column after passing through
            // bv.axad, as in InsertMaster.
            int[] masterFields =
            {
                49854, 57337, 18157, 20400, 16512, 16555, 20099, 94122, 32655, 20122,
                16780, 57328, 20221, 64495, 36219, 97854, 32867, 18393, 97968, 98009,
                57324, 97826, 98000, 16761, 16723, 97846, 18874, 93508, 94115, 84861,
                93552, 19586, 20449, 20466, 20431, 20351, 97922, 20372, 20225, 20443,
                57232, 19620, 20277, 17250, 16814, 20148, 57223, 36886
            };

            foreach (int field in masterFields)
            {
                string column = bv.axad(field);
                tkp.Parameters[column].Value = tld[column];
            }

            if (chkAutoRef.Checked)
            {
                // With chkAutoRef checked, this value is sent empty instead of the row's value.
                tkp.Parameters[bv.axad(99872)].Value = "";
            }
            else
            {
                tkp.Parameters[bv.axad(99872)].Value = tld[bv.axad(99872)];
            }

            tkp.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            if (serverStampText == localStampText)
            {
                try
                {
                    if (bTransactionOk)
                    {
                        tkp.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }
            else
            {
                // On a mismatch the transaction is rolled back here and bTransactionOk is cleared, so
                // SaveDetails and InsertPosting are skipped and SaveRecord takes its no-commit
                // path.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + lastUser, FrmMain.psTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                    MessageBoxDefaultButton.Button1);

                try
                {
                    bTransactionOk = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                RestoreDocument();
            }
        }

        /// <summary>
        /// Makes three passes over tlc, one for each RowStateFilter, and sends each row through its
        /// own command. At the end the filter is set back to CurrentRows. Each command gets the
        /// transaction only when its pass has rows, since an empty pass never executes it.
        /// </summary>
        private void SaveDetails()
        {
            tld = (DataRowView)this.BindingContext[toj].Current;

            //deleted lines
            tlc.RowStateFilter = DataViewRowState.Deleted;
            if (tlc.Count > 0)
            {
                tkj.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < tlc.Count; i++)
            {
                // In the Deleted view a DataRowView reads the row's original version, so the
                // stored value is available even though the row is deleted.
                tkj.Parameters[bv.axad(36886)].Value = tlc[i][bv.axad(36886)];
                try
                {
                    if (bTransactionOk)
                    {
                        tkj.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            int[] detailFields =
            {
                18336, 33032, 4525, 16512, 16555, 19815, 4542, 53514, 53507, 18279,
                16602, 16636, 17250, 17172, 18387, 53722, 18361, 33108, 18393, 17979,
                93545, 93467, 93462, 93452, 60844, 17936
            };

            //new lines
            string location = "";
            tlc.RowStateFilter = DataViewRowState.Added;
            if (tlc.Count > 0)
            {
                tki.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < tlc.Count; i++)
            {
                try
                {
                    // A blank value is replaced by the header row's value in that column and
                    // committed into the line. Editing an Added row leaves it Added, so it stays
                    // in this filtered view and the loop count is unchanged.
                    location = tlc[i][bv.axad(18393)].ToString().Trim();
                }
                catch
                {
                    location = "";
                }

                if (string.IsNullOrEmpty(location))
                {
                    tlc[i][bv.axad(18393)] = tld[bv.axad(18393)];
                    tlc[i].EndEdit();
                }

                tki.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                foreach (int field in detailFields)
                {
                    string column = bv.axad(field);
                    tki.Parameters[column].Value = tlc[i][column];
                }
                // On top of the shared detail columns, each new line gets fixed values: tqb's
                // date, the header's value, false, 0, the line's own value under two parameters,
                // tmv and the save's stamp.
                tki.Parameters[bv.axad(98009)].Value = tqb.Value.Date;
                tki.Parameters[bv.axad(40268)].Value = tld[bv.axad(40268)];
                tki.Parameters[bv.axad(36219)].Value = false;
                tki.Parameters[bv.axad(18874)].Value = 0;
                tki.Parameters[bv.axad(93508)].Value = tlc[i][bv.axad(16602)];
                tki.Parameters[bv.axad(18322)].Value = tlc[i][bv.axad(16602)];
                tki.Parameters[bv.axad(93552)].Value = tmv;
                tki.Parameters[bv.axad(50447)].Value = 0;
                tki.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (bTransactionOk)
                    {
                        tki.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            //changed lines
            tlc.RowStateFilter = DataViewRowState.ModifiedCurrent;
            if (tlc.Count > 0)
            {
                tkk.Transaction = FrmMain.pTransaction;
            }

            for (int i = 0; i < tlc.Count; i++)
            {
                tkk.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                foreach (int field in detailFields)
                {
                    string column = bv.axad(field);
                    tkk.Parameters[column].Value = tlc[i][column];
                }
                tkk.Parameters[bv.axad(98009)].Value = tqb.Value.Date;
                tkk.Parameters[bv.axad(40268)].Value = tld[bv.axad(40268)];
                tkk.Parameters[bv.axad(36219)].Value = false;
                tkk.Parameters[bv.axad(18874)].Value = 0;
                tkk.Parameters[bv.axad(18322)].Value = tlc[i][bv.axad(16602)];
                tkk.Parameters[bv.axad(93508)].Value = tlc[i][bv.axad(16602)];
                tkk.Parameters[bv.axad(93552)].Value = tmv;
                // Unlike the insert pass, which sends 0, the update sends the line's own value
                // here and identifies the line by its 36886 column.
                tkk.Parameters[bv.axad(50447)].Value = tlc[i][bv.axad(50447)];
                tkk.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                tkk.Parameters[bv.axad(36886)].Value = tlc[i][bv.axad(36886)];

                try
                {
                    if (bTransactionOk)
                    {
                        tkk.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            // Resetting the filter to CurrentRows shows every live line in the grid again; if it
            // stayed on ModifiedCurrent, other lines would be hidden.
            tlc.RowStateFilter = DataViewRowState.CurrentRows;
        }

        /// <summary>
        /// Binds the posting from the save's state: tmk next to the rounded totalAmount, which is
        /// itself sent under two parameters, plus taxAmount and the combined tqj.Text. It also
        /// sends the reference captured at the start of SaveRecord, the header row's two values
        /// passed in as sourceCode and sourceId, and FrmMain.pszLocation.
        /// </summary>
        private void InsertPosting(string reference, string sourceCode, string sourceId)
        {
            tkq.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
            tkq.Parameters[bv.axad(36619)].Value = tmk;
            tkq.Parameters[bv.axad(18336)].Value = totalAmount;
            tkq.Parameters[bv.axad(17172)].Value = taxAmount;
            tkq.Parameters[bv.axad(63532)].Value = totalAmount;
            tkq.Parameters[bv.axad(4525)].Value = tqj.Text;
            tkq.Parameters[bv.axad(18157)].Value = sourceCode;
            tkq.Parameters[bv.axad(42904)].Value = tmy;
            tkq.Parameters[bv.axad(63704)].Value = true;
            tkq.Parameters[bv.axad(36219)].Value = true;
            tkq.Parameters[bv.axad(63697)].Value = false;
            tkq.Parameters[bv.axad(63693)].Value = sourceId;
            tkq.Parameters[bv.axad(53548)].Value = reference;
            tkq.Parameters[bv.axad(41169)].Value = tqb.Value.Date;
            tkq.Parameters[bv.axad(32655)].Value = tqq.Value.Date;
            tkq.Parameters[bv.axad(57223)].Value = tqb.Value.Date;
            tkq.Parameters[bv.axad(33350)].Value = 0;
            // This parameter is sent as a database null rather than a date.
            tkq.Parameters[bv.axad(57324)].Value = DBNull.Value;
            tkq.Parameters[bv.axad(63739)].Value = true;
            tkq.Parameters[bv.axad(18279)].Value = FrmMain.pszLocation;
            tkq.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;

            try
            {
                if (bTransactionOk)
                {
                    tkq.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
    }
}
