/*
 * Posts the ledger lines and stock updates for an inventory requisition through commands that
 * share FrmMain.pTransaction. tInsert and tInsert2 group the rows of vDV by account and write the
 * entries through MyCmd9, one as debits against credits and the other the reverse. tAddInventory
 * works out an item's cost and writes it through MyCmd2. tUpdateStockDetail updates or inserts one
 * stock row for an item and reference code. All of them fill command parameters by name before
 * each execute. Every write runs only while vIsTran is true, and tAddInventory sets it to false
 * after a rollback.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;

using DevExpress.XtraEditors;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmInventoryReq : MDIForm
    {
        /// <summary>
        /// Writes one debit line for the whole Quantity total against the selected transaction
        /// type, then one credit line per distinct account. A failing write shows its message and
        /// the remaining lines are still attempted.
        /// </summary>
        void tInsert()
        {
            MiscTable TT = new MiscTable();
            // If nothing is selected or the cast fails, TT stays a new MiscTable, and its Code and
            // Description go into the header line as they are.
            try { TT = (MiscTable)cmbTranType.SelectedItem ?? TT; } catch { }
           
            DateTime d2 = txtDate.Value;
            // The loop starts and ends on the same day, so its body runs exactly once, with d1
            // equal to the date part of txtDate.Value.
            for (DateTime d1 = d2.Date; d1.Date <= d2.Date; d1 = d1.AddDays(1))
            {
                string tDescription;
                // The memo joins the form's title, a "~" and the caption of whichever radio button
                // is chosen.
                if (rdoCredit.Checked) { tDescription = this.Text + "~" + rdoCredit.Text; } else { tDescription = this.Text + "~" + rdoDebit.Text; }

                // The arrays are sized to the row count because each row can open at most one
                // slot. tNo stays -1 when vDV is empty, so no account lines are written then.
                double[,] tAmount = new double[vDV.Count, 2];
                string[] tAccountNo = new string[vDV.Count];
                int tNo = -1;
                double tAmt = 0;
                vTotalAmount = 0;
                // This groups rows by trimmed AccountNo into one slot per account, and tNo is the last
                // slot used. For example, rows A:5, B:3 and A:2 give A=7 and B=3, with tNo=1 and
                // vTotalAmount=10.
                for (int i = 0; i < vDV.Count; i++)
                {
                    // A Quantity that is not a boxed double, such as DBNull, makes the cast throw.
                    // That row then adds 0 to the total, and its slot update below is dropped by
                    // an empty catch.
                    try { tAmt = (double)vDV[i]["Quantity"]; } catch { tAmt = 0; }
                    vTotalAmount = vTotalAmount + tAmt;
                    bool tHasAccountNo = false;
                    for (int j = 0; j < tAccountNo.Length; j++)
                    {
                        // Unused slots hold null, which never equals a string, so only accounts
                        // that are already stored can match. A DBNull AccountNo becomes an empty
                        // string and gets a slot of its own.
                        if (tAccountNo[j] == vDV[i]["AccountNo"].ToString().Trim())
                        {
                            tHasAccountNo = true;
                            try { tAmount[j, 0] = tAmount[j, 0] + (double)vDV[i]["Quantity"]; }
                            catch { }
                            break;
                        }
                    }
                    if (!tHasAccountNo)
                    {
                        tNo = tNo + 1;
                        tAccountNo[tNo] = vDV[i]["AccountNo"].ToString().Trim();
                        try { tAmount[tNo, 0] = (double)vDV[i]["Quantity"]; }
                        catch { }
                    }
                }

                MyCmd9.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                MyCmd9.Parameters["@code"].Value = "00000";
                // The header line puts vDRV's TransactionNo in @d2, while the account lines below
                // put the posting date there.
                MyCmd9.Parameters["@d2"].Value = vDRV["TransactionNo"];
                MyCmd9.Parameters["@t2"].Value = TT.Code;
                MyCmd9.Parameters["@gl"].Value = TT.Description;
                MyCmd9.Parameters["@memo"].Value = tDescription;
                // The header debits the full total, and the account lines credit their shares.
                // With A=7 and B=3 the header debits 10 and the lines credit 7 and 3.
                MyCmd9.Parameters["@prov_debit"].Value = vTotalAmount;
                MyCmd9.Parameters["@prov_credit"].Value = 0;
                MyCmd9.Parameters["@fault"].Value = cmbGLAccount.Text;
                MyCmd9.Parameters[bv.axad(20400)].Value = vDRV[bv.axad(20400)];
                MyCmd9.Parameters[bv.axad(18393)].Value = vDRV[bv.axad(18393)];
                MyCmd9.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;


                // When vIsTran is false, nothing is executed but the parameters are still
                // assigned.
                try { if (vIsTran) { MyCmd9.ExecuteNonQuery(); } }
                catch (Exception e) { ShowErrorMessage(e.Message); }


                      for (int i = 0; i <= tNo; i++)
                    {
                        MyCmd9.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                        MyCmd9.Parameters["@code"].Value = "00000";
                        MyCmd9.Parameters["@d2"].Value = d1;
						// An empty account number falls back to vP_GLAccountNo and
						// vP_GLAccountName. Otherwise the account's name is looked up through
						// FrmMain.GetAccountName.
						if (string.IsNullOrEmpty(tAccountNo[i])) {
                            MyCmd9.Parameters["@t2"].Value = vP_GLAccountNo;
                            MyCmd9.Parameters["@gl"].Value = vP_GLAccountName;
                        }
                        else
                        {
                            MyCmd9.Parameters["@t2"].Value = tAccountNo[i];
                            MyCmd9.Parameters["@gl"].Value = FrmMain.GetAccountName(tAccountNo[i]);
                        }
						
                        MyCmd9.Parameters["@memo"].Value = tDescription;
                        // Each account line credits the sum gathered in its slot and debits zero.
                        MyCmd9.Parameters["@prov_credit"].Value = tAmount[i, 0];
                        MyCmd9.Parameters["@prov_debit"].Value = 0;
                        MyCmd9.Parameters["@fault"].Value = cmbGLAccount.Text;
                        MyCmd9.Parameters[bv.axad(20400)].Value = vDRV[bv.axad(20400)];
                        MyCmd9.Parameters[bv.axad(18393)].Value = vDRV[bv.axad(18393)];


                        MyCmd9.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;
                        try { if (vIsTran) { MyCmd9.ExecuteNonQuery(); } }
                        catch (Exception e) { ShowErrorMessage(e.Message); }
                    }
            }
        }

        /// <summary>
        /// Mirrors tInsert using the Amount column and reversing the sides. It writes one debit
        /// line per distinct account first, then a single credit line for the whole total against
        /// the selected transaction type.
        /// </summary>
        void tInsert2()
        {
            MiscTable TT = new MiscTable();
            try { TT = (MiscTable)cmbTranType.SelectedItem ?? TT; } catch { }
           
            DateTime d2 = txtDate.Value;
            for (DateTime d1 = d2.Date; d1.Date <= d2.Date; d1 = d1.AddDays(1))
            {
                string tDescription;
                if (rdoCredit.Checked) { tDescription = this.Text + "~" + rdoCredit.Text; } else { tDescription = this.Text + "~" + rdoDebit.Text; }

                double[,] tAmount = new double[vDV.Count, 2];
                string[] tAccountNo = new string[vDV.Count];
                int tNo = -1;
                double tAmt = 0;
                vTotalAmount = 0;

                for (int i = 0; i < vDV.Count; i++)
                {
                    // A non-double Amount counts as 0 in the total, in the same way as Quantity in
                    // tInsert.
                    try { tAmt = (double)vDV[i]["Amount"]; }
                    catch { tAmt = 0; }
                    vTotalAmount = vTotalAmount + tAmt;

                    bool tHasAccountNo = false;
                    for (int j = 0; j < tAccountNo.Length; j++)
                    {
                        if (tAccountNo[j] == vDV[i]["AccountNo"].ToString().Trim())
                        {
                            tHasAccountNo = true;
                            try { tAmount[j, 0] = tAmount[j, 0] + (double)vDV[i]["Amount"]; }
                            catch { }
                            break;
                        }
                    }
                    if (!tHasAccountNo)
                    {
                        tNo = tNo + 1;
                        tAccountNo[tNo] = vDV[i]["AccountNo"].ToString().Trim();
                        try { tAmount[tNo, 0] = (double)vDV[i]["Amount"]; }
                        catch { }
                    }
                }
				
                // Account lines come first here. tNo of -1, for an empty vDV, skips them and
                // leaves only the header credit of 0.
                for (int i = 0; i <= tNo; i++)
                {
                    MyCmd9.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                    MyCmd9.Parameters["@code"].Value = "00000";
					
                    MyCmd9.Parameters["@d2"].Value = d1;
					if (string.IsNullOrEmpty(tAccountNo[i])) {
                        MyCmd9.Parameters["@t2"].Value = vP_GLAccountNo;
                        MyCmd9.Parameters["@gl"].Value = vP_GLAccountName;
                    }
                    else
                    {
                        MyCmd9.Parameters["@t2"].Value = tAccountNo[i];
                        MyCmd9.Parameters["@gl"].Value = FrmMain.GetAccountName(tAccountNo[i]);
                    }
					  
					
                    MyCmd9.Parameters["@memo"].Value = tDescription;
					MyCmd9.Parameters["@prov_credit"].Value = 0;
                    // The grouped sum for the account goes in as a debit, with zero credit.
                    MyCmd9.Parameters["@prov_debit"].Value = tAmount[i, 0];

                    MyCmd9.Parameters["@fault"].Value = cmbGLAccount.Text;
                    MyCmd9.Parameters[bv.axad(20400)].Value = vDRV[bv.axad(20400)];
                    MyCmd9.Parameters[bv.axad(18393)].Value = vDRV[bv.axad(18393)];


                    MyCmd9.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;
                    try { if (vIsTran) { MyCmd9.ExecuteNonQuery(); } }
                    catch (Exception e) { ShowErrorMessage(e.Message); }
                }

                MyCmd9.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                MyCmd9.Parameters["@code"].Value = "00000";
                // The header line is written last and uses TransactionNo in @d2, like the header
                // in tInsert.
                MyCmd9.Parameters["@d2"].Value = vDRV["TransactionNo"];
                MyCmd9.Parameters["@t2"].Value = TT.Code;
                MyCmd9.Parameters["@gl"].Value = TT.Description;
                MyCmd9.Parameters["@memo"].Value = tDescription;

                MyCmd9.Parameters["@prov_debit"].Value = 0;
                // For rows A:5, B:3 and A:2 this gives debits A=7 and B=3, followed by this credit
                // of 10.
                MyCmd9.Parameters["@prov_credit"].Value = vTotalAmount;

				MyCmd9.Parameters["@fault"].Value = cmbGLAccount.Text;
                MyCmd9.Parameters[bv.axad(20400)].Value = vDRV[bv.axad(20400)];
                MyCmd9.Parameters[bv.axad(18393)].Value = vDRV[bv.axad(18393)];
				MyCmd9.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;
				
                try { if (vIsTran) { MyCmd9.ExecuteNonQuery(); } }
                catch (Exception e) { ShowErrorMessage(e.Message); }
            }
        }

        /// <summary>
        /// Works out the cost figures for one item and writes them through MyCmd2, using pQty,
        /// pUnitCost and the stock row read through MyCmd1. If no stock row exists, it rolls back
        /// the shared transaction and clears vIsTran, which stops this write and every later one.
        /// </summary>
        void tAddInventory(double pQty, double pAmount, double pUnitCost, string pItemCode)
        {
            double tLater = 0;
            double tDBMoney = 0;
            double tUPrice = 0;
            double tDBQty = 0;
            double tDBAmount = 0;
            double tAmount = 0;

            int tIsHave = -1;
            int tCost = 0;
            // If the item is not found in AccDV, or its costing field does not parse as an
            // integer, FrmMain.piCost is used.
            int nCC = AccDV.Find(pItemCode);
            if (nCC == -1)
            {
                tCost = FrmMain.piCost;
            }
            else
            {
                try
                {
                    tCost = int.Parse(AccDV[nCC][bv.axad(64282)].ToString().Trim());
                }
                catch
                {
                    tCost = FrmMain.piCost;
                }
                // Method 3 also reads UPrice from AccDV into tLater as a fallback unit cost.
                // Method 4 is replaced by FrmMain.piCost.
                if (tCost == 3)
                {
                    try { tLater = double.Parse(AccDV[nCC]["UPrice"].ToString()); }
                    catch { }
                }
                else if (tCost == 4)
                {
                    tCost = FrmMain.piCost;
                }
            }

            MyCmd1.Parameters[bv.axad(4542)].Value = pItemCode;
            vRd = MyCmd1.ExecuteReader();
            // If several rows come back, the values from the last row read are the ones kept.
            while (vRd.Read())
            {
                try { tDBMoney = double.Parse(vRd["GBAmount"].ToString()); }
                catch { tDBMoney = 0; }
                try { tDBQty = double.Parse(vRd[bv.axad(4160)].ToString()); }
                catch { tDBQty = 0; }
                try { tDBAmount = double.Parse(vRd[bv.axad(33055)].ToString()); }
                catch { tDBAmount = 0; }
                tIsHave = int.Parse(vRd[bv.axad(36886)].ToString());
            }
            vRd.Close();

            // tIsHave stays -1 only when the reader returned no rows. The method still continues
            // after the warning, but vIsTran is now false, so the final ExecuteNonQuery is
            // skipped.
            if (tIsHave == -1)
            {
                vIsTran = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord(bv.axad(98884)) + bv.axad(59194) + pItemCode
                                 + bv.axad(5791), FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            // For example, 4 units at 2.5 give 10, rounded to FrmMain.piDecimal places using
            // FrmMain.pMRound.
            try { tAmount = System.Math.Round(pQty * pUnitCost, FrmMain.piDecimal, FrmMain.pMRound); }
            catch { tAmount = 0; }

            try
            {
                // This is the weighted average after the receipt. For a stock of 10 units worth 50
                // plus 4 units costing 10, the result is 60 / 14 ≈ 4.2857, rounded to
                // FrmMain.piDecimalC places.
                tUPrice = System.Math.Round((tDBAmount + tAmount) / (tDBQty + pQty), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch { tUPrice = 0; }
            // Double division by zero returns NaN or Infinity rather than throwing, so the catch
            // above cannot catch it and this check sets the value to 0.
            if (double.IsNaN(tUPrice) | double.IsInfinity(tUPrice))
            { tUPrice = 0; }

            // The switch branches on the costing method resolved above for this item.
            switch (tCost)
            {
                case 0:
                    // When the stored GBAmount is zero or negative, a fixed command text is used
                    // and the average price is seeded, falling back to pUnitCost when the average
                    // is not positive. Otherwise the text is built around FrmMain.pszRoundDecimal
                    // and the new amount and quantity are passed on.
                    if (tDBMoney == 0 | tDBMoney < 0)
                    {
                        MyCmd2.CommandText = bv.axad(333301);
                        if (tUPrice > 0)
                        {
                            MyCmd2.Parameters["@subamount"].Value = tUPrice;
                            MyCmd2.Parameters["@gbamount"].Value = tUPrice;
                        }
                        else
                        {
                            MyCmd2.Parameters["@subamount"].Value = pUnitCost;
                            MyCmd2.Parameters["@gbamount"].Value = pUnitCost;
                        }
                        MyCmd2.Parameters["@gbotherqty"].Value = 0;
                        MyCmd2.Parameters["@gbotherstamp"].Value = 0;
                    }
                    else
                    {
                        // The command text is built from three pieces with FrmMain.pszRoundDecimal
                        // inserted between them.
                        MyCmd2.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal
                            + bv.axad(332996)
                            + FrmMain.pszRoundDecimal
                            + bv.axad(332931);
                        MyCmd2.Parameters["@gbamount"].Value = tAmount;
                        MyCmd2.Parameters["@gbotherstamp"].Value = pQty;
                        MyCmd2.Parameters["@subamount"].Value = tAmount;
                        MyCmd2.Parameters["@gbotherqty"].Value = pQty;
                    }
                    break;
                case 1:
                    if (tDBMoney == 0 | tDBMoney < 0)
                    {
                        MyCmd2.CommandText = bv.axad(333611);
                        if (tUPrice > 0)
                        {
                            MyCmd2.Parameters["@subamount"].Value = tUPrice;
                        }
                        else
                        {
                            MyCmd2.Parameters["@subamount"].Value = pUnitCost;
                        }
                        MyCmd2.Parameters["@gbotherqty"].Value = 0;
                    }
                    else
                    {
                        MyCmd2.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal
                            + bv.axad(333317);
                        MyCmd2.Parameters["@subamount"].Value = tAmount;
                        MyCmd2.Parameters["@gbotherqty"].Value = pQty;
                    }
                    // For method 1, @gbamount and @gbotherstamp are set to 0 on both branches.
                    MyCmd2.Parameters["@gbamount"].Value = 0;
                    MyCmd2.Parameters["@gbotherstamp"].Value = 0;
                    break;
                case 2:
                    if (tDBMoney == 0 | tDBMoney < 0)
                    {
                        MyCmd2.CommandText = bv.axad(332118);
                        if (tUPrice > 0)
                        {
                            MyCmd2.Parameters["@subamount"].Value = tUPrice;
                        }
                        else
                        {
                            MyCmd2.Parameters["@subamount"].Value = pUnitCost;
                        }
                        MyCmd2.Parameters["@gbotherqty"].Value = 0;
                    }
                    else
                    {
                        MyCmd2.CommandText = bv.axad(101532) + FrmMain.pszRoundDecimal
                            + bv.axad(332192);
                        MyCmd2.Parameters["@subamount"].Value = tAmount;
                        MyCmd2.Parameters["@gbotherqty"].Value = pQty;
                    }
                    // For method 2, @gbamount always carries the incoming unit cost.
                    MyCmd2.Parameters["@gbamount"].Value = pUnitCost;
                    MyCmd2.Parameters["@gbotherstamp"].Value = 0;
                    break;
                case 3:
                    if (tDBMoney == 0 | tDBMoney < 0)
                    {
                        MyCmd2.CommandText = bv.axad(333301);

                        if (tUPrice > 0)
                        {
                            MyCmd2.Parameters["@subamount"].Value = tUPrice;
                            MyCmd2.Parameters["@gbamount"].Value = tUPrice;
                        }
                        else
                        {
                            // For method 3 the fallback is the item's UPrice read from AccDV, not
                            // pUnitCost.
                            MyCmd2.Parameters["@subamount"].Value = tLater;
                            MyCmd2.Parameters["@gbamount"].Value = tLater;
                        }
                        MyCmd2.Parameters["@gbotherqty"].Value = 0;
                        MyCmd2.Parameters["@gbotherstamp"].Value = 0;
                    }
                    else
                    {
                        MyCmd2.CommandText = bv.axad(101776) + FrmMain.pszRoundDecimal
                            + bv.axad(332192);

                        MyCmd2.Parameters["@subamount"].Value = tAmount;
                        MyCmd2.Parameters["@gbotherqty"].Value = pQty;

                        MyCmd2.Parameters["@gbamount"].Value = tLater;
                        MyCmd2.Parameters["@gbotherstamp"].Value = 0;
                        // The line value is recomputed at UPrice, so 5 units with tLater 3 give
                        // 15, and that is what the shared parameter below receives.
                        tAmount = System.Math.Round(pQty * tLater, FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }
            // These parameters are set whatever the costing method. An unmatched tCost leaves
            // MyCmd2's earlier command text and per-case parameter values in place.
            MyCmd2.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
            MyCmd2.Parameters[bv.axad(4160)].Value = pQty;
            MyCmd2.Parameters[bv.axad(33151)].Value = pAmount;
            MyCmd2.Parameters[bv.axad(33055)].Value = tAmount;
            MyCmd2.Parameters[bv.axad(33037)].Value = txtDate.Value.Date;

            MyCmd2.Parameters[bv.axad(50631)].Value = pUnitCost;



            MyCmd2.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;
     
            MyCmd2.Parameters[bv.axad(36886)].Value = tIsHave;
     

            // vIsTran is false here if the stock lookup above found no row.
            try { if (vIsTran) { MyCmd2.ExecuteNonQuery(); } }
            catch (Exception e1) { ShowErrorMessage(e1.Message); }
        }

        /// <summary>
        /// Updates the stock row for one item and reference code, or inserts one if none exists.
        /// The update goes through MyCmd5 and passes both the stored and the new quantity and
        /// amount. The insert goes through MyCmd4.
        /// </summary>
        void tUpdateStockDetail(double pQty, double pAmount, string pRefCode, string pItemCode)
        {
            double tQty = 0;
            double tAmount = 0;
            int tStockBalID = 0;
            bool tIsNew = true;

            MyCmd3.Parameters[bv.axad(4542)].Value = pItemCode;
            MyCmd3.Parameters[bv.axad(18279)].Value = pRefCode;
            vRd = MyCmd3.ExecuteReader();
            // Only the first matching row is read. tIsNew tells the update path apart from the
            // insert path.
            if (vRd.Read())
            {
                try { tQty = double.Parse(vRd[bv.axad(4160)].ToString()); }
                catch { tQty = 0; }
                try { tAmount = double.Parse(vRd[bv.axad(33151)].ToString()); }
                catch { tAmount = 0; }
                // If the id does not parse, tStockBalID stays 0 and the update is sent with that
                // value.
                try { tStockBalID = int.Parse(vRd[bv.axad(36886)].ToString()); }
                catch { }
                tIsNew = false;
            }
            vRd.Close();

            if (!tIsNew)
            {
                // When the stored quantity is zero, the stored amount is also sent as 0, so only
                // the new quantity and amount take effect.
                if (tQty == 0)
                {
                    MyCmd5.Parameters[bv.axad(33151)].Value = 0;
                    MyCmd5.Parameters[bv.axad(51038)].Value = pQty;
                    MyCmd5.Parameters[bv.axad(51031)].Value = 0;
                    MyCmd5.Parameters[bv.axad(51020)].Value = pAmount;
                }
                else
                {
                    MyCmd5.Parameters[bv.axad(33151)].Value = tQty;
                    MyCmd5.Parameters[bv.axad(51038)].Value = pQty;
                    MyCmd5.Parameters[bv.axad(51031)].Value = tAmount;
                    MyCmd5.Parameters[bv.axad(51020)].Value = pAmount;
                }
                MyCmd5.Parameters[bv.axad(4542)].Value = pItemCode;
                MyCmd5.Parameters[bv.axad(18279)].Value = pRefCode;
                MyCmd5.Parameters[bv.axad(36886)].Value = tStockBalID;

                try { if (vIsTran) { MyCmd5.ExecuteNonQuery(); } }
                catch (Exception e) { ShowErrorMessage(e.Message); }
                // The return stops an existing row from also being inserted.
                return;
            }

            // vIsHasStokcBal ensures MyCmd4 is joined to FrmMain.pTransaction on the first insert
            // only. Later calls rely on that earlier assignment.
            if (!vIsHasStokcBal)
            {
                MyCmd4.Transaction = FrmMain.pTransaction;
            }
            vIsHasStokcBal = true;
            // A new row starts with the incoming quantity and amount, with no stored values to
            // combine.
            MyCmd4.Parameters[bv.axad(4160)].Value = pQty;
            MyCmd4.Parameters[bv.axad(33151)].Value = pAmount;
            MyCmd4.Parameters[bv.axad(4542)].Value = pItemCode;
            MyCmd4.Parameters[bv.axad(18279)].Value = pRefCode;

            try { if (vIsTran) { MyCmd4.ExecuteNonQuery(); } }
            catch (Exception e) { ShowErrorMessage(e.Message); }
        }
    }
}
