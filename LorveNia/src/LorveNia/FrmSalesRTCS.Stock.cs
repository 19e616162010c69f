/*
 * Drives the item grid of the FrmSalesRTCS form and posts the stock and ledger effects of its
 * lines. Showing or hiding the grid editor flips an edit mode kept in ajwd. Leaving that mode
 * purges blank rows, rejects duplicate item codes and runs ComputeTotal, which drops rows whose
 * __ISVALID flag is not true and writes the remaining row count into the current ajvo row.
 * subLookupInventory and Subgrid_before_update set that flag. subUpdateTransferTable,
 * subUpdateWhsTable and subInsertGlEntry run their ODBC commands only while ajvy is true, and
 * subUpdateTransferTable clears ajvy and rolls back FrmMain.pTransaction when no stock row is
 * found.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorveNia
{
    public partial class FrmSalesRTCS : MDIForm
    {

        /// <summary>
        /// While the grid is in edit mode (ajwd), this first calls gridView1_HiddenEditor, which
        /// leaves that mode. It then pushes the row count into the current ajvo row when ajvs or
        /// ajvr is set. In every case it ends by refreshing the toolbar state.
        /// </summary>
        private void gridView1_ShownEditor(object sender, System.EventArgs e)
        {
            if (ajwd)
            {
                gridView1_HiddenEditor(sender, e);
            }
            // gridView1_HiddenEditor clears ajwd when it finds no duplicate item codes, so this
            // block runs only when ajwd is still true after the call above.
            if ((ajvs || ajvr) && ajwd)
            {
                var dblNewCost = 0.0;
                try
                {
                    // akcd holds the row count that ComputeTotal writes, formatted like "3.00". If
                    // parsing fails, the count stays 0 and the line cost is set to 0 below.
                    dblNewCost = double.Parse(akcd.Text);
                }
                catch
                {
                }
                int NewPos = BindingContext[ajvo].Position;
                if (dblNewCost != 0)
                {
                    // The line cost is the row count times ajwz, rounded to the app's decimals and
                    // mode. For example, a count of 3 with ajwz 12.5 gives 37.5.
                    ajvo[NewPos]["TtlLineCost"] = 
                                            Math.Round(dblNewCost*ajwz, 
                                            FrmMain.piDecimal, 
                                            FrmMain.pMRound); 
                }
                else
                {
                    ajvo[NewPos]["TtlLineCost"] = 0;
                }
                ajvo[NewPos]["Quantity"] = dblNewCost;
                // EndEdit commits both column writes to the row before the totals are
                // recalculated.
                ajvo[NewPos].EndEdit();
                subCalculateTotals();
            }
            setFormControlStatus();
        }

        /// <summary>
        /// Toggles the grid's edit mode. Leaving the mode (ajwd true) first cleans and checks the
        /// rows of akbo, and it only switches off edit mode when no item code appears twice.
        /// Entering the mode makes akjx editable and lets akbo take new rows and deletions.
        /// </summary>
        private void gridView1_HiddenEditor(object sender, System.EventArgs e)
        {
            if (ajwd)
            {
                bool blnexist = false;
                var strItemExist = "";

                // Rows with a blank or unreadable item code are deleted. The loop walks backward
                // so that a deletion only shifts rows that have already been visited.
                for (var i = akbo.Count - 1; i >= 0; i += -1)
                {
                    try
                    {
                        strItemExist = akbo[i]["ItemCode"].ToString().Trim();
                    }
                    catch
                    {
                        strItemExist = "";
                    }
                    if (string.IsNullOrEmpty(strItemExist))
                    {
                        akbo[i].Delete();
                    }
                }

                // Sorting puts equal codes next to each other, so a single comparison with the
                // previous row finds every repeat. For example, the codes A, B, A sort to A, A, B,
                // and the second A is flagged.
                akbo.Sort = "ItemCode";
                var prevItemcode = "";
                
                for (var i = 0; i < akbo.Count; i++)
                {
                    if (prevItemcode != akbo[i]["ItemCode"].ToString().Trim())
                    {
                        prevItemcode = akbo[i]["ItemCode"].ToString().Trim();
                    }
                    else
                    {
                        blnexist = true;
                        // One message is shown for each extra copy. Three rows coded A give two
                        // messages.
                        MessageBox.Show(FrmMain.GetWord("@DUPLITEM@") + "  " + prevItemcode, 
                                                FrmMain.psTitle, MessageBoxButtons.OK, 
                                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                // When there are duplicates, ajwd stays true and the grid stays editable, so the
                // user can correct the rows.
                if (!blnexist)
                {
                    ajwd = false;
                    ajwc = true;
                    akch.Text = FrmMain.GetWord("NEW");
                    akbo.AllowNew = false;
                    akch.BackColor = Color.RoyalBlue;
                    // The open cell is closed and the current row is committed before
                    // ComputeTotal, so the totals include the value that was last typed.
                    akjx.CloseEditor();
                    akjx.UpdateCurrentRow();
                    ComputeTotal();
                    akjx.OptionsBehavior.Editable = false;
                    // CurrentRows hides the rows deleted above from the view while they stay in
                    // the table.
                    akbo.RowStateFilter = DataViewRowState.CurrentRows;
                }
            }
            else
            {
                // Entering edit mode paints akch red and lets the grid add and delete rows.
                ajwd = true;
                akch.Text = FrmMain.GetWord(bv.axad(1069086));
                FrmMain.StringDateOnly(DateTime.Now);
                akbo.AllowNew = true;
                akbo.AllowDelete = true;
                // ajwq records the index of the last row when editing starts. It is -1 when akbo
                // is empty.
                ajwq = akbo.Count - 1;
                akch.BackColor = Color.Red;
                akjw.Focus();
                akjx.OptionsBehavior.Editable = true;
            }
            // The item-code sort served only the duplicate scan above. Clearing it in both
            // branches returns the rows to their unsorted order.
            akbo.Sort = "";
        }
       
        /// <summary>
        /// Sums AvgPrice over the rows of akbo and derives their count and average. It shows these
        /// in akcf, akce and akcd, and stores the count in the Quantity column of the current ajvo
        /// row. Rows whose __ISVALID flag is missing or false are removed on the way.
        /// </summary>
        private void ComputeTotal()
        {
            var TtlVariance = 0.0;
            // The count is held as a double because it is both the loop bound and the divisor of
            // the average.
            double TtlTtlRTCS = akbo.Count;
            bool bool1 = false;
            for (var i = 0; i < TtlTtlRTCS; i++)
            {
                try
                {
                    // When a row's AvgPrice is not a double, including a null value, the cast
                    // fails and that row adds nothing to the sum.
                    TtlVariance += ((double)(akbo[i]["AvgPrice"]));
                }
                catch
                {
                }
                try
                {
                    // A missing flag or one that is not a bool counts as false, so that row is
                    // removed.
                    bool1 = ((bool)(akbo[i]["__ISVALID"]));
                }
                catch
                {
                    bool1 = false;
                }
                if (!(bool1))
                {
                    // The removal shifts the indexes and shrinks the count, so the sum is reset
                    // and the scan restarts. Setting i to -1 becomes 0 after the loop's increment.
                    BindingContext[akbo].RemoveAt(i);
                    TtlVariance = 0.0;
                    i = -1;
                    TtlTtlRTCS = akbo.Count;
                }
            }

            // For example, AvgPrice values of 10, 20 and 30 with one invalid row removed give a
            // sum of 60, a count of 3 and an average of 20.
            var TtlAvgVariance = Math.Round(TtlVariance / TtlTtlRTCS, FrmMain.piDecimal, FrmMain.pMRound);
            
            akcf.Text = TtlVariance.ToString("#,#0.00");
            
            akce.Text = TtlAvgVariance.ToString("#,#0.00");
          
            akcd.Text = TtlTtlRTCS.ToString("#,#0.00");

            // ajvp is kept as the current ajvo row. subInsertGlEntry later reads its CreatedBy,
            // CreatedDate and account columns.
            ajvp = (DataRowView) BindingContext[ajvo].Current;
            ajvp["Quantity"] = TtlTtlRTCS;
            ajvp.EndEdit();
        }


        /// <summary>
        /// Resets ajws and brings ajzj forward. It then sets the toolbar. While ajvs or ajvr is
        /// set, only save, restore and delete stay enabled. Otherwise the toolbar uses the state
        /// held in ajvl.
        /// </summary>
        private void setFormControlStatus()
        {
            this.ajws = 0;
            this.ajzj.BringToFront();
            if ((this.ajvs || this.ajvr))
            {
                SetButtonStatus(RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            else
            {
                SetButtonStatus(this.ajvl);
            }
        }

        /// <summary>
        /// Reloads ajzx.InventorySerial with the rows that the ajtr query returns for one item
        /// code, flags every row of akbo as valid and rebinds the grid akjw to akbo.
        /// </summary>
        private void subLookupInventory(string strlookupcode)
        {
            // The grid is unbound while the table is cleared and refilled, and it is bound again
            // at the end.
            this.akjw.DataSource = null;
            try
            {
                // The table is cleared only when akbo has rows. Any error from the clear is
                // ignored.
                if (this.akbo.Count > 0)
                {
                    this.ajzx.InventorySerial.Clear();
                }
            }
            catch
            {
            }
            this.ajtr.Parameters["ItemCode"].Value = strlookupcode;
            // The shared connection is opened on demand.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // If the query or the load throws, the error is swallowed and the table keeps
                // whatever it held at that point.
                this.ajzx.InventorySerial.Load(this.ajtr.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed here whether or not it was already open when the method
            // started.
            FrmMain.ConnectionStd.Close();
            for (int i = 0; i < this.akbo.Count; i++)
            {
                // Marking the rows valid keeps ComputeTotal from removing them.
                this.akbo[i]["__ISVALID"] = true;
                this.akbo[i].EndEdit();
            }
            // AcceptChanges marks the loaded rows and the flag edits as unchanged, so they no
            // longer appear as pending changes.
            this.ajzx.InventorySerial.AcceptChanges();
            this.akjw.DataSource = this.akbo;
        }



        /// <summary>
        /// Fills the row of akbo at index ajwp from the akjv row with the same item code and
        /// returns true. If no match is found, it flags the row invalid, shows a message and
        /// returns false. It also returns false when akbo is empty. ajwp must be a valid index into
        /// akbo.
        /// </summary>
        private bool Subgrid_before_update()
        {
            bool tmpSubGrdBeforeAdd = false;
            if (this.akbo.Count == 0)
            {
                return tmpSubGrdBeforeAdd;
            }
            // DataView.Find searches on the view's sort key, so akjv must be sorted on the column
            // that holds item codes. A return of -1 means no match.
            int intIndex = this.akjv.Find(this.akbo[this.ajwp]["ItemCode"]);
            if (intIndex != -1)
            {
                this.akbo[this.ajwp]["SWhsCode"] = this.akjv[intIndex]["SWhsCode"];
                this.akbo[this.ajwp]["AvgPrice"] = this.akjv[intIndex]["AvgPrice"];
                this.akbo[this.ajwp]["@Whs"] = this.akjv[intIndex]["@Whs"];
                // The row is marked valid so that ComputeTotal keeps it.
                this.akbo[this.ajwp]["__ISVALID"] = true;
                this.akbo[this.ajwp].EndEdit();
                tmpSubGrdBeforeAdd = true;
            }
            else
            {
                // An invalid row is dropped the next time ComputeTotal runs.
                this.akbo[this.ajwp]["__ISVALID"] = false;
                this.ajvq.SendMessageBox(ErrorMessage.No_Reocord_Founded);
            }
            if ((this.akbo.Count == 0))
            {
                this.ajwp = -1;
            }
            return tmpSubGrdBeforeAdd;
        }

        /// <summary>
        /// Applies a quantity and cost to the stock row of item RefNum through the ajtw command.
        /// The cost method comes from the ajzs row for the item, or from FrmMain.piCost as a
        /// fallback. The method also decides whether the stored figures are overwritten or blended
        /// with the new ones.
        /// </summary>
        private void subUpdateTransferTable(double Qty, double LastPrc, double AvgPrc, string RefNum)
        {
            double lngPrice = 0d;
            double lngWHSOnHand = 0d;
            double lngWHSCostTotal = 0d;
            double xAvgCost;
            double lngOldQtyOnHand = 0d;
            double lngOldCostTotal = 0d;
            int lngCreatedBy = -1;
            int intItemCost = 0;
            // ajzs is searched by item reference. A miss falls back to the default cost method.
            int intIndex = this.ajzs.Find(RefNum);
            if ((intIndex != -1))
            {
                try
                {
                    // When Card_Typ is blank or not an integer, the default FrmMain.piCost is
                    // used.
                    intItemCost = int.Parse(this.ajzs[intIndex]["Card_Typ"].ToString().Trim());
                }
                catch
                {
                    intItemCost = FrmMain.piCost;
                }
                switch (intItemCost)
                {
                    // Method 3 takes its price from AssetValue. If that value does not parse,
                    // lngPrice stays 0.
                    case 3:
                        try
                        {
                            lngPrice = double.Parse(this.ajzs[intIndex]["AssetValue"].ToString());
                        }
                        catch
                        {
                        }
                        break;
                    // Method 4 is mapped to the default method.
                    case 4:
                        intItemCost = FrmMain.piCost;
                        break;
                }
            }
            else
            {
                intItemCost = FrmMain.piCost;
            }
            this.ajtv.Parameters["@Code"].Value = RefNum;
            // The reader is kept in the field ajvj, which subUpdateWhsTable also uses. When the
            // query returns several rows, the values from the last row win.
            this.ajvj = this.ajtv.ExecuteReader();
            while (this.ajvj.Read())
            {
                try
                {
                    lngWHSOnHand = double.Parse(this.ajvj["OnHand"].ToString());
                }
                catch
                {
                }
                try
                {
                    xAvgCost = double.Parse(this.ajvj["AvgPrice"].ToString());
                    // A caller passing 0 for AvgPrc gets the stored average instead. ajxd keeps
                    // the stored average for use outside this method.
                    if (AvgPrc == 0)
                    {
                        AvgPrc = xAvgCost;
                    }
                    this.ajxd = xAvgCost;
                }
                catch
                {
                }
                try
                {
                    lngOldQtyOnHand = double.Parse(this.ajvj["OnHand"].ToString());
                }
                catch
                {
                    lngOldQtyOnHand = 0;
                }
                try
                {
                    lngOldCostTotal = double.Parse(this.ajvj["@TtlAmount"].ToString());
                }
                catch
                {
                    lngOldCostTotal = 0;
                }
                // This parse is not guarded, so a value that is not an integer throws out of the
                // method. lngCreatedBy stays -1 only when the query returns no rows.
                lngCreatedBy = int.Parse(this.ajvj["SWhsCode"].ToString());
            }
            this.ajvj.Close();
            // When no stock row is found, ajvy is cleared and the shared transaction is rolled
            // back. The method keeps running, but the update at the end is skipped, as are the
            // later command executions in this file that check ajvy.
            if ((lngCreatedBy == -1))
            {
                this.ajvy = false;
                FrmMain.pTransaction.Rollback();
                MessageBox.Show(FrmMain.GetWord("@FAILUPDINV@") + "   " + RefNum + "!", FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            try
            {
                // This is the cost of the incoming quantity at the average price.
                lngWHSCostTotal = Math.Round((double)(Qty * AvgPrc), FrmMain.piDecimal, FrmMain.pMRound);
            }
            catch
            {
                lngWHSCostTotal = 0;
            }
            double lngWHSAveragecost;
            try
            {
                // The new average is a weighted average of the old stock and the incoming lot. For
                // example, old stock of 10 units costing 100 in total plus 5 units at 13 (a cost
                // of 65) gives 165 / 15 = 11.
                lngWHSAveragecost = Math.Round((double)((lngOldCostTotal + lngWHSCostTotal) / (lngOldQtyOnHand + Qty)), FrmMain.piDecimalC, FrmMain.pMRound);
            }
            catch
            {
                lngWHSAveragecost = 0;
            }
            // Dividing doubles by zero does not throw; it yields NaN or Infinity. That happens
            // when the old quantity plus Qty is 0, and the average is then set to 0.
            if (double.IsNaN(lngWHSAveragecost) || double.IsInfinity(lngWHSAveragecost))
            {
                lngWHSAveragecost = 0;
            }
            // Each cost method handles the stock in one of two ways. Stock at or below zero has
            // its figures set from values computed here. Stock that is positive has its quantity
            // added to and its average recomputed by the database. Cost methods outside 0 to 3
            // leave ajtw's command text as it already was.
            switch (intItemCost)
            {
                case 0:
                    // Using | on two bools gives the same result as <= 0, without
                    // short-circuiting.
                    if ((lngWHSOnHand == 0) | (lngWHSOnHand < 0))
                    {
                        // Stock that is empty or negative is overwritten. The average and the last
                        // purchase price use the blended average when it is positive, and the
                        // passed average otherwise.
                        this.ajtw.CommandText = "update ms_OITW set OnHand=? , AvgPrice=?  , LastPurPrc=?                               where ItemCode=? and SWhsCode=?";
                        if (lngWHSAveragecost > 0)
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = lngWHSAveragecost;
                            this.ajtw.Parameters["@LstPurcCStd"].Value = lngWHSAveragecost;
                        }
                        else
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = AvgPrc;
                            this.ajtw.Parameters["@LstPurcCStd"].Value = AvgPrc;
                        }
                        this.ajtw.Parameters["@UnitPrice"].Value = 0;
                        this.ajtw.Parameters["@Price"].Value = 0;
                    }
                    else
                    {
                        // OdbcCommand binds ? placeholders by position in the Parameters
                        // collection, not by name. The values set below therefore reach the SQL in
                        // the collection's order, and the parameter names alone do not show which
                        // placeholder each one fills.
                        this.ajtw.CommandText = "update ms_OITW set OnHand=OnHand + ? , AvgPrice= Round(((AvgPrice * OnHand) + ? ) / (OnHand + ? ),"
                            + FrmMain.pszRoundDecimal + "),	LastPurPrc=? where	ItemCode=? and	SWhsCode=?"
                            + FrmMain.pszRoundDecimal + bv.axad(332931);
                        this.ajtw.Parameters["@LstPurcCStd"].Value = lngWHSCostTotal;
                        this.ajtw.Parameters["@Price"].Value = Qty;
                        this.ajtw.Parameters["@AvgPrice"].Value = lngWHSCostTotal;
                        this.ajtw.Parameters["@UnitPrice"].Value = Qty;
                    }
                    break;
                case 1:
                    if ((lngWHSOnHand == 0) | (lngWHSOnHand < 0))
                    {
                        // Method 1 writes zero into the @LstPurcCStd and @Price parameters in both
                        // branches.
                        this.ajtw.CommandText = @"update ms_OITW set OnHand=? , AvgPrice=? , LastPurPrc=? where ItemCode=? and SWhsCode=?";
                        if (lngWHSAveragecost > 0)
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = lngWHSAveragecost;
                        }
                        else
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = AvgPrc;
                        }
                        this.ajtw.Parameters["@UnitPrice"].Value = 0;
                    }
                    else
                    {
                        this.ajtw.CommandText = "update ms_OITW set OnHand=OnHand + ? , AvgPrice= Round(((AvgPrice * OnHand) + ? ) / (OnHand + ? )," + FrmMain.pszRoundDecimal + ") where ItemCode=? and SWhsCode=?";
                        this.ajtw.Parameters["@AvgPrice"].Value = lngWHSCostTotal;
                        this.ajtw.Parameters["@UnitPrice"].Value = Qty;
                    }
                    this.ajtw.Parameters["@LstPurcCStd"].Value = 0;
                    this.ajtw.Parameters["@Price"].Value = 0;
                    break;
                case 2:
                    if ((lngWHSOnHand == 0) | (lngWHSOnHand < 0))
                    {
                        // Unlike the other methods, this branch adds to OnHand even when the stock
                        // is at or below zero, while it still overwrites AvgPrice.
                        this.ajtw.CommandText = @"UPDATE    ms_OITW SET OnHand = OnHand + ? , AvgPrice = ? WHERE    ItemCode = ? AND SWhsCode = ?";
                        if (lngWHSAveragecost > 0)
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = lngWHSAveragecost;
                        }
                        else
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = AvgPrc;
                        }
                        this.ajtw.Parameters["@UnitPrice"].Value = 0;
                    }
                    else
                    {
                        this.ajtw.CommandText = "update ms_OITW set OnHand=OnHand + ? , AvgPrice= Round(((AvgPrice * OnHand) + ? ) / (OnHand + ? )," + FrmMain.pszRoundDecimal + ") WHERE    ItemCode = ? AND SWhsCode = ?";
                        this.ajtw.Parameters["@AvgPrice"].Value = lngWHSCostTotal;
                        this.ajtw.Parameters["@UnitPrice"].Value = Qty;
                    }
                    // Method 2 passes the incoming average into @LstPurcCStd in both branches.
                    this.ajtw.Parameters["@LstPurcCStd"].Value = AvgPrc;
                    this.ajtw.Parameters["@Price"].Value = 0;
                    break;
                case 3:
                    if ((lngWHSOnHand == 0) | (lngWHSOnHand < 0))
                    {
                        // Method 3 falls back to the AssetValue price when the blended average is
                        // not positive.
                        this.ajtw.CommandText = "UPDATE    ms_OITW SET	OnHand = OnHand + ? , AvgPrice = ? , LastPurPrc = ? WHERE	ItemCode = ? AND	SWhsCode = ?";
                        if (lngWHSAveragecost > 0)
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = lngWHSAveragecost;
                            this.ajtw.Parameters["@LstPurcCStd"].Value = lngWHSAveragecost;
                        }
                        else
                        {
                            this.ajtw.Parameters["@AvgPrice"].Value = lngPrice;
                            this.ajtw.Parameters["@LstPurcCStd"].Value = lngPrice;
                        }
                        this.ajtw.Parameters["@UnitPrice"].Value = 0;
                        this.ajtw.Parameters["@Price"].Value = 0;
                    }
                    else
                    {
                        this.ajtw.CommandText = "update ms_OITW set OnHand=OnHand + ? , AvgPrice= Round(((AvgPrice * OnHand) + ? ) / (OnHand + ? )," + FrmMain.pszRoundDecimal + "),	LastPurPrc = ? WHERE 	ItemCode = ? AND 	SWhsCode = ?";
                        this.ajtw.Parameters["@AvgPrice"].Value = lngWHSCostTotal;
                        this.ajtw.Parameters["@UnitPrice"].Value = Qty;
                        this.ajtw.Parameters["@LstPurcCStd"].Value = lngPrice;
                        this.ajtw.Parameters["@Price"].Value = 0;
                        // This recomputation comes after @AvgPrice has already received Qty times
                        // AvgPrc. Only @TtlAmount, set below, gets the value based on the
                        // AssetValue price.
                        lngWHSCostTotal = Math.Round((double)(Qty * lngPrice), FrmMain.piDecimal, FrmMain.pMRound);
                    }
                    break;
            }
            // These parameters are set for every cost method. SWhsCode carries the value read from
            // the stock row, and @DocDate carries the date part of akbj.
            this.ajtw.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
            this.ajtw.Parameters["OnHand"].Value = Qty;
            this.ajtw.Parameters["LastPurPrc"].Value = LastPrc;
            this.ajtw.Parameters["@TtlAmount"].Value = lngWHSCostTotal;
            this.ajtw.Parameters["@DocDate"].Value = this.akbj.Value.Date;
            this.ajtw.Parameters["@Price1"].Value = AvgPrc;
            this.ajtw.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
            this.ajtw.Parameters["SWhsCode"].Value = lngCreatedBy;
            try
            {
                // The update runs only while ajvy is true. A failure is shown to the user and is
                // not rethrown, so the caller continues.
                if (this.ajvy)
                    this.ajtw.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.subShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reads the row of item RefNum in warehouse whsCode through ajtx. If a row is found, the
        /// method runs ajtz with the old and new figures. If none is found, it runs ajty with the
        /// quantity and average.
        /// </summary>
        private void subUpdateWhsTable(double Qty, double AvgPrc, string whsCode, string RefNum)
        {
            double lngOldQtyOnHand = 0;
            double lngOldLastPrice = 0;
            int intWhsCode = 0;
            bool blnNew = true;
            this.ajtx.Parameters["@Code"].Value = RefNum;
            this.ajtx.Parameters["@Whs"].Value = whsCode;
            this.ajvj = this.ajtx.ExecuteReader();
            // Only the first returned row is read. blnNew records whether any row was found.
            if (this.ajvj.Read())
            {
                try
                {
                    lngOldQtyOnHand = double.Parse(this.ajvj["OnHand"].ToString());
                }
                catch
                {
                    lngOldQtyOnHand = 0;
                }
                try
                {
                    lngOldLastPrice = double.Parse(this.ajvj["LastPurPrc"].ToString());
                }
                catch
                {
                    lngOldLastPrice = 0;
                }
                try
                {
                    intWhsCode = int.Parse(this.ajvj["SWhsCode"].ToString());
                }
                catch
                {
                }
                blnNew = false;
            }
            this.ajvj.Close();
            // When a row exists, ajtz receives the new quantity and average together with the old
            // quantity and old last price. It receives 0 for both old values when the old quantity
            // was zero.
            if (!(blnNew))
            {
                if ((lngOldQtyOnHand == 0))
                {
                    this.ajtz.Parameters["LastPurPrc"].Value = 0;
                    this.ajtz.Parameters["@AvgPric"].Value = Qty;
                    this.ajtz.Parameters["@lsAvgPric"].Value = 0;
                    this.ajtz.Parameters[bv.axad(51020)].Value = AvgPrc;
                }
                else
                {
                    this.ajtz.Parameters["LastPurPrc"].Value = lngOldQtyOnHand;
                    this.ajtz.Parameters["@AvgPric"].Value = Qty;
                    this.ajtz.Parameters["@lsAvgPric"].Value = lngOldLastPrice;
                    this.ajtz.Parameters[bv.axad(51020)].Value = AvgPrc;
                }
                this.ajtz.Parameters["@Code"].Value = RefNum;
                this.ajtz.Parameters["@Whs"].Value = whsCode;
                this.ajtz.Parameters["SWhsCode"].Value = intWhsCode;
                try
                {
                    if (this.ajvy)
                        this.ajtz.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    this.subShowErrorMessage(ex.Message);
                }
                return;
            }
            // ajxf makes the command join FrmMain.pTransaction once and then stays true, so later
            // calls skip the assignment.
            if (!this.ajxf)
            {
                this.ajty.Transaction = FrmMain.pTransaction;
            }
            this.ajxf = true;
            this.ajty.Parameters["OnHand"].Value = Qty;
            this.ajty.Parameters["LastPurPrc"].Value = AvgPrc;
            this.ajty.Parameters["@Code"].Value = RefNum;
            this.ajty.Parameters["@Whs"].Value = whsCode;
            try
            {
                if (this.ajvy)
                    this.ajty.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.subShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Posts the journal lines for the document. Line costs are grouped into debits by cost
        /// account, and fixed debits come from ajxa plus ajxb and from ajwy. A credit of ajwu goes
        /// to the stock-in account. When perpetual inventory is on and akdg is unchecked, the
        /// method also debits the inventory accounts and credits their total ajxc. Every line uses
        /// transaction type "60" and the text of akcn as reference, and it is executed only while
        /// ajvy is true.
        /// </summary>
        private void subInsertGlEntry()
        {
            string strAccount = "";
            DateTime dteTransDate = this.akbj.Value;
            dteTransDate = dteTransDate.Date;
            string strRefNo = this.akcn.Text;
            double[] dblInvAmount = new double[10];
            string[] strInvAccount = new string[10];
            double[] dblCostAmount = new double[15];
            string[] strCostAccount = new string[15];
            string strAcct = "";
            int intInvCount = -1;
            int intCostCount = -1;
            int intDefaultIndex = -1;
            double dblLineCost = 0d;
            double dblTotalCost = 0d;
            bool blnFound;
            // ajxc is reset here because it accumulates the inventory total that is credited at
            // the end.
            this.ajxc = 0d;
            // First pass: each line cost is added to ajxc and to the slot of its inventory
            // account. A cost that is not a double counts as 0 in both places, so the slots always
            // add up to ajxc.
            for (int i = 0; i < this.ajvo.Count; i++)
            {
                try
                {
                    dblLineCost = (double)this.ajvo[i][bv.axad(63631)];
                }
                catch
                {
                    dblLineCost = 0d;
                }
                this.ajxc += dblLineCost;
                strAcct = this.ajvo[i][bv.axad(19815)].ToString().Trim();
                blnFound = false;
                // Lines are grouped by inventory account into a table of 10 slots at first; it
                // grows when more distinct accounts are found.
                for (int j = 0; j < strInvAccount.Length; j++)
                {
                    if (strInvAccount[j] == strAcct)
                    {
                        blnFound = true;
                        try
                        {
                            dblInvAmount[j] += dblLineCost;
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
                if (!blnFound)
                {
                    intInvCount++;
                    if (intInvCount == strInvAccount.Length)
                    {
                        // For example, ten distinct accounts fill slots 0 to 9. The eleventh sets
                        // intInvCount to 10, which equals the length, so both arrays grow to 20.
                        Array.Resize(ref strInvAccount, strInvAccount.Length * 2);
                        Array.Resize(ref dblInvAmount, dblInvAmount.Length * 2);
                    }
                    strInvAccount[intInvCount] = strAcct;
                    try
                    {
                        dblInvAmount[intInvCount] = dblLineCost;
                    }
                    catch
                    {
                    }
                }
            }
            // Second pass: each line's amount is its total cost less deductions, scaled by ajxe
            // and rounded through decimal. The amount is added to the slot of the line's cost
            // account.
            for (int i = 0; i < this.ajvo.Count; i++)
            {
                double dblLineTotal = 0d;
                double dblExtraAmount = 0d;
                double dblLessAmount = 0d;
                double dblLineAmount = 0d;
                try
                {
                    dblLineTotal = (double)this.ajvo[i]["TtlLineCost"];
                }
                catch
                {
                }
                try
                {
                    dblLessAmount = (double)this.ajvo[i][bv.axad(16555)];
                }
                catch
                {
                }
                try
                {
                    dblExtraAmount = (double)this.ajvo[i][bv.axad(17172)];
                }
                catch
                {
                }
                // For example, a total of 100 with 5 less and 3 extra and ajxe of 1.5 gives 95 ×
                // 1.5 = 142.5 when checkBox1 is checked, and 92 × 1.5 = 138 when it is not.
                if (checkBox1.Checked)
                {
                    dblLineAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((dblLineTotal - dblLessAmount) * this.ajxe), FrmMain.piDecimal, FrmMain.pMRound));
                }
                else
                {
                    dblLineAmount = Convert.ToDouble(Math.Round(Convert.ToDecimal((dblLineTotal - dblLessAmount - dblExtraAmount) * this.ajxe), FrmMain.piDecimal, FrmMain.pMRound));
                }
                blnFound = false;
                strAcct = this.ajvo[i][bv.axad(19751)].ToString().Trim();
                // The arrays grow before the lookup once the last slot is in use, so the new slot
                // claimed below always exists.
                if (intCostCount == strCostAccount.Length - 1)
                {
                    Array.Resize(ref strCostAccount, strCostAccount.Length * 2);
                    Array.Resize(ref dblCostAmount, dblCostAmount.Length * 2);
                }
                if (!string.IsNullOrEmpty(strAcct))
                {
                    // Cost accounts are grouped into a table of 15 slots at first, including the
                    // default slot; it grows when it is full.
                    for (int j = 0; j < strCostAccount.Length; j++)
                    {
                        if (strCostAccount[j] == strAcct)
                        {
                            blnFound = true;
                            dblCostAmount[j] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblCostAmount[j] + dblLineAmount), FrmMain.piDecimal, FrmMain.pMRound));
                            break;
                        }
                    }
                    if (!blnFound)
                    {
                        intCostCount++;
                        strCostAccount[intCostCount] = strAcct;
                        dblCostAmount[intCostCount] = dblLineAmount;
                    }
                }
                else
                {
                    // Lines without an account share one default slot that posts to ajxk. The slot
                    // is created at the first such line.
                    if (intDefaultIndex == -1)
                    {
                        intCostCount++;
                        intDefaultIndex = intCostCount;
                        strCostAccount[intDefaultIndex] = this.ajxk;
                    }
                    dblCostAmount[intDefaultIndex] = Convert.ToDouble(Math.Round(Convert.ToDecimal(dblCostAmount[intDefaultIndex] + dblLineAmount), FrmMain.piDecimal, FrmMain.pMRound));
                }
            }
            for (int i = 0; i <= intCostCount; i++)
            {
                dblTotalCost = Math.Round(dblTotalCost + dblCostAmount[i], FrmMain.piDecimal, FrmMain.pMRound);
            }
            // The difference pulls the cost debits back to ajwu minus ajwy, ajxa and ajxb. For
            // example, with a target of 500 − 20 − 10 − 5 = 465 and slots summing to 466.5, the
            // default slot, or slot 0 when there is none, is lowered by 1.5.
            double dblDifference = Convert.ToDouble(Convert.ToDecimal(dblTotalCost - (this.ajwu - this.ajwy - this.ajxa - this.ajxb)));
            if (intDefaultIndex == -1)
            {
                dblCostAmount[0] = Math.Round(dblCostAmount[0] - dblDifference, FrmMain.piDecimal, FrmMain.pMRound);
            }
            else
            {
                dblCostAmount[intDefaultIndex] = Math.Round(dblCostAmount[intDefaultIndex] - dblDifference, FrmMain.piDecimal, FrmMain.pMRound);
            }

            // One debit is posted for each used cost slot. When ajvo has no lines, intCostCount
            // stays -1 and nothing is posted.
            for (int i = 0; i <= intCostCount; i++)
            {
                this.ajuc.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
                this.ajuc.Parameters["@TransType"].Value = "60";
                this.ajuc.Parameters["@TransDate"].Value = dteTransDate;
                this.ajuc.Parameters["@TransCode"].Value = strCostAccount[i];
                this.ajuc.Parameters["@Details"].Value = "";
                this.ajuc.Parameters["@ContraAct"].Value = strRefNo;
                this.ajuc.Parameters["@Debit"].Value = dblCostAmount[i];
                this.ajuc.Parameters["@Credit"].Value = 0;
                this.ajuc.Parameters["@TransRef1"].Value = this.ajxt;
                this.ajuc.Parameters["CreatedBy"].Value = this.ajvp["CreatedBy"];
                this.ajuc.Parameters["CreatedDate"].Value = this.ajvp["CreatedDate"];
                this.ajuc.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.ajvy)
                        this.ajuc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    subShowErrorMessage(ex.Message);
                }
            }

            // The sum of ajxa and ajxb is debited to an account read from ajvp, falling back to
            // ajxn when that is blank. It is posted only when the sum is positive.
            if (this.ajxa + this.ajxb > 0)
            {
                this.ajuc.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
                this.ajuc.Parameters["@TransType"].Value = "60";
                this.ajuc.Parameters["@TransDate"].Value = dteTransDate;
                try
                {
                    strAccount = this.ajvp[bv.axad(19586)].ToString().Trim();
                }
                catch
                {
                    strAccount = "";
                }
                if (string.IsNullOrEmpty(strAccount))
                {
                    this.ajuc.Parameters["@TransCode"].Value = this.ajxn;
                    this.ajuc.Parameters["@Details"].Value = "";
                }
                else
                {
                    this.ajuc.Parameters["@TransCode"].Value = strAccount;
                    this.ajuc.Parameters["@Details"].Value = "";
                }
                this.ajuc.Parameters["@ContraAct"].Value = strRefNo;
                this.ajuc.Parameters["@Debit"].Value = (this.ajxa + this.ajxb);
                this.ajuc.Parameters["@Credit"].Value = 0;
                this.ajuc.Parameters["@TransRef1"].Value = this.ajxt;
                this.ajuc.Parameters["CreatedBy"].Value = this.ajvp["CreatedBy"];
                this.ajuc.Parameters["CreatedDate"].Value = this.ajvp["CreatedDate"];
                this.ajuc.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.ajvy)
                        this.ajuc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    subShowErrorMessage(ex.Message);
                }
            }

            // ajwy is debited to ajxl when it is positive.
            if (this.ajwy > 0)
            {
                this.ajuc.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
                this.ajuc.Parameters["@TransType"].Value = "60";
                this.ajuc.Parameters["@TransDate"].Value = dteTransDate;
                this.ajuc.Parameters["@TransCode"].Value = this.ajxl;
                this.ajuc.Parameters["@Details"].Value = "";
                this.ajuc.Parameters["@ContraAct"].Value = strRefNo;
                this.ajuc.Parameters["@Debit"].Value = this.ajwy;
                this.ajuc.Parameters["@Credit"].Value = 0;
                this.ajuc.Parameters["@TransRef1"].Value = this.ajxt;
                this.ajuc.Parameters["CreatedBy"].Value = this.ajvp["CreatedBy"];
                this.ajuc.Parameters["CreatedDate"].Value = this.ajvp["CreatedDate"];
                this.ajuc.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.ajvy)
                        this.ajuc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    subShowErrorMessage(ex.Message);
                }
            }

            // The credit of ajwu goes to StockInAcct, falling back to ajxm. When ajwy, ajxa and
            // ajxb are zero or positive, the debits above add up to ajwu, so this pair of postings
            // balances.
            this.ajuc.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
            this.ajuc.Parameters["@TransType"].Value = "60";
            this.ajuc.Parameters["@TransDate"].Value = dteTransDate;
            try
            {
                strAccount = this.ajvp["StockInAcct"].ToString().Trim();
            }
            catch
            {
                strAccount = "";
            }
            if (string.IsNullOrEmpty(strAccount))
            {
                this.ajuc.Parameters["@TransCode"].Value = this.ajxm;
                this.ajuc.Parameters["@Details"].Value = "";
            }
            else
            {
                this.ajuc.Parameters["@TransCode"].Value = strAccount;
                this.ajuc.Parameters["@Details"].Value = "";
            }
            this.ajuc.Parameters["@ContraAct"].Value = strRefNo;
            this.ajuc.Parameters["@Debit"].Value = 0;
            this.ajuc.Parameters["@Credit"].Value = this.ajwu;
            this.ajuc.Parameters["@TransRef1"].Value = this.ajxt;
            this.ajuc.Parameters["CreatedBy"].Value = this.ajvp["CreatedBy"];
            this.ajuc.Parameters["CreatedDate"].Value = this.ajvp["CreatedDate"];
            this.ajuc.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (this.ajvy)
                    this.ajuc.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                subShowErrorMessage(ex.Message);
            }

            // The inventory pair below is skipped when akdg is checked or when perpetual inventory
            // is off.
            if (this.akdg.Checked || !FrmMain.pbPerpetual)
            {
                return;
            }

            // Each inventory slot is debited to its account. A blank account goes to ajxp.
            for (int i = 0; i <= intInvCount; i++)
            {
                this.ajuc.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
                this.ajuc.Parameters["@TransType"].Value = "60";
                this.ajuc.Parameters["@TransDate"].Value = dteTransDate;
                if (string.IsNullOrEmpty(strInvAccount[i]))
                {
                    this.ajuc.Parameters["@TransCode"].Value = this.ajxp;
                    this.ajuc.Parameters["@Details"].Value = "";
                }
                else
                {
                    this.ajuc.Parameters["@TransCode"].Value = strInvAccount[i];
                    this.ajuc.Parameters["@Details"].Value = "";
                }
                this.ajuc.Parameters["@ContraAct"].Value = strRefNo;
                this.ajuc.Parameters["@Credit"].Value = 0;
                this.ajuc.Parameters["@Debit"].Value = dblInvAmount[i];
                this.ajuc.Parameters["@TransRef1"].Value = this.ajxt;
                this.ajuc.Parameters["CreatedBy"].Value = this.ajvp["CreatedBy"];
                this.ajuc.Parameters["CreatedDate"].Value = this.ajvp["CreatedDate"];
                this.ajuc.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (this.ajvy)
                        this.ajuc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    subShowErrorMessage(ex.Message);
                }
            }

            // The closing credit of ajxc to ajxo matches the sum of the inventory debits, because
            // both were accumulated from the same line costs.
            this.ajuc.Parameters["@EmpID"].Value = FrmMain.psEmployee_id;
            this.ajuc.Parameters["@TransType"].Value = "60";
            this.ajuc.Parameters["@TransDate"].Value = dteTransDate;
            this.ajuc.Parameters["@TransCode"].Value = this.ajxo;
            this.ajuc.Parameters["@Details"].Value = "";
            this.ajuc.Parameters["@ContraAct"].Value = strRefNo;
            this.ajuc.Parameters["@Debit"].Value = 0;
            this.ajuc.Parameters["@Credit"].Value = this.ajxc;
            this.ajuc.Parameters["@TransRef1"].Value = this.ajxt;
            this.ajuc.Parameters["CreatedBy"].Value = this.ajvp["CreatedBy"];
            this.ajuc.Parameters["CreatedDate"].Value = this.ajvp["CreatedDate"];
            this.ajuc.Parameters["@TimeStamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                if (this.ajvy)
                    this.ajuc.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                subShowErrorMessage(ex.Message);
            }
        }
    }
}
