public partial class ChildPage05 : BaseForm {
    
    /// <summary>
    /// Rebuilds the opening stock as of the picked date in one ODBC transaction. It deletes the
    /// rows for that date, then loads fixed and flow rows into reportDataSet.InventoryFlow. It
    /// normalises their quantities, computes a running balance for each consecutive run of rows
    /// sharing a key, and inserts one row per filtered result. Any failed step rolls back through
    /// HandleTransactionError.
    /// </summary>
    private void RecalculateCosts2() {
        // 
        // ' === پاکسازي نوار پيشرفت
        // 
        MainForm.ProgressBar.Value = 0;
        // The same lookup value is stamped onto every movement row below and spliced between two
        // fixed strings to build both row filters. So the filters depend on what was stamped.
        string objProductIDs = StringTable.Lookup(724429);
        // 
        // ' === تعریف تاریخ تهیه گزارش
        // 
        System.DateTime VUpdate_ST;
        
        // The clear and the new opening balance rows both use the picked date.
        System.DateTime pickedDate = dateTimePicker1.Value;
        // This is the cut-off one calendar month before the picked date. For example, 15 March
        // gives 15 February. A 31 March pick gives 28 or 29 February, because AddMonths clamps to
        // the month's last day.
        VUpdate_ST = pickedDate.AddMonths(-1);
        
        
        // 
        // ' === ایجاد تراکنش و دستورات در بانک اطلاعاتی
        // 
        System.Data.Odbc.OdbcCommand cmd1 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGet1 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetFix = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdGetFlow = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand cmdClearInvStStorage = new System.Data.Odbc.OdbcCommand();
        cmdGetFix.Connection = MainForm.ConnectionPrimary;
        cmdGet1.Connection = MainForm.ConnectionPrimary;
        cmdGetFlow.Connection = MainForm.ConnectionPrimary;
        cmd1.Connection = MainForm.ConnectionPrimary;
        cmdClearInvStStorage.Connection = MainForm.ConnectionPrimary;
        // cmd1 is the insert run once per filtered opening row at the end. It takes four
        // parameters, bound in order: a 40-character key, two doubles and the picked date.
        cmd1.CommandText = StringTable.Lookup(866408);
        cmd1.Parameters.Add(StringTable.Lookup(24433), System.Data.Odbc.OdbcType.NVarChar, 40);
        cmd1.Parameters.Add(StringTable.Lookup(355625), System.Data.Odbc.OdbcType.Double);
        cmd1.Parameters.Add(StringTable.Lookup(356437), System.Data.Odbc.OdbcType.Double);
        cmd1.Parameters.Add(StringTable.Lookup(30411), System.Data.Odbc.OdbcType.DateTime);
        cmdGetFix.CommandText = StringTable.Lookup(943646);
        cmdClearInvStStorage.CommandText = StringTable.Lookup(868252);
        cmdGet1.CommandText = StringTable.Lookup(943709);
        cmdGet1.Parameters.Add(StringTable.Lookup(28640), System.Data.Odbc.OdbcType.DateTime, 0);
        cmdGetFlow.Parameters.Add(StringTable.Lookup(28640), System.Data.Odbc.OdbcType.DateTime, 0);
        cmdGetFlow.Parameters.Add(StringTable.Lookup(28563), System.Data.Odbc.OdbcType.DateTime, 0);
        cmdClearInvStStorage.Parameters.Add(StringTable.Lookup(30411), System.Data.Odbc.OdbcType.DateTime, 0);
        // The connection may already be open from elsewhere, so it is opened only when closed.
        // Every exit path below closes it.
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed) {
            MainForm.ConnectionPrimary.Open();
        }
        // isReady gates the final commit. HandleTransactionError resets it, so a failure anywhere
        // skips the commit.
        this.isReady = true;
        
        // ADO.NET rejects commands run on a connection with a pending local transaction unless
        // their Transaction property is set. That is why all five commands are attached right
        // after BeginTransaction.
        MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
        
        cmdGetFix.Transaction = MainForm.Transaction;
        cmdGet1.Transaction = MainForm.Transaction;
        cmdGetFlow.Transaction = MainForm.Transaction;
        cmd1.Transaction = MainForm.Transaction;
        cmdClearInvStStorage.Transaction = MainForm.Transaction;
        
        // The clear runs first, keyed on the picked date. If it fails, nothing has been loaded
        // yet, so the method rolls back, closes and returns.
        cmdClearInvStStorage.Parameters[StringTable.Lookup(30411)].Value = pickedDate;
        try {
            cmdClearInvStStorage.ExecuteNonQuery();
        } catch (System.Exception ex) {
            HandleTransactionError(ex.Message);
            MainForm.ConnectionPrimary.Close();
            return;
        }
        // 
        // ' === بروزرسانی گزارش موجودی گدام برای لیست کالاهای فعال سیستم
        // 
        try {
            // Clearing the view's table first keeps rows from an earlier run out of this one. Any
            // error here is swallowed.
            MovementView.Table.Clear();
        } catch (System.Exception ex) {
        }
        try {
            // Each Load below adds the reader's rows to InventoryFlow, merging by primary key if
            // the table has one. The flow queries therefore accumulate rows rather than replacing
            // them.
            reportDataSet.InventoryFlow.Load(cmdGetFix.ExecuteReader());
        } catch (System.Exception ex) {
            HandleTransactionError(ex.Message);
            MainForm.ConnectionPrimary.Close();
            return;
        }
        
        double dis1 = 0;
        
        double subj1 = 0;
        
        double factor1;
        
        int Index = 0;
        
        double balance1;
        
        double qtyBalance1;
        
        double QtyR3;
        
        string norow1;
        
        System.Data.DataSet BatchDataSet;
        
        System.Data.DataTable dtb1;
        
        // Every currently visible movement row gets the one-month-earlier date and the lookup
        // value. The filters further down test that value.
        for (int i = 0; i < MovementView.Count; i++) {
            MovementView[i][StringTable.Lookup(29595)] = VUpdate_ST;
            MovementView[i][StringTable.Lookup(26672)] = objProductIDs;
            MovementView[i].EndEdit();
        }
        MainForm.ProgressBar.Value = 10;
        MovementView.RowFilter = "";
        
        dis1 = 0;
        
        subj1 = 0;
        
        // 
        // ' === دریافت تعداد از فاکتور مانده پایان دوره قبل
        // 
        {
            // The previous-period query uses the cut-off date. Its rows are loaded into
            // detailView's table only long enough to copy two columns across.
            cmdGet1.Parameters[StringTable.Lookup(28640)].Value = VUpdate_ST;
        }
        try {
            detailView.Table.Load(cmdGet1.ExecuteReader());
        } catch (System.Exception ex) {
            HandleTransactionError(ex.Message);
            MainForm.ConnectionPrimary.Close();
            return;
        }
        Index = 0;
        for (int i = 0; i < MovementView.Count; i++) {
            dis1 = 0;
            
            subj1 = 0;
            try {
                // detailView.Find searches on the view's sort key, so this matching assumes that
                // view is sorted on the column holding the key. A row with no match keeps its own
                // values. A failure on one row is swallowed, and the loop moves on.
                Index = detailView.Find(MovementView[i][StringTable.Lookup(24433)]);
                if (Index != -1) {
                    MovementView[i][StringTable.Lookup(353272)] = detailView[Index][StringTable.Lookup(353272)];
                    MovementView[i][StringTable.Lookup(552828)] = detailView[Index][StringTable.Lookup(552828)];
                    MovementView[i].EndEdit();
                }
            } catch (System.Exception ex) {
            }
        }
        try {
            // The lookup rows are cleared once copied, so they do not linger into the next run.
            detailView.Table.Clear();
        } catch (System.Exception ex) {
        }
        MainForm.ProgressBar.Value = 30;
        
        {
            // The flow queries span from the cut-off date to the picked date. Both parameters are
            // set once and reused by all three flow command texts.
            cmdGetFlow.Parameters[StringTable.Lookup(28640)].Value = VUpdate_ST;
            cmdGetFlow.Parameters[StringTable.Lookup(28563)].Value = pickedDate;
        }
        // The first flow query's suffix depends on the state. One suffix is used when the
        // include-all box is checked. Otherwise access level 1 gets its own suffix, and every
        // other level shares a third. MainForm.SelectedCode is concatenated directly into the
        // command text.
        if (checkBoxIncludeAll.Checked) {
            cmdGetFlow.CommandText = StringTable.Lookup(1046129) + MainForm.SelectedCode + StringTable.Lookup(1045242);
        } else if (MainForm.AccessLevel == 1) {
            cmdGetFlow.CommandText = StringTable.Lookup(1046129) + MainForm.SelectedCode + StringTable.Lookup(1044617);
        } else {
            cmdGetFlow.CommandText = StringTable.Lookup(1046129) + MainForm.SelectedCode + StringTable.Lookup(1044200);
        }
        try {
            reportDataSet.InventoryFlow.Load(cmdGetFlow.ExecuteReader());
        } catch (System.Exception ex) {
            HandleTransactionError(ex.Message);
            MainForm.ConnectionPrimary.Close();
            return;
        }
        MainForm.ProgressBar.Value = 70;
        
        // This second flow query has a fixed suffix and runs for every user.
        cmdGetFlow.CommandText = StringTable.Lookup(1043662) + MainForm.SelectedCode + StringTable.Lookup(941410);
        try {
            reportDataSet.InventoryFlow.Load(cmdGetFlow.ExecuteReader());
        } catch (System.Exception ex) {
            HandleTransactionError(ex.Message);
            MainForm.ConnectionPrimary.Close();
            return;
        }
        // With include-all checked, the prefix depends on access level: 1, 4, or any other level.
        // Without it, a separate prefix and suffix pair is used.
        if (checkBoxIncludeAll.Checked) {
            if (MainForm.AccessLevel == 1) {
                cmdGetFlow.CommandText = StringTable.Lookup(1042778) + MainForm.SelectedCode + StringTable.Lookup(1041474);
            } else if (MainForm.AccessLevel == 4) {
                cmdGetFlow.CommandText = StringTable.Lookup(1041132) + MainForm.SelectedCode + StringTable.Lookup(1041474);
            } else {
                cmdGetFlow.CommandText = StringTable.Lookup(1040870) + MainForm.SelectedCode + StringTable.Lookup(1041474);
            }
        } else {
            cmdGetFlow.CommandText = StringTable.Lookup(1039585) + MainForm.SelectedCode + StringTable.Lookup(1039173);
        }
        try {
            reportDataSet.InventoryFlow.Load(cmdGetFlow.ExecuteReader());
        } catch (System.Exception ex) {
            HandleTransactionError(ex.Message);
            MainForm.ConnectionPrimary.Close();
            return;
        }
        MainForm.ProgressBar.Value = 50;
        
        var movements = MovementView;
        // This filter selects the stamped rows. For each row whose key exists in referenceView and
        // whose column 101158 differs from the reference value, a quantity is swapped with its
        // partner column.
        movements.RowFilter = StringTable.Lookup(939844) + objProductIDs + StringTable.Lookup(675629);
        for (int i = 0; i < movements.Count; i++) {
            Index = referenceView.Find(movements[i][StringTable.Lookup(24433)]);
            if (Index != -1 && movements[i][StringTable.Lookup(101158)].ToString() != referenceView[Index][StringTable.Lookup(101158)].ToString()) {
                dis1 = 0;
                try {
                    // A failed parse leaves dis1 at 0, so the else branch is tried. If the second
                    // parse also fails, dis1 keeps a value of 0 or below and nothing is swapped.
                    dis1 = double.Parse(movements[i][StringTable.Lookup(353272)].ToString());
                } catch (System.Exception ex) {
                }
                if (dis1 > 0) {
                    // This is a swap. For example, 5 in 353272 and 2 in 552713 become 2 and 5.
                    // Column 101158 then takes the reference value, so a second pass would not
                    // match this row again.
                    movements[i][StringTable.Lookup(353272)] = movements[i][StringTable.Lookup(552713)];
                    movements[i][StringTable.Lookup(552713)] = dis1;
                    movements[i][StringTable.Lookup(101158)] = referenceView[Index][StringTable.Lookup(101158)];
                } else {
                    try {
                        dis1 = double.Parse(movements[i][StringTable.Lookup(353170)].ToString());
                    } catch (System.Exception ex) {
                    }
                    if (dis1 > 0) {
                        movements[i][StringTable.Lookup(353170)] = movements[i][StringTable.Lookup(552725)];
                        movements[i][StringTable.Lookup(552725)] = dis1;
                        movements[i][StringTable.Lookup(101158)] = referenceView[Index][StringTable.Lookup(101158)];
                    }
                }
                movements[i].EndEdit();
            }
        }
        
        movements.RowFilter = StringTable.Lookup(939958) + objProductIDs + StringTable.Lookup(675629);
        for (int j = 0; j < movements.Count; j++) {
            // Rows are scaled only when GetRateFactor returns more than 1. Only one column is
            // scaled: 353272 if it is positive, otherwise 353170. For example, a quantity of 3
            // with factor 12 becomes 36, rounded to MainForm.MaxItems digits.
            factor1 = MainForm.GetRateFactor(movements[j][StringTable.Lookup(24433)].ToString(), movements[j][StringTable.Lookup(101158)].ToString());
            if (factor1 > 1) {
                // ' === محاسبه حاصل ضرب تعداد در ضریب تبدیل در فاکتورهای فراخوان
                dis1 = 0;
                
                subj1 = 0;
                
                try {
                    dis1 = double.Parse(movements[j][StringTable.Lookup(353272)].ToString());
                } catch (System.Exception ex) {
                }
                try {
                    subj1 = double.Parse(movements[j][StringTable.Lookup(353170)].ToString());
                } catch (System.Exception ex) {
                }
                if (dis1 > 0) {
                    movements[j][StringTable.Lookup(353272)] = System.Math.Round(dis1 * factor1, MainForm.MaxItems, MainForm.RoundingMode);
                    movements[j].EndEdit();
                } else if (subj1 > 0) {
                    movements[j][StringTable.Lookup(353170)] = System.Math.Round(subj1 * factor1, MainForm.MaxItems, MainForm.RoundingMode);
                    movements[j].EndEdit();
                }
            }
        }
        MainForm.ProgressBar.Value = 60;
        
        // 
        // ' === محاسبه جمع اسناد با شماره سند یکسان
        // 
        movements.RowFilter = "";
        // The running totals restart whenever the column 24433 value changes. They are only
        // correct if this sort order keeps rows with the same value adjacent.
        movements.Sort = StringTable.Lookup(1006613);
        balance1 = 0;
        qtyBalance1 = 0;
        QtyR3 = 0;
        norow1 = "";
        for (int i = 0; i < movements.Count; i++) {
            dis1 = 0;
            subj1 = 0;
            QtyR3 = 0;
            try {
                dis1 = double.Parse(movements[i][StringTable.Lookup(353272)].ToString());
            } catch (System.Exception ex) {
            }
            try {
                subj1 = double.Parse(movements[i][StringTable.Lookup(353170)].ToString());
            } catch (System.Exception ex) {
            }
            try {
                QtyR3 = double.Parse(movements[i][StringTable.Lookup(552828)].ToString());
            } catch (System.Exception ex) {
            }
            if (norow1 == movements[i][StringTable.Lookup(24433)].ToString()) {
                // Within a run, the balance adds in minus out, rounded through decimal. For
                // example, a first row with in 10 and out 0 gives 10, and a next row with in 0 and
                // out 4 gives 6.
                balance1 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(balance1 + dis1 - subj1), MainForm.MaxItems, MainForm.RoundingMode));
                if (dis1 > 0) {
                    // The quantity balance rises by column 552828 on rows with a positive in, and
                    // falls by it otherwise. So 5 then 2 gives 3.
                    qtyBalance1 += QtyR3;
                } else {
                    qtyBalance1 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(qtyBalance1 - QtyR3), MainForm.DecimalPlaces, MainForm.RoundingMode));
                }
            } else {
                norow1 = movements[i][StringTable.Lookup(24433)].ToString();
                // A new key restarts both totals from this row alone. A row with no positive in
                // starts the quantity total negative.
                balance1 = System.Convert.ToDouble(System.Math.Round(System.Convert.ToDecimal(dis1 - subj1), MainForm.MaxItems, MainForm.RoundingMode));
                if (dis1 > 0) {
                    qtyBalance1 = QtyR3;
                } else {
                    qtyBalance1 = QtyR3 * -1;
                }
                // When a new key starts, the previous row closes the last run. It copies its
                // 552783 value into 552790, zeroes both if that value is exactly 0.01 or -0.01,
                // and is flagged in 552861.
                if (i > 0) {
                    dis1 = 0;
                    try {
                        dis1 = double.Parse(movements[i - 1][StringTable.Lookup(552783)].ToString());
                    } catch (System.Exception ex) {
                    }
                    movements[i - 1][StringTable.Lookup(552790)] = movements[i - 1][StringTable.Lookup(552783)];
                    if (dis1 == 0.01 || dis1 == -0.01) {
                        movements[i - 1][StringTable.Lookup(552783)] = 0;
                        movements[i - 1][StringTable.Lookup(552790)] = 0;
                    }
                    movements[i - 1][StringTable.Lookup(552861)] = true;
                    movements[i - 1].EndEdit();
                }
            }
            // The final row has no following key to close its run, so it is closed here with the
            // running quantity balance.
            if (i == movements.Count - 1) {
                movements[i][StringTable.Lookup(552790)] = qtyBalance1;
                movements[i][StringTable.Lookup(552861)] = true;
            }
            // On the final row, a zero balance zeroes all three columns, including the 552790
            // value written just above.
            if (i == movements.Count - 1 && balance1 == 0) {
                balance1 = 0;
                movements[i][StringTable.Lookup(29676)] = 0;
                movements[i][StringTable.Lookup(552783)] = 0;
                movements[i][StringTable.Lookup(552790)] = 0;
                qtyBalance1 = 0;
            } else {
                // Every other row stores the running balance. A negative or zero quantity total is
                // stored as 0 in 552783.
                movements[i][StringTable.Lookup(29676)] = balance1;
                if (qtyBalance1 > 0) {
                    movements[i][StringTable.Lookup(552783)] = qtyBalance1;
                } else {
                    movements[i][StringTable.Lookup(552783)] = 0;
                }
            }
            movements[i].EndEdit();
        }
        MainForm.ProgressBar.Value = 70;
        
        // 
        // ' === بروزرسانی جدول موجودی اول دوره با حصول کالاهای
        // 
        
        BatchDataSet = new System.Data.DataSet();
        new LorveNia.DataSetHelper(ref BatchDataSet);
        
        string ImportMainTableName = StringTable.Lookup(553208);
        
        dtb1 = new System.Data.DataTable(ImportMainTableName);
        
        // Copy() returns a table belonging to no DataSet, so it can be added here. Adding the
        // original table, which belongs to reportDataSet, would throw.
        dtb1 = reportDataSet.AllTables[ImportMainTableName].Copy();
        BatchDataSet.Tables.Add(dtb1);
        System.Data.DataView openingRows = dtb1.DefaultView;
        openingRows.RowFilter = StringTable.Lookup(933018);
        
        {
            for (int i = 0; i < openingRows.Count; i++) {
                // The progress value stays between 0 and 99. Integer division is safe because the
                // loop body only runs when Count is at least 1.
                MainForm.ProgressBar.Value = i * 100 / openingRows.Count;
                
                {
                    // Each insert takes the row's key, the clamped quantity balance from 552783,
                    // the running balance from 29676, and the picked date.
                    cmd1.Parameters[StringTable.Lookup(24433)].Value = openingRows[i][StringTable.Lookup(24433)];
                    cmd1.Parameters[StringTable.Lookup(355625)].Value = openingRows[i][StringTable.Lookup(552783)];
                    cmd1.Parameters[StringTable.Lookup(356437)].Value = openingRows[i][StringTable.Lookup(29676)];
                    cmd1.Parameters[StringTable.Lookup(30411)].Value = pickedDate;
                }
                try {
                    cmd1.ExecuteNonQuery();
                } catch (System.Exception ex) {
                    // An error rolls back and clears isReady, so the commit below is skipped. The
                    // loop itself continues with the remaining rows.
                    HandleTransactionError(ex.Message);
                }
            }
        }
        
        // ' === ذخیره سازی تراکنش پایگاه داده
        // 
        if (this.isReady) {
            try {
                MainForm.Transaction.Commit();
            } catch (System.Exception ex) {
                HandleTransactionError(ex.Message);
            }
        }
        MainForm.ConnectionPrimary.Close();
    }
    
    private void HandleTransactionError(string e)
    {
        // Clearing isReady first means any later commit attempt in the same run is skipped. The
        // rollback's own exception is swallowed, since the transaction may already have been
        // rolled back by an earlier error. Callers close the connection themselves.
        this.isReady = false;
        try {
            MainForm.Transaction.Rollback();
        } catch (System.Exception ex) {
        }
        System.Windows.Forms.MessageBox.Show(e, MainForm.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
    }
    
    private void OnDatePickerLeave(object sender, System.EventArgs e)
    {
        // The period adjustment runs only while button2 is visible. GetPeriodSE.Process receives
        // the picked month as text.
        if (button2.Visible) {
            
            System.DateTime TempDate;
            
            TempDate = dateTimePicker1.Value;
            
            LorveNia.GetPeriodSE periodHandler = new LorveNia.GetPeriodSE();
            
            periodHandler.Process(dateTimePicker1.Value.Month.ToString());
            TempDate.AddYears(TempDate.Year - periodHandler.StartDate.Year);
            dateTimePicker1.Value = TempDate;
        }
        // 
        // ' === انتخاب متن قرار گرفته در نوار تاریخ
        // 
        if (((System.Windows.Forms.DateTimePicker)sender).Focused) {
            System.Windows.Forms.SendKeys.Send(StringTable.Lookup(686613));
        }
    }
    
    private void OnDatePickerEnter(object sender, System.EventArgs e)
    {
        // 
        // ' === انتخاب متن قرار گرفته در نوار تاریخ
        // 
        if (((System.Windows.Forms.DateTimePicker)sender).Focused) {
            System.Windows.Forms.SendKeys.Send(StringTable.Lookup(686613));
        }
    }
    
    private void OnEditorEnter(object sender, System.EventArgs e)
    {
        {
            // Both casts throw InvalidCastException if this handler is attached to any other
            // control type. SelectAll makes the next keystroke replace the whole value.
            var editor = (DevExpress.XtraEditors.BaseEdit)(AmountTextBox2)sender;
            editor.SelectAll();
        }
    }
}
