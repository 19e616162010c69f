#pragma warning disable 1591

using System;

namespace LorveNia
{
    partial class FrmSalesDemoRT
    {
        private void kfm()
        {
            // view and jwx are the same DataView, so every RowStateFilter change below also
            // changes what jwx indexes and what any control bound to it shows.
            System.Data.DataView view = jwx;
            // With the Deleted filter, the view shows only deleted rows and yields their original
            // values. That is how the key of a removed row can still be read below.
            view.RowStateFilter = System.Data.DataViewRowState.Deleted;
            // The command joins the shared transaction only when at least one row passes the
            // filter.
            if (jwx.Count > 0)
            {
                jur.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < jwx.Count; i++)
            {
                // Deleted rows are matched by this key column alone. The update pass below sends
                // the same key as its last parameter.
                jur.Parameters[bv.axad(36886)].Value = jwx[i][bv.axad(36886)];
                try { if (jxk) { jur.ExecuteNonQuery(); } }
                catch (Exception except) { RollbackWithMessage(except.Message); }
            }
            jwx.RowStateFilter = System.Data.DataViewRowState.Added;
            if (jwx.Count > 0)
            {
                juq.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < jwx.Count; i++)
            {
                juq.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                juq.Parameters[bv.axad(18336)].Value = jwx[i][bv.axad(18336)];
                juq.Parameters[bv.axad(4525)].Value = jwx[i][bv.axad(4525)];
                juq.Parameters[bv.axad(4542)].Value = jwx[i][bv.axad(4542)];
                juq.Parameters[bv.axad(53514)].Value = jwx[i][bv.axad(53514)];
                juq.Parameters[bv.axad(18279)].Value = jwx[i][bv.axad(18279)];
                juq.Parameters[bv.axad(33428)].Value = jwx[i][bv.axad(33428)];
                // Only the date part of kab is stored. The time of day is dropped.
                juq.Parameters[bv.axad(36002)].Value = kab.Value.Date;
                juq.Parameters[bv.axad(19073)].Value = jwy[bv.axad(19073)];
                juq.Parameters[bv.axad(36219)].Value = kah.Checked;
                juq.Parameters[bv.axad(16602)].Value = jwx[i][bv.axad(16602)];
                juq.Parameters[bv.axad(16636)].Value = jwx[i][bv.axad(16636)];
                juq.Parameters[bv.axad(113808)].Value = jwx[i][bv.axad(113808)];
                juq.Parameters[bv.axad(53722)].Value = jwx[i][bv.axad(53722)];
                juq.Parameters[bv.axad(18387)].Value = jwx[i][bv.axad(18387)];
                juq.Parameters[bv.axad(33108)].Value = jwx[i][bv.axad(33108)];
                juq.Parameters[bv.axad(84158)].Value = jwx[i][bv.axad(84158)];
                juq.Parameters[bv.axad(111094)].Value = jwx[i][bv.axad(18336)];
                juq.Parameters[bv.axad(19815)].Value = jwx[i][bv.axad(19815)];
                juq.Parameters[bv.axad(18393)].Value = jwx[i][bv.axad(18393)];
                juq.Parameters[bv.axad(114559)].Value = jwx[i][bv.axad(114559)];
                juq.Parameters[bv.axad(17936)].Value = jwx[i][bv.axad(17936)];
                juq.Parameters[bv.axad(17979)].Value = jwx[i][bv.axad(17979)];
                juq.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try { if (jxk) { juq.ExecuteNonQuery(); } }
                catch (Exception except) { RollbackWithMessage(except.Message); }
            }
            jwx.RowStateFilter = System.Data.DataViewRowState.ModifiedCurrent;
            if (jwx.Count > 0)
            {
                jus.Transaction = FrmMain.pTransaction;
            }
            for (int i = 0; i < jwx.Count; i++)
            {
                jus.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                jus.Parameters[bv.axad(18336)].Value = jwx[i][bv.axad(18336)];
                jus.Parameters[bv.axad(4525)].Value = jwx[i][bv.axad(4525)];
                jus.Parameters[bv.axad(4542)].Value = jwx[i][bv.axad(4542)];
                jus.Parameters[bv.axad(53514)].Value = jwx[i][bv.axad(53514)];
                jus.Parameters[bv.axad(18279)].Value = jwx[i][bv.axad(18279)];
                jus.Parameters[bv.axad(33428)].Value = jwx[i][bv.axad(33428)];
                jus.Parameters[bv.axad(36002)].Value = kab.Value.Date;
                jus.Parameters[bv.axad(19073)].Value = jwy[bv.axad(19073)];
                jus.Parameters[bv.axad(36219)].Value = kah.Checked;
                jus.Parameters[bv.axad(16602)].Value = jwx[i][bv.axad(16602)];
                jus.Parameters[bv.axad(16636)].Value = jwx[i][bv.axad(16636)];
                jus.Parameters[bv.axad(113808)].Value = jwx[i][bv.axad(113808)];
                jus.Parameters[bv.axad(53722)].Value = jwx[i][bv.axad(53722)];
                jus.Parameters[bv.axad(18387)].Value = jwx[i][bv.axad(18387)];
                jus.Parameters[bv.axad(33108)].Value = jwx[i][bv.axad(33108)];
                jus.Parameters[bv.axad(84158)].Value = jwx[i][bv.axad(84158)];
                jus.Parameters[bv.axad(111094)].Value = jwx[i][bv.axad(18336)];
                jus.Parameters[bv.axad(19815)].Value = jwx[i][bv.axad(19815)];
                jus.Parameters[bv.axad(18393)].Value = jwx[i][bv.axad(18393)];
                jus.Parameters[bv.axad(114559)].Value = jwx[i][bv.axad(114559)];
                jus.Parameters[bv.axad(17936)].Value = jwx[i][bv.axad(17936)];
                jus.Parameters[bv.axad(17979)].Value = jwx[i][bv.axad(17979)];
                jus.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                jus.Parameters[bv.axad(36886)].Value = jwx[i][bv.axad(36886)];
                try { if (jxk) { jus.ExecuteNonQuery(); } }
                catch (Exception except) { RollbackWithMessage(except.Message); }
            }
            // Resets the shared view to current rows. Without this, the grid stays filtered to the
            // modified rows from the last pass.
            view.RowStateFilter = System.Data.DataViewRowState.CurrentRows;
        }
        private void kfn()
        {
            // Counts through the currency manager, so the count is taken under whatever row filter
            // jwx currently has.
            int rowCount = this.BindingContext[jwx].Count;
            if (rowCount > 0)
            {
                jvi.Transaction = FrmMain.pTransaction;
                jvk.Transaction = FrmMain.pTransaction;
                jvl.Transaction = FrmMain.pTransaction;
                jvn.Transaction = FrmMain.pTransaction;
                jwr.Transaction = FrmMain.pTransaction;
                jxp = false;
            }
            string itemId = "";
            string location = "";
            for (int i = 0; i < rowCount; i++)
            {
                double quantity = 0;
                // A null cell turns into an empty string here and falls back to the session
                // location.
                location = jwx[i][bv.axad(18279)].ToString();
                if (string.IsNullOrEmpty(location))
                {
                    location = FrmMain.pszLocation;
                }
                // A null or non-double cell counts as 0. Because of the check below, such a row
                // then makes no stock update.
                try { quantity = (double)jwx[i][bv.axad(16602)]; }
                catch { quantity = 0; }
                double amount = 0;
                try { amount = (double)jwx[i][bv.axad(84158)]; }
                catch { amount = 0; }
                if (amount > 0 & quantity > 0)
                {
                    double baseUnit = 0;
                    itemId = jwx[i][bv.axad(4542)].ToString();
                    // This cast needs a non-null bool in the column.
                    if ((bool)jwx[i][bv.axad(53722)])
                    {
                        baseUnit = FrmMain.GetBaseUnit(itemId, jwx[i][bv.axad(18387)].ToString().Trim());
                    }
                    // GetBaseUnit is applied only when it returns a positive factor. Zero or a
                    // negative result leaves quantity and amount unchanged.
                    if (baseUnit > 0)
                    {
                        // Converts to base units while keeping the line value. Example: quantity 3
                        // at 120 with a base unit of 12 becomes quantity 36 at 10, and both give
                        // 360.
                        quantity = quantity * baseUnit;
                        amount = amount / baseUnit;
                    }
                    int index = jzw.Find(itemId);
                    if (jwx[i][bv.axad(33108)].ToString().Trim() == bv.axad(64356) || jwx[i][bv.axad(33108)].ToString().Trim() == bv.axad(33145))
                    {
                        double secondQuantity = 0;
                        try { secondQuantity = (double)jwx[i][bv.axad(16636)]; }
                        catch { secondQuantity = 0; }
                        // For these two line types, stock is touched only when jzw.Find locates
                        // the item. An unknown item gets no cost or location update.
                        if (index != -1)
                        {
                            if (jwx[i][bv.axad(18387)].ToString().Trim() == jzw[index][bv.axad(18387)].ToString().Trim())
                            {
                                if (jxk)
                                {
                                    UpdateStockCost(quantity, secondQuantity, amount, itemId);
                                }
                                if (jxk)
                                {
                                    UpdateStockLocation(quantity, secondQuantity, location, itemId);
                                }
                            }
                            else
                            {
                                // The unit differs from jzw's unit for this item, so the two
                                // quantities swap argument positions.
                                if (jxk)
                                {
                                    UpdateStockCost(secondQuantity, quantity, amount, itemId);
                                }
                                if (jxk)
                                {
                                    UpdateStockLocation(secondQuantity, quantity, location, itemId);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (jxk)
                        {
                            UpdateStockCost(quantity, 0, amount, itemId);
                        }
                        if (jxk)
                        {
                            UpdateStockLocation(quantity, 0, location, itemId);
                        }
                    }
                }
                int lineId = 0;
                // A key that is missing or unparsable becomes -1, which skips the write-back. A
                // stored key of -1 is skipped the same way.
                try { lineId = int.Parse(jwx[i][bv.axad(114559)].ToString()); }
                catch { lineId = -1; }
                if (lineId != -1)
                {
                    try
                    {
                        // Writes the quantity as entered, not the base-unit value computed above.
                        jwr.Parameters[bv.axad(114496)].Value = jwx[i][bv.axad(16602)];
                        jwr.Parameters[bv.axad(36886)].Value = lineId;
                        jwr.ExecuteNonQuery();
                    }
                    catch { }
                }
            }
        }
        private void kfo()
        {
            jwl.Transaction = FrmMain.pTransaction;
            for (int i = 0; i < jwx.Count; i++)
            {
                jwl.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                jwl.Parameters[bv.axad(18336)].Value = jwx[i][bv.axad(18336)];
                jwl.Parameters[bv.axad(33032)].Value = jwx[i][bv.axad(84158)];
                jwl.Parameters[bv.axad(4525)].Value = jwx[i][bv.axad(4525)];
                jwl.Parameters[bv.axad(16512)].Value = 0; jwl.Parameters[bv.axad(16555)].Value = 0;
                jwl.Parameters[bv.axad(19815)].Value = ""; jwl.Parameters[bv.axad(4542)].Value = jwx[i][bv.axad(4542)];
                jwl.Parameters[bv.axad(53514)].Value = jwx[i][bv.axad(53514)];
                jwl.Parameters[bv.axad(18279)].Value = jwx[i][bv.axad(18279)];
                jwl.Parameters[bv.axad(98009)].Value = kab.Value.Date;
                jwl.Parameters[bv.axad(40268)].Value = jzr.Text; jwl.Parameters[bv.axad(36219)].Value = true;
                jwl.Parameters[bv.axad(16602)].Value = jwx[i][bv.axad(16602)];
                jwl.Parameters[bv.axad(16636)].Value = jwx[i][bv.axad(16636)];
                if (jwx[i][bv.axad(33108)].ToString() == bv.axad(64356) || jwx[i][bv.axad(33108)].ToString() == bv.axad(33145))
                {
                    int index = jzw.Find(jwx[i][bv.axad(4542)].ToString());
                    if (index != -1)
                    {
                        if (jwx[i][bv.axad(18387)].ToString().Trim() == jzw[index][bv.axad(18387)].ToString().Trim())
                        {
                            jwl.Parameters[bv.axad(57592)].Value = jwx[i][bv.axad(16602)];
                        }
                        else
                        {
                            jwl.Parameters[bv.axad(57592)].Value = jwx[i][bv.axad(16636)];
                        }
                    }
                    else
                    {
                        // Here an item that jzw cannot find falls back to the first quantity
                        // column. The stock pass skips such rows instead.
                        jwl.Parameters[bv.axad(57592)].Value = jwx[i][bv.axad(16602)];
                    }
                }
                else
                {
                    bool useBaseUnit = false;
                    // A null or non-bool cell is treated as false here, so the plain quantity is
                    // stored.
                    try { useBaseUnit = (bool)jwx[i][bv.axad(53722)]; }
                    catch { useBaseUnit = false; }
                    if (useBaseUnit)
                    {
                        double quantity = 0;
                        try { quantity = (double)jwx[i][bv.axad(16602)]; }
                        catch { quantity = 0; }
                        // Unlike the stock update pass, the factor is multiplied in directly. A
                        // base unit of 0 stores 0 here. Example: 3 × 12 stores 36.
                        jwl.Parameters[bv.axad(57592)].Value = quantity * FrmMain.GetBaseUnit(jwx[i][bv.axad(4542)].ToString(), jwx[i][bv.axad(18387)].ToString().Trim());
                    }
                    else
                    {
                        jwl.Parameters[bv.axad(57592)].Value = jwx[i][bv.axad(16602)];
                    }
                }
                jwl.Parameters[bv.axad(93552)].Value = bv.axad(4579);
                jwl.Parameters[bv.axad(17250)].Value = 0;
                jwl.Parameters[bv.axad(17172)].Value = 0;
                jwl.Parameters[bv.axad(49854)].Value = "";
                jwl.Parameters[bv.axad(18387)].Value = jwx[i][bv.axad(18387)];
                jwl.Parameters[bv.axad(53722)].Value = jwx[i][bv.axad(53722)];
                jwl.Parameters[bv.axad(18361)].Value = jwx[i][bv.axad(84158)];
                jwl.Parameters[bv.axad(18393)].Value = "";
                jwl.Parameters[bv.axad(33108)].Value = jwx[i][bv.axad(33108)];
                jwl.Parameters[bv.axad(50447)].Value = 0;
                jwl.Parameters[bv.axad(99872)].Value = "";
                jwl.Parameters[bv.axad(53507)].Value = bv.axad(510300);
                jwl.Parameters[bv.axad(17979)].Value = jwx[i][bv.axad(17979)];
                jwl.Parameters[bv.axad(17936)].Value = jwx[i][bv.axad(17936)];
                jwl.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try { if (jxk) { jwl.ExecuteNonQuery(); } }
                catch (Exception except) { RollbackWithMessage(except.Message); }
            }
        }
        private void kfp()
        {
            jxo = false;
            jxm = false;
            if (jzx.Count > 0)
            {
                this.BindingContext[jzx].CancelCurrentEdit();
                int position = this.BindingContext[jzx].Position;
                if (position != -1)
                {
                    // The neighbouring record number must be read before RejectChanges. Rejecting
                    // an added row removes it from the view and shifts positions.
                    string previousNumber = "";
                    // This test holds for any position of 1 or more. At position 0 there is no
                    // earlier row, so the first row's own number is used.
                    if (position - 1 != -1)
                    {
                        previousNumber = jzx[position - 1][bv.axad(18157)].ToString();
                    }
                    else if (position == 0)
                    {
                        previousNumber = jzx[0][bv.axad(18157)].ToString();
                    }
                    try { jzx[this.BindingContext[jzx].Position].Row.RejectChanges(); }
                    catch { }
                    // kcp is moved back to the captured number only when a new record was being
                    // entered.
                    if (jxe) { jxe = false; kcp.EditValue = previousNumber; }
                }
            }
            jxe = false; jxd = false; jxo = false;
            // The grid is unbound while the detail table is cleared or reloaded, and rebound at
            // the end.
            kcq.DataSource = null;
            jzr.Select();
            if (kaa.InventorySerial.Rows.Count > 0)
            {
                kaa.InventorySerial.Clear();
            }
            if (kaa.InventoryCS.Rows.Count > 0)
            {
                kaa.InventoryCS.Clear();
            }
            // With no header records left, the detail table is emptied. Otherwise the details are
            // reloaded for the number now in jzr.
            if (jzx.Count == 0)
            {
                try { jwx.Table.Clear(); }
                catch { }
                kjl(false);
            }
            else
            {
                eGetRequitonRecords(jzr.Text);
            }
            kcq.DataSource = jwx; jxe = false; jxd = false; jxo = false; jxj = true; jxm = false;
            jxn = false;
            jxl = true;
            RefreshToolbar(jwu);
        }
        private void kfq()
        {
            jxo = false;
            jxm = false;
            jzr.Select();
            kcq.DataSource = null;
            if (jzx.Count > 0)
            {
                this.BindingContext[jzx].CancelCurrentEdit();
                int position = this.BindingContext[jzx].Position;
                if (position != -1)
                {
                    try { jzx[this.BindingContext[jzx].Position].Row.RejectChanges(); }
                    catch { }
                }
            }
            jzr.Select();
            kcq.DataSource = jwx;
        }
        private void kfr()
        {
            if (!jzr.Focused & jwx.Count > 0)
            {
                if (!(jxd | jxe))
                {
                    DataEdit();
                }
                kcr.Focus();
                int position = this.BindingContext[jwx].Position;
                string itemId = "";
                string lineType = "";
                lineType = jwx[position][bv.axad(33108)].ToString();
                if (lineType == bv.axad(18216))
                {
                    itemId = jwx[position][bv.axad(4542)].ToString().Trim();
                    this.BindingContext[jwx].RemoveAt(position);
                    // This loop runs backwards so that RemoveAt does not shift rows not yet
                    // visited. It removes every row linked to the removed item by either of the
                    // two item columns.
                    for (int i = jwx.Count - 1; i >= 0; i--)
                    {
                        if (jwx[i][bv.axad(33428)].ToString().Trim() == itemId | jwx[i][bv.axad(4542)].ToString().Trim() == itemId)
                        {
                            this.BindingContext[jwx].RemoveAt(i);
                        }
                    }
                }
                else if (lineType != bv.axad(64267) && lineType != bv.axad(4577))
                {
                    if (lineType == bv.axad(18222))
                    {
                        // Runs backwards for the same reason. Deleting each row of kad empties
                        // that child list along with this line.
                        for (int i = kad.Count - 1; i >= 0; i--)
                        {
                            kad[i].Delete();
                        }
                    }
                    this.BindingContext[jwx].RemoveAt(position);
                }
                jxo = true;
                jxj = true;
                Calculate_Amount();
                kcr.Focus();
                if (this.BindingContext[jwx].Count > 0)
                {
                    kcr.SelectRow(0);
                    kcr.CloseEditor();
                }
            }
            else
            {
                // A position of -1 means there is no current header record, so there is nothing to
                // delete.
                int position = this.BindingContext[jzx].Position;
                if (position == -1)
                {
                    return;
                }
                if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed) { FrmMain.ConnectionStd.Open(); }
                // Single quotes are doubled because the key is concatenated into the command text
                // as a SQL literal.
                jup.CommandText = bv.axad(510291) + System.Convert.ToString(jzx[position].Row[bv.axad(19073)]).Replace("'", "''") + bv.axad(5791);
                try { jup.ExecuteNonQuery(); }
                catch (Exception except)
                {
                    System.Windows.Forms.MessageBox.Show(except.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }

                jup.CommandText = bv.axad(510307) + System.Convert.ToString(jzx[position].Row[bv.axad(19073)]).Replace("'", "''") + bv.axad(5791);
                try { jup.ExecuteNonQuery(); }
                catch (Exception except)
                {
                    System.Windows.Forms.MessageBox.Show(except.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                // The header row leaves the binding list whether or not either command failed.
                // Failures only produce a message box.
                this.BindingContext[jzx].RemoveAt(position);
                FrmMain.ConnectionStd.Close();
                kcq.DataSource = null;
                jzr.Select();
                if (jzx.Count == 0)
                {
                    try { jwx.Table.Clear(); }
                    catch { }
                    kjl(false);
                }
                else
                {
                    eGetRequitonRecords(jzr.Text);
                }
                kcq.DataSource = jwx; jxe = false; jxd = false; jxo = false; jxj = true; jxm = false;
                jxn = false;
                jxl = true;
                RefreshToolbar(jwu);
            }
        }
        private void kfs()
        {
            jxo = false;
            kea.Focus();
            int rowHandle = kea.FocusedRowHandle;
            kea.SelectRow(rowHandle);
            // jxo stays false while the row is removed and is set again only after the edit state
            // is updated.
            this.BindingContext[kad].RemoveAt(this.BindingContext[kad].Position);
            kea.Focus();
            if (kad.Count > 0)
            {
                kea.SelectRow(0);
            }
            if (!(jxe | jxd))
            {
                DataEdit();
            }
            jxo = true;
            jxj = true;
        }
        private void kft()
        {
            jxo = false;
            kdh.Focus();
            int rowHandle = kdh.FocusedRowHandle;
            kdh.SelectRow(rowHandle);
            // jxo stays false while the row is removed and is set again only after the edit state
            // is updated.
            this.BindingContext[kay].RemoveAt(this.BindingContext[kay].Position);
            kdh.Focus();
            if (kay.Count > 0)
            {
                kdh.SelectRow(0);
            }
            if (!(jxe | jxd))
            {
                DataEdit();
            }
            jxo = true;
            jxj = true;
        }
        private void kfu()
        {
            if (jxo)
            {
                int rowCount = this.BindingContext[jwx].Count;
                if (rowCount != 0)
                {
                    if (jxe | jxd)
                    {
                        jyp = jxb.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        // Only an explicit No discards through kfp. Any other answer saves.
                        if (jyp == System.Windows.Forms.DialogResult.No)
                        {
                            jxj = false;
                            kfp();
                        }
                        else
                        {
                            DataSave();
                        }
                    }
                    else { kfp(); }
                }
            }
            // jxj ends false even though kfp sets it true.
            jxj = false;
            jxl = true;
        }
        private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText refreshText)
        {
            if (jzo.SelectedIndex == 0)
            {
                jxb.RefreshColor(this, refreshText, bv.axad(17597));
            }
            else
            {
                jxb.RefreshColor(this, refreshText, bv.axad(4579));
            }
        }
        private void RepaintParent()
        {
            System.Drawing.Color originalColor = this.ParentForm.BackColor;
            // Switching to a different colour and back makes the parent repaint while leaving its
            // colour unchanged.
            this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
            this.ParentForm.BackColor = originalColor;
        }
        private void FrmSalesDemoRT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Form state, grid sizes and layouts are saved before kfu can prompt about unsaved
            // changes and before the form is disposed.
            jxb.SaveFormState(this, jxx, jxw);
            jxb.SaveGridSize(this.Text + bv.axad(71282), jxv, jxu);
            kfy(true);
            kfu();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesDMRT;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RepaintParent();
            base.Dispose();
        }
        private void kfy(bool save)
        {
            if (save)
            {
                // The registry key combines the prefix, the form caption and the control name.
                // Renaming either one orphans saved layouts.
                kbx.SaveLayoutToRegistry(bv.axad(36935) + this.Text + kbx.Name);
                kbp.SaveLayoutToRegistry(bv.axad(36935) + this.Text + kbp.Name);
                kcr.SaveLayoutToRegistry(bv.axad(36935) + this.Text + kcr.Name);
                kea.SaveLayoutToRegistry(bv.axad(36935) + this.Text + kea.Name);
                kem.SaveLayoutToRegistry(bv.axad(36935) + this.Text + kem.Name);
            }
            else
            {
                // Only kbx and kbp are copied to the streams before the registry restore. Each
                // stream is rewound before writing and again after, so a later read starts at the
                // beginning.
                kes.Seek(0, System.IO.SeekOrigin.Begin);
                kbx.SaveLayoutToStream(kes);
                kes.Seek(0, System.IO.SeekOrigin.Begin);
                ket.Seek(0, System.IO.SeekOrigin.Begin);
                kbp.SaveLayoutToStream(ket);
                ket.Seek(0, System.IO.SeekOrigin.Begin);
                kbx.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + kbx.Name);
                kbp.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + kbp.Name);
                kcr.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + kcr.Name);
                kea.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + kea.Name);
                kem.RestoreLayoutFromRegistry(bv.axad(36935) + this.Text + kem.Name);
            }
        }
        private void GridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridMenuType menuType = e.MenuType;
            if (menuType == DevExpress.XtraGrid.Views.Grid.GridMenuType.Column)
            {
                DevExpress.XtraGrid.Menu.GridViewMenu menu = e.Menu;
                // Items are addressed by position in the stock column menu, so this depends on the
                // grid's built-in item order.
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }
        private void GroupPanelMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != DevExpress.XtraGrid.Views.Grid.GridMenuType.Group) return;
            DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu gridViewHeaderPanelMenu = e.Menu as DevExpress.XtraGrid.Menu.GridViewGroupPanelMenu;
            DevExpress.Utils.Menu.DXMenuItem menuItem = new DevExpress.Utils.Menu.DXMenuItem(bv.axad(36967), new System.EventHandler(OnAccept));
            // The menu is carried in Tag so that OnAccept can reach it from the sender.
            menuItem.Tag = e.Menu;
            gridViewHeaderPanelMenu.Items.Add(menuItem);
        }
    }
}
#pragma warning restore 1591
