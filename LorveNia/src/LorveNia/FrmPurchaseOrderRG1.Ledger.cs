/*
 * Posts the ledger lines and per-item book figures that a saved purchase order produces, and
 * handles some of the form's lookup, currency and display events. SaveGLEntries and
 * SaveWastageGLEntries both reuse the shared cmdGL command: for each entry they overwrite the same
 * twelve parameters and run it, so no value carries over from the previous entry. Each run is
 * skipped when dsOk is false, and a failure is reported through ShowError without stopping the
 * rest. UpdateProductBook and UpdateWastageBooks read a product row through cmdProduct and write
 * adjusted totals back through cmdSetBook, attaching both commands to FrmMain.pTransaction first.
 * The event handlers share the TouchClick, PopupTouchClick, ExchangePopupClick and
 * OthersFormFocused flags to decide when CalculateTotals runs.
 */
using System;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseOrderRG1 : MDIForm
    {
        /// <summary>
        /// Builds the ledger lines for the order. Amounts from the filtered dvBuyer view are
        /// grouped by account key and posted, followed by optional lines for customer discount,
        /// discount, the order's own account, local cost and a non-default buyer type. The groups
        /// live in the parallel arrays memBuy and memAmt: index j of one matches index j of the
        /// other, and cnt is the last used index.
        /// </summary>
        void SaveGLEntries()
        {
            double mAmt = 0;
            string txt="";

            // Only the date part of the picker value is used, so every line of this save carries
            // the same date with the time of day dropped.
            DateTime dt = trxDate.Value.Date;

            double amt = 0, amt1 = 0;

            // Both arrays start with ten slots. Slots past cnt stay null or zero and are never
            // posted, because every posting loop stops at cnt.
            double[] memAmt=new double[10] ;
            string[] memBuy=new string[10] ;

            // cnt starts at -1 so the first new key lands in slot 0.
            int cnt=-1,i, j;

            bool bExist = false;

            // The filter applies only to this pass and is cleared right after it.
            dvBuyer.RowFilter = StringTable.Get(63734);

            for (i = 0; i < dvBuyer.Count; i++)
            {

                try
                {
                    // Each row amount is rounded through decimal to FrmMain.piDecimal places using
                    // the FrmMain.pMRound midpoint rule. A missing, null or non-double value makes
                    // the cast throw and counts as 0 for that row, which is still grouped under
                    // its key.
                    amt1 = Convert.ToDouble(Math.Round(Convert.ToDecimal((double)dvBuyer[i][StringTable.Get(63631)]), FrmMain.piDecimal, FrmMain.pMRound));
                }
                catch
                {
                    amt1 = 0;
                }
                // amt keeps the rounded running total of all rows, which is later compared with
                // the order total. Example: rows of 10, 5 and 2.5 give amt 17.5.
                amt = Convert.ToDouble(Math.Round(Convert.ToDecimal(amt + amt1), FrmMain.piDecimal, FrmMain.pMRound));
                bExist = false;
                // Linear search over every slot. Unused slots hold null and never equal a trimmed
                // key, so only filled groups can match.
                for (j = 0; j < memBuy.Length; j++)
                {
                    if (memBuy[j] == dvBuyer[i][StringTable.Get(19815)].ToString().Trim())
                    {
                        bExist = true;
                        try
                        {
                            // The group total is re-rounded after each addition so it stays at
                            // piDecimal places. The empty catch leaves the group unchanged if the
                            // conversion throws.
                            memAmt[j] = Convert.ToDouble(Math.Round(Convert.ToDecimal(memAmt[j] + amt1), FrmMain.piDecimal, FrmMain.pMRound));
                        }
                        catch
                        { }
                        break;
                    }
                }
                if (!bExist)
                {
                    // A new key takes the next slot. When cnt reaches the array length, both
                    // arrays double together so their indexes stay aligned; the eleventh key grows
                    // them from 10 to 20 slots. Example: rows with keys A 10, B 5 and A 2.5 leave
                    // memBuy A, B and memAmt 12.5, 5, with cnt 1.
                    cnt++;
                    if (cnt >= memBuy.Length)
                    {
                        Array.Resize(ref memBuy, memBuy.Length * 2);
                        Array.Resize(ref memAmt, memAmt.Length * 2);
                    }
                    memBuy[cnt] = dvBuyer[i][StringTable.Get(19815)].ToString().Trim();
                    try
                    {
                        memAmt[cnt] = amt1;
                    }
                    catch { }
                    
                }

            }
            // Clearing the filter leaves dvBuyer showing all rows, not whatever filter it had
            // before this method ran.
            dvBuyer.RowFilter = "";

            // When an exchange rate is set and the grouped total differs from pTotal plus pAmt
            // minus pDiscount and pCustomerDisc, the whole difference is taken off the first group
            // so the posted lines add up to that target. Example: amt 100.02 against a target of
            // 100 lowers memAmt[0] by 0.02.
            if (exchRate != 0 && amt != pTotal + (pAmt - pDiscount - pCustomerDisc))
            {
                memAmt[0] = Convert.ToDouble(Math.Round(Convert.ToDecimal(memAmt[0] - (amt - (pTotal + pAmt - pDiscount - pCustomerDisc))), FrmMain.piDecimal, FrmMain.pMRound));

            }
            for (i = 0; i <= cnt; i++)
            {
                // mAmt is the rounded sum of all groups after that adjustment. It is posted only
                // in the non-perpetual branch.
                mAmt = Convert.ToDouble(Math.Round(Convert.ToDecimal(mAmt + memAmt[i]), FrmMain.piDecimal, FrmMain.pMRound));      
            }

            string dtl_txt = txtNote.Text;
            // With FrmMain.pbPerpetual set, each group becomes its own line. Otherwise one
            // combined line of mAmt goes to the purchase account.
            if (FrmMain.pbPerpetual)
            {
                // The loop runs to cnt inclusive; with no buyer rows cnt stays -1 and no group
                // lines are posted.
                for (j = 0; j <= cnt; j++)
                {

                    cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                    cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                    cmdGL.Parameters[StringTable.Get(49763)].Value = dt;

                    
                    // A blank group key falls back to the control account and its stored name. Any
                    // other key is used as the account id, and its name is looked up through
                    // FrmMain.GetAccountName.
                    if (string.IsNullOrEmpty(memBuy[j]))
                    {
                        cmdGL.Parameters[StringTable.Get(61259)].Value = ctrlAccountId;
                        cmdGL.Parameters[StringTable.Get(61249)].Value = ctrlAccountName;
                    }
                    else
                    {
                        cmdGL.Parameters[StringTable.Get(61259)].Value = memBuy[j];
                        cmdGL.Parameters[StringTable.Get(61249)].Value = FrmMain.GetAccountName(memBuy[j]);
                    }
                    cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                    // Grouped amounts go in the parameter keyed 61289, with the one keyed 61281
                    // set to 0. The order-account and local-cost lines further down use the
                    // opposite pair.
                    cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                    cmdGL.Parameters[StringTable.Get(61289)].Value = memAmt[j];
                    // payID and the two values copied from editGLFrom are the same on every line
                    // of this save.
                    cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                    cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                    cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                    cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;



                    try
                    {
                        // With dsOk false the parameters are still filled but nothing is written.
                        if (dsOk)
                        {
                            cmdGL.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        // ShowError receives only the message and the method goes on with the next
                        // entry, so a failed line does not undo lines already executed here.
                        ShowError(ex.Message);
                    }


                }
            }
            else
            {
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
                cmdGL.Parameters[StringTable.Get(61259)].Value = purchaseAccountId;
                cmdGL.Parameters[StringTable.Get(61249)].Value = purchaseAccountName; 
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                // Non-perpetual mode posts only the combined total, so the per-account split is
                // not kept in the ledger.
                cmdGL.Parameters[StringTable.Get(61289)].Value = mAmt;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            // Runs only for a positive customer discount; a zero or negative value posts nothing.
            if (pCustomerDisc > 0)
            {
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
                try
                {
                    // The account comes from editGLFrom when that field holds text. An empty or
                    // DBNull field, or a lookup that throws, falls back to the discount account.
                    txt = editGLFrom[StringTable.Get(19586)].ToString().Trim();
                }
                catch
                {
                    txt = "";
                }
                if (string.IsNullOrEmpty(txt))
                {
                    cmdGL.Parameters[StringTable.Get(61259)].Value = discountAccountId;
                    cmdGL.Parameters[StringTable.Get(61249)].Value = discountAccountName;
                   
                }
                else
                {
                    cmdGL.Parameters[StringTable.Get(61259)].Value = txt;
                    // When the account comes from editGLFrom, the name sent is the customer box
                    // text rather than a looked-up account name.
                    cmdGL.Parameters[StringTable.Get(61249)].Value = txtCustomer.Text;
                }
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                cmdGL.Parameters[StringTable.Get(61289)].Value = pCustomerDisc;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;


                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }


            }

            if (pDiscount > 0)
            {
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
                // chkVat decides where the discount is posted: the VAT account when checked, the
                // storage-loss account otherwise.
                if (chkVat.Checked)
                {
                    cmdGL.Parameters[StringTable.Get(61259)].Value = vatAccountId;
                    cmdGL.Parameters[StringTable.Get(61249)].Value = vatAccountName;
                }
                else
                {
                    cmdGL.Parameters[StringTable.Get(61259)].Value = storageLossAccountId;
                    cmdGL.Parameters[StringTable.Get(61249)].Value = storageLossAccountName;
                }
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                cmdGL.Parameters[StringTable.Get(61289)].Value = pDiscount;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;


                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            txt = "";
           
            try
            {
                // Reads the account field of the order row at the form's current position. If
                // there is no current row, or the field is null or not a string, the index or cast
                // throws and txt stays empty, so the receivable account is used.
                txt = (string)dvOrder[this.BindingContext[dvOrder].Position][StringTable.Get(97968)];
            }
            catch { }

            cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
            cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
            cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
            if (string.IsNullOrEmpty(txt))
            {
                cmdGL.Parameters[StringTable.Get(61259)].Value = receivableAccountId;
                cmdGL.Parameters[StringTable.Get(61249)].Value = receivableAccountName;
            }
            else
            {
                cmdGL.Parameters[StringTable.Get(61259)].Value = txt;
                cmdGL.Parameters[StringTable.Get(61249)].Value = FrmMain.GetAccountName(txt);
            }
            cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
            // This line is posted whenever the method runs, even when pAmt is 0, with pAmt in the
            // 61281 parameter and 0 in 61289.
            cmdGL.Parameters[StringTable.Get(61281)].Value = pAmt; 
            cmdGL.Parameters[StringTable.Get(61289)].Value = 0;
            cmdGL.Parameters[StringTable.Get(42904)].Value = payID; 
            cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
            cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
            cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;


            try
            {
                if (dsOk)
                {
                    cmdGL.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

            // Local Cost

            if (pLocalCost > 0)
            {
                // Runs only for a positive pLocalCost. The account name is looked up from
                // localCostAccountId each time.
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
                cmdGL.Parameters[StringTable.Get(61259)].Value = localCostAccountId;
                cmdGL.Parameters[StringTable.Get(61249)].Value = FrmMain.GetAccountName(localCostAccountId);
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = pLocalCost; 
                cmdGL.Parameters[StringTable.Get(61289)].Value = 0;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID; 

                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            // Index 0 and no selection both skip this pair. Any other buyer type posts pAmt twice
            // with the amount sides swapped: first against the receivable account, then against
            // the account chosen in cboBuyerAccount.
            if (cboBuyerType.SelectedIndex != 0 && cboBuyerType.SelectedIndex != -1)
            {
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
                cmdGL.Parameters[StringTable.Get(61259)].Value = receivableAccountId;
                cmdGL.Parameters[StringTable.Get(61249)].Value = receivableAccountName;
                // Both lines of the pair carry the note plus a fixed string and the text of
                // cboBuyerType1.
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt + StringTable.Get(64276) + cboBuyerType1.Text;
                cmdGL.Parameters[StringTable.Get(61289)].Value = pAmt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID; 
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dt;
                // cboBuyerAccount must have a selected value, because ToString on a null one
                // throws here, outside the try around the execution. The account name is sent as
                // empty text.
                cmdGL.Parameters[StringTable.Get(61259)].Value = cboBuyerAccount.SelectedValue.ToString();
                cmdGL.Parameters[StringTable.Get(61249)].Value = "";
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt + StringTable.Get(64276) + cboBuyerType1.Text;
                cmdGL.Parameters[StringTable.Get(61289)].Value = 0;
                cmdGL.Parameters[StringTable.Get(61281)].Value = pAmt;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID; 
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;

                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

        }

        /// <summary>
        /// Posts the ledger lines for the debit-note rows in dvDebitNote. The column keyed 17172 is
        /// split between storage loss and VAT by a row filter. Each item key then gets a line to
        /// its category account, or to the receivable account when dvCategory has no match.
        /// </summary>
        void SaveWastageGLEntries()
        {
            double amt1 = 0;


            DateTime dtl = trxDate.Value.Date;

            double amt = 0;

            double amtB = 0;

            double amtE = 0;

            // The first pass totals column 17172 over the rows the view shows at this point. Null
            // or non-double values count as 0.
            for (int i = 0; i < dvDebitNote.Count; i++)
            {

                amt1 = 0;
                try
                {
                    amt1 = (double)dvDebitNote[i][StringTable.Get(17172)];
                }
                catch
                { }

                amt += amt1;
            }
            // The second pass applies a filter and totals the same column into amtB, which is
            // posted to the VAT account. The filter is cleared afterwards.
            dvDebitNote.RowFilter = StringTable.Get(880075);
            for (int i = 0; i < dvDebitNote.Count; i++)
            {
                amt1 = 0;
                try
                {
                    amt1 = (double)dvDebitNote[i][StringTable.Get(17172)];
                }
                catch
                { }
                amtB += amt1;
            }

            dvDebitNote.RowFilter = "";

            string dtl_txt = txtNote.Text;

            // Storage loss gets what remains after amtB. Example: amt 50 and amtB 20 post 30 here
            // and 20 to the VAT account below; if amtB equals amt, only the VAT line is posted.
            if (amt - amtB > 0)
            {
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dtl;
                cmdGL.Parameters[StringTable.Get(61259)].Value = storageLossAccountId;
                cmdGL.Parameters[StringTable.Get(61249)].Value = storageLossAccountName;
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                cmdGL.Parameters[StringTable.Get(61289)].Value = (amt - amtB);
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;


                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }

            if (amtB > 0)
            {
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dtl;
                cmdGL.Parameters[StringTable.Get(61259)].Value = vatAccountId;
                cmdGL.Parameters[StringTable.Get(61249)].Value = vatAccountName;
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                cmdGL.Parameters[StringTable.Get(61281)].Value = 0;
                cmdGL.Parameters[StringTable.Get(61289)].Value = amtB;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;


                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }


            int k = 0;

            bool bExist = false;

            double[] memAmt = new double[10];
            string[] memBuy = new string[10];

            int drow = -1;
            // Groups the unfiltered rows by the key column 113606, using the same parallel-array
            // scheme as SaveGLEntries, with drow as the last used index.
            for (int i = 0; i < dvDebitNote.Count; i++)
            {

                bExist = false;
                for (int j = 0; j < memBuy.Length; j++)
                {
                    if (memBuy[j] == dvDebitNote[i][StringTable.Get(113606)].ToString().Trim())
                    {
                        bExist = true;

                        amtE = 0;
                        // The amount added for each row depends on a type column: when it equals
                        // string-table entry 877128, column 93467 is read, otherwise 18336. A
                        // failed read leaves amtE at 0.
                        if (dvDebitNote[i][StringTable.Get(113662)].ToString() == StringTable.Get(877128))
                        {
                            try
                            {
                                amtE = (double)dvDebitNote[i][StringTable.Get(93467)];
                            }
                            catch
                            { }
                        }
                        else
                        {
                            try
                            {
                                amtE = (double)dvDebitNote[i][StringTable.Get(18336)];
                            }
                            catch
                            { }
                        }
                        amt1 = 0;
                        try
                        {
                            amt1 = (double)dvDebitNote[i][StringTable.Get(17172)];
                        }
                        catch
                        { }
                        // Each row's amtE plus its 17172 value is rounded before it is added, and
                        // the group total is not re-rounded, so a group is the sum of individually
                        // rounded row amounts.
                        memAmt[j] += Convert.ToDouble(Math.Round(Convert.ToDecimal(amtE + amt1), FrmMain.piDecimal, FrmMain.pMRound));
                        break;
                    }
                }
                if (!bExist)
                {
                    drow++;
                    if (drow >= memBuy.Length)
                    {
                        Array.Resize(ref memBuy, memBuy.Length * 2);
                        Array.Resize(ref memAmt, memAmt.Length * 2);
                    }
                    memBuy[drow] = dvDebitNote[i][StringTable.Get(113606)].ToString().Trim();

                    amtE = 0;
                    if (dvDebitNote[i][StringTable.Get(113662)].ToString() == StringTable.Get(877128))
                    {
                        try
                        {
                            amtE = (double)dvDebitNote[i][StringTable.Get(93467)];
                        }
                        catch
                        { }
                    }
                    else
                    {
                        try
                        {
                            amtE = (double)dvDebitNote[i][StringTable.Get(18336)];
                        }
                        catch
                        { }
                    }
                    amt1 = 0;
                    try
                    {
                        amt1 = (double)dvDebitNote[i][StringTable.Get(17172)];
                    }
                    catch
                    { }
                    memAmt[drow] = Convert.ToDouble(Math.Round(Convert.ToDecimal(amtE + amt1), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }

            int w = -1;

            for (k = 0; k <= drow; k++)
            {

                // DataView.Find searches dvCategory's sort key and returns -1 when no row matches.
                // dvCategory therefore needs its Sort set to the column these keys are matched
                // against.
                w = dvCategory.Find(memBuy[k]);
                if (w != -1)
                {
                    // A matched category row supplies the account id from column 19628, and the
                    // name is looked up by that id.
                    cmdGL.Parameters[StringTable.Get(61259)].Value = dvCategory[w][StringTable.Get(19628)];
                    cmdGL.Parameters[StringTable.Get(61249)].Value = FrmMain.GetAccountName(dvCategory[w][StringTable.Get(19628)].ToString());
                }
                else
                {
                    cmdGL.Parameters[StringTable.Get(61259)].Value = receivableAccountId;
                    cmdGL.Parameters[StringTable.Get(61249)].Value = receivableAccountName;
                }
                cmdGL.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdGL.Parameters[StringTable.Get(61266)].Value = StringTable.Get(96524);
                cmdGL.Parameters[StringTable.Get(49763)].Value = dtl;
                cmdGL.Parameters[StringTable.Get(61311)].Value = dtl_txt;
                // Category lines put the amount in 61281 and 0 in 61289, the reverse of the
                // storage-loss and VAT lines above.
                cmdGL.Parameters[StringTable.Get(61281)].Value = memAmt[k];
                cmdGL.Parameters[StringTable.Get(61289)].Value = 0;
                cmdGL.Parameters[StringTable.Get(42904)].Value = payID;
                cmdGL.Parameters[StringTable.Get(20400)].Value = editGLFrom[StringTable.Get(20400)];
                cmdGL.Parameters[StringTable.Get(18393)].Value = editGLFrom[StringTable.Get(18393)];
                cmdGL.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;


                try
                {
                    if (dsOk)
                    {
                        cmdGL.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }


            }

        }

        /// <summary>
        /// Adds mAmt to one product's book figures. It reads the current row for sKey and, when a
        /// row exists, writes back the period column and the column keyed 93760 increased by mAmt.
        /// The column keyed 51048 is increased by mAmt only for the default buyer type.
        /// </summary>
        void UpdateProductBook(double mAmt, string sKey)
        {
            int degTmp = 0;

            double amt = 0;
            double recAmt = 0;
            double blc = 0;

            bool bExit = true;

            // The period column name is a fixed prefix plus bookPeriod, so each book period
            // updates its own column while the other columns are shared.
            string bookColumn = StringTable.Get(93775) + bookPeriod.ToString();

            // The query text is built by joining string-table pieces around the column name and
            // sKey, and it runs inside FrmMain.pTransaction.
            cmdProduct.CommandText = StringTable.Get(93096) + bookColumn + StringTable.Get(92744) + sKey + StringTable.Get(5791);
            cmdProduct.Transaction = FrmMain.pTransaction;
            readerPrd = cmdProduct.ExecuteReader();
            if (readerPrd.Read())
            {

                try
                {
                    // Every value is parsed from its text form. A null, empty or non-numeric value
                    // throws and leaves the variable at its initial 0.
                    blc = Double.Parse(readerPrd[StringTable.Get(93760)].ToString());
                }
                catch
                { }

                try
                {
                    recAmt = Double.Parse(readerPrd[StringTable.Get(51048)].ToString());
                }
                catch
                { }
                try
                {
                    amt = Double.Parse(readerPrd[bookColumn].ToString());
                }
                catch
                { }

                try
                {
                    degTmp = Int32.Parse(readerPrd[StringTable.Get(36886)].ToString());
                }
                catch
                { }

                // bExit is cleared only when a row was read. With no matching row, the method
                // returns after closing the reader and no update runs.
                bExit = false;
            }
            // The reader is closed before the update command is prepared, on both the found and
            // not-found paths.
            readerPrd.Close();
            if (bExit) return;

            cmdSetBook.Transaction = FrmMain.pTransaction;

            cmdSetBook.CommandText = StringTable.Get(92782) + bookColumn + StringTable.Get(92674);

            cmdSetBook.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
            // Example: mAmt 5, with a period value of 10, a 93760 value of 40 and a 51048 value of
            // 30, writes 15 and 45. The 51048 column becomes 35 when the buyer type index is 0 or
            // below, and stays 30 for any later buyer type.
            cmdSetBook.Parameters[StringTable.Get(93775)].Value = mAmt + amt;

            cmdSetBook.Parameters[StringTable.Get(93760)].Value = mAmt + blc;

            if (cboBuyerType.SelectedIndex > 0)
            {
                cmdSetBook.Parameters[StringTable.Get(51048)].Value = recAmt;
            }
            else
            {
                cmdSetBook.Parameters[StringTable.Get(51048)].Value = mAmt + recAmt;
            }

            cmdSetBook.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
            // degTmp is written back as read, so that column keeps its stored value.
            cmdSetBook.Parameters[StringTable.Get(36886)].Value = degTmp;

            try
            {
                if (dsOk)
                {
                    cmdSetBook.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

        }

        /// <summary>
        /// Performs the same book update as UpdateProductBook once per item key of dvDebitNote.
        /// Each key's total is the sum of columns 18336 and 93467 over its rows.
        /// </summary>
        void UpdateWastageBooks()
        {
            double itemWQty, itemWAmt;

            string bookColumn;
            bool bExit = true;

            bool bExist = false;

            double[] memAmt = new double[10];
            string[] memBuy = new string[10];

            int drow = -1, i, j;


            for (i = 0; i < dvDebitNote.Count; i++)
            {

                bExist = false;
                for (j = 0; j < memBuy.Length; j++)
                {
                    if (memBuy[j] == dvDebitNote[i][StringTable.Get(113606)].ToString().Trim())
                    {
                        bExist = true;

                        itemWQty = 0;
                        itemWAmt = 0;

                        // These casts have no try, so each row must hold doubles in both columns
                        // or the method throws here.
                        itemWQty = (double)dvDebitNote[i][StringTable.Get(18336)];
                        itemWAmt = (double)dvDebitNote[i][StringTable.Get(93467)];

                        memAmt[j] += itemWQty + itemWAmt;
                        break;
                    }
                }
                if (!bExist)
                {
                    drow++;
                    if (drow >= memBuy.Length)
                    {
                        Array.Resize(ref memBuy, memBuy.Length * 2);
                        Array.Resize(ref memAmt, memAmt.Length * 2);
                    }
                    memBuy[drow] = dvDebitNote[i][StringTable.Get(113606)].ToString().Trim();

                    itemWQty = 0;
                    itemWAmt = 0;

                    itemWQty = (double)dvDebitNote[i][StringTable.Get(18336)];
                    itemWAmt = (double)dvDebitNote[i][StringTable.Get(93467)];
                    memAmt[drow] = itemWQty + itemWAmt;
                }
            }

            bookColumn = StringTable.Get(93775) + bookPeriod.ToString();

            double amt = 0, recAmt = 0, blc = 0;
            int degTmp = 0;

            // amt, recAmt, blc, degTmp and bExit are declared once outside the loop. The reads
            // below assign them only when a row is found and a value parses.
            for (i = 0; i <= drow; i++)
            {
                cmdProduct.CommandText = StringTable.Get(93096) + bookColumn + StringTable.Get(92744) + memBuy[i] + StringTable.Get(5791);
                cmdProduct.Transaction = FrmMain.pTransaction;
                // Each key runs its own query, and the reader is closed before the update, as in
                // UpdateProductBook.
                readerPrd = cmdProduct.ExecuteReader();
                if (readerPrd.Read())
                {

                    try
                    {
                        blc = Double.Parse(readerPrd[StringTable.Get(93760)].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        recAmt = Double.Parse(readerPrd[StringTable.Get(51048)].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        amt = Double.Parse(readerPrd[bookColumn].ToString());
                    }
                    catch
                    { }

                    try
                    {
                        degTmp = Int32.Parse(readerPrd[StringTable.Get(36886)].ToString());
                    }
                    catch
                    { }

                    bExit = false;
                }
                readerPrd.Close();
                // bExit starts true and is cleared by the first successful read; while it is true,
                // a key gets no update.
                if (bExit) continue;

                cmdSetBook.Transaction = FrmMain.pTransaction;

                cmdSetBook.CommandText = StringTable.Get(92782) + bookColumn + StringTable.Get(92674);

                cmdSetBook.Parameters[StringTable.Get(36834)].Value = FrmMain.psEmployee_id;
                cmdSetBook.Parameters[StringTable.Get(93775)].Value = memAmt[i] + amt;
                cmdSetBook.Parameters[StringTable.Get(93760)].Value = memAmt[i] + blc;
                // Unlike UpdateProductBook, this method increases the 51048 value regardless of
                // buyer type.
                cmdSetBook.Parameters[StringTable.Get(51048)].Value = memAmt[i] + recAmt;
                cmdSetBook.Parameters[StringTable.Get(36750)].Value = FrmMain.pdTimeStamp;
                cmdSetBook.Parameters[StringTable.Get(36886)].Value = degTmp;

                try
                {
                    if (dsOk)
                    {
                        cmdSetBook.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex.Message);
                }
            }


        }

        /// <summary>
        /// When the buyer code editor holds focus, totals are recomputed unless a touch click or
        /// another form is active. The order matching the entered code is then looked up.
        /// </summary>
        void txtBuyerCode_Leave(object sender, EventArgs e)
        {

            bool bIsTouchWithPopup;

            bIsTouchWithPopup = txtBuyerCode.EditorContainsFocus;

            if (bIsTouchWithPopup)
            {
                if (!TouchClick && !OthersFormFocused)
                {
                    CalculateTotals();
                }
            }
            // The same focus property is checked again after CalculateTotals, before searching for
            // the order.
            if (txtBuyerCode.EditorContainsFocus)
            {   
                FindOrder(txtBuyerCode.EditValue);
            }
        }

        void Lookup_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // ProcessTabKey(true) moves focus to the next control in tab order once the lookup
            // popup closes.
            this.ProcessTabKey(true);
        }

        /// <summary>
        /// Positions dvOrderSearch on the row whose sort key matches sVar, then loads and
        /// redisplays the order. Nothing happens when dvOrder is empty.
        /// </summary>
        void FindOrder(object sVar)
        {
            int TotalRow = dvOrder.Count;

            if (TotalRow > 0)
            {
                this.BindingContext[dvOrderSearch].Position = dvOrderSearch.Find(sVar);

                // With PopupTouchClick false, any later currency selection change returns early
                // from cboCurrency_SelectedIndexChanged until the combo is clicked again.
                PopupTouchClick = false;
                if (!FrmMain.pbIsEmpty)
                {
                    // The order is loaded only when FrmMain.pbIsEmpty is false, while RefreshView
                    // runs in both cases.
                    LoadSelectedOrder();
                }
                RefreshView();
            }
        }

        void SetExchangeRate(string currency)
        {
            // The rate is fetched for the date part of the transaction date, reached through its
            // short-date text. A returned rate of 0 is replaced by 1, so this method never leaves
            // a zero rate.
            this.exchRate = FrmMain.GetBuyingRate(currency, DateTime.Parse(txtTrxDate.Value.ToShortDateString()));

            if (this.exchRate == 0)
            {
                this.exchRate = 1;
            }
            // Both rate boxes show the same text. When an order row is current, the rate and
            // currency are also written into that row.
            txtBuyingRate.Text = this.exchRate.ToString();
            txtBuyingRate.Refresh();
            txtCurencyRate.Text = txtBuyingRate.Text;

            if (this.BindingContext[dvOrder].Position != -1)
            {
                dvOrder[this.BindingContext[dvOrder].Position][StringTable.Get(16723)] = this.exchRate;
                dvOrder[this.BindingContext[dvOrder].Position][StringTable.Get(16761)] = currency;
            }
        }

        void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RateChanged is cleared first and set again only when the change came through the
            // exchange popup; any other change leaves it false.
            RateChanged = false;

            // The rate is refreshed only when the combo is focused and the popup was used. Totals
            // are then recomputed unless a touch click or another form is active.
            if (cboExchange.Focused && ExchangePopupClick)
            {
                SetExchangeRate(cboExchange.SelectedValue.ToString());
            }

            if (!ExchangePopupClick) return;

            RateChanged = true;

            if (TouchClick == true 
                || OthersFormFocused == true) return;

            CalculateTotals();    
        }

        /// <summary>
        /// Follows the same sequence as the exchange combo, keyed on PopupTouchClick, which
        /// cboCurrency_Click sets and FindOrder clears.
        /// </summary>
        void cboCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            RateChanged = false;

            if (cboCurrency.Focused && PopupTouchClick)
            {
                SetExchangeRate(cboCurrency.SelectedValue.ToString());
            }

            if (!PopupTouchClick) return;

            RateChanged = true;

            if (TouchClick == true
                ||
                OthersFormFocused == true) return;

            CalculateTotals();
        }

        void cboCurrency_Click(object sender, EventArgs e)
        {
            PopupTouchClick = true;
        }

        /// <summary>
        /// Rewrites each amount box using the format from string-table entry 18363. Text that
        /// Double.Parse cannot read under the current culture, including an empty box, is shown as
        /// 0 in that format.
        /// </summary>
        void FormatAmounts()
        {
            Double amt;

            try
            {
                amt = Double.Parse(txtTotalAmt.Text);
            }
            catch
            {
                amt = 0;
            }
            // Example: an empty box becomes 0 in the chosen format, and one holding 12.5 keeps its
            // value in the new format. The quantity box txtTotalQty uses the same format as the
            // money boxes.
            txtTotalAmt.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtBalance.Text);
            }
            catch
            {
                amt = 0;
            }
            txtBalance.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtPrice.Text);
            }
            catch
            {
                amt = 0;
            }
            txtPrice.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtTotalQty.Text);
            }
            catch
            {
                amt = 0;
            }
            txtTotalQty.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtPaymentAmt.Text);
            }
            catch
            {
                amt = 0;
            }
            txtPaymentAmt.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtBalanceAmt.Text);
            }
            catch
            {
                amt = 0;
            }
            txtBalanceAmt.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtCCharge.Text);
            }
            catch
            {
                amt = 0;
            }
            txtCCharge.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtLocalCost.Text);
            }
            catch
            {
                amt = 0;
            }
            txtLocalCost.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtDiscountAmt.Text);
            }
            catch
            {
                amt = 0;
            }
            txtDiscountAmt.Text = amt.ToString(StringTable.Get(18363));

            try
            {
                amt = Double.Parse(txtCustomerDiscAmt.Text);
            }
            catch
            {
                amt = 0;
            }
            txtCustomerDiscAmt.Text = amt.ToString(StringTable.Get(18363));
        }

    }
}
