/*
 * Handles the toolbar, tab, close and save events of a sales form whose detail lines sit in the
 * DataView mlu. cpToolBar reads FrmMain.pToolBar and then clears the form with ResetForm, saves
 * with multibatchsave, or removes one grid row. multibatchsave opens FrmMain.ConnectionStd, starts
 * the transaction kept in FrmMain.pTransaction, and runs a step sequence picked by mmh. The steps
 * sit behind if (mmb) checks, so once mmb is cleared the later ones are skipped and no commit is
 * tried. The flags mlz, mly and mmc record pending edits; the tab handler, the close handler and
 * CheckSaveChanges read them, and ResetForm clears them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{


    public partial class FrmSalesInvoiceCan
        : MDIForm
    {

        /// <summary>
        /// 表单里部分toolbar按钮事件触发
        /// </summary>
        private void cpToolBar(object e, System.EventArgs g)
        {
            // Calls alternate on mma: a call that finds it false only sets it and returns, and the
            // next call clears it and carries out the command, so a command runs on every second
            // call of this handler.
            if (!mma)
            {
                mma = true;
                return;
            }
            mma = false;
            // The background goes back to mlt before any command is handled, including commands
            // that fall through to default.
            this.BackColor = mlt;
            switch (FrmMain.pToolBar)
            {
                case LorveNiaEnum.TableMovementText.RecordRestore:

                    ResetForm();//恢复

                    break;
                case LorveNiaEnum.TableMovementText.RecordSave://保存
                    // Save does nothing while mon is empty; mon's text also forms mnd and the
                    // document parameters written by SalesDraftAccountAdd.
                    if (string.IsNullOrEmpty(mon.Text)) break;

                    Cursor.Current = Cursors.WaitCursor;
                    multibatchsave();
                    Cursor.Current = Cursors.Default;
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete://删除

                    // The answer is kept in mne; any answer other than Yes leaves both grids
                    // untouched.
                    mne = mlx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    if (mne == System.Windows.Forms.DialogResult.Yes)
                    {
                        // mmj picks what is removed: 2 removes the current row of mqp through
                        // vDGridCellDelete, 3 removes the current row of mrp through vMasterDel,
                        // and any other value removes nothing even after a Yes.
                        switch (mmj)
                        {
                            case 2: vDGridCellDelete(); break;//删项
                            case 3: vMasterDel(); break;//删除
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 数据发生变化时设置修改状态
        /// </summary>
        private void SetChangedState()
        {
            // While mmd is true, a change leaves every flag and the toolbar as they are.
            if (mmd)
            {
                return;
            }
            // mly marks the pending edit that the tab handler and CheckSaveChanges read; mmc is
            // cleared here, and CheckSaveChanges only prompts while mmc is true, which
            // vDGridCellDelete sets.
            mmc = false;
            mly = true;
            // The toolbar is narrowed to save, restore and delete only while the first tab is
            // shown; on another tab it stays as that tab set it.
            if (mof.SelectedIndex == 0)
            {
                TbrRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
            }
            mlx.SetConfirmLabel(mom);
        }

        /// <summary>
        /// 标签控制
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any SelectedIndex other than 0 or 1 leaves the toolbar unchanged.
            switch (mof.SelectedIndex)
            {
                case 0://基本信息标签
                    // With a pending edit from mlz or mly, returning to the first tab keeps only
                    // save, restore and delete available and recomputes the totals; without one
                    // the toolbar goes back to the saved state mls.
                    if (mlz | mly)
                    {
                        TbrRefresh(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDelete);
                        CalculateTotals();
                    }
                    else
                    {
                        TbrRefresh(mls);
                    }
                    break;

                case 1://选择单据

                    // On the selection tab every toolbar button is disabled, so save and delete
                    // cannot run from there.
                    TbrRefresh(LorveNiaEnum.RefreshToolbarText.DisableAll);
                    FormatAmountBoxes();
                    break;
            }
        }

        /// <summary>
        /// 窗体关闭触发表单保存以及工具栏状态复原
        /// </summary>
        private void form(object e, System.ComponentModel.CancelEventArgs g)
        {
            // The form state is stored first, and CheckSaveChanges may then save or discard the
            // pending data while mlz, mly and mmc still hold their values; the flags are cleared
            // only after that.
            mlx.SaveFormState(this, mmg, mmf);
            CheckSaveChanges();
            mlz = false;
            mly = false;
            mmc = false;
            FrmMain.pbMenu = true;

            // Values 1 to 4 of mmh each pick a matching menu refresh for the main form; any other
            // value leaves FrmMain.pMenuRefresh as it was.
            switch (mmh)
            {
                case 1:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCanSO;
                    break;
                case 2:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCanRT;
                    break;
                case 3:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCanDel;
                    break;
                case 4:
                    FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesCanSOS;
                    break;
                default:

                    break;
            }
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            FlashParentColor();
            // The form is disposed from inside its own closing handler, after the main form's menu
            // and toolbar values have been set.
            base.Dispose();
        }

        /// <summary>
        /// 关闭前检查是否保存修改
        /// </summary>
        private void CheckSaveChanges()
        {
            // Nothing is asked or cleared unless mmc is true and mlu, counted through its binding
            // context, has at least one row.
            if (!mmc)
            {
                return;
            }
            if (this.BindingContext[mlu].Count == 0)
            {
                return;
            }
            if (mlz || mly)
            {
                // Only No discards the edits through ResetForm; any other answer saves with
                // multibatchsave.
                mne = mlx.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                if (mne == System.Windows.Forms.DialogResult.No)
                {
                    ResetForm();
                    return;
                }
                multibatchsave();
                return;
            }
            // With mmc set but neither mlz nor mly, the form is cleared without a prompt.
            ResetForm();
        }

        /// <summary>
        /// 刷新工具栏
        /// </summary>
        private void TbrRefresh(LorveNiaEnum.RefreshToolbarText e)
        {
            // Every toolbar change in this form goes through mlx.RefreshColor with an empty third
            // argument.
            mlx.RefreshColor(this, e, "");
        }

        /// <summary>
        /// 父窗体背景色闪烁后复原
        /// </summary>
        private void FlashParentColor()
        {
            // The parent's color is set to AliceBlue and back to the saved value within one call,
            // so the parent ends with the color it had before.
            Color Original = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = Original;
        }

        /// <summary>
        /// 保存操作过程
        /// </summary>
        private void multibatchsave()
        {
            // Clearing the filter lets mox.Find in the stock steps search all of mox's rows.
            mox.RowFilter = "";
            // mmb starts true; each step below runs only while it stays true, and at the end it
            // decides the commit and the reset.
            mmb = true;
            // mnd joins mon's text with a fixed suffix, the same text that SalesDraftAccountAdd
            // passes for two of its parameters.
            mnd = mon.Text + bv.axad(563251);
            mmc = false;
            mmi = FrmMain.GetAccountPeriod(mrj.Value);
            // A zero period means the date in mrj lies outside every accounting period; the save
            // stops here, before the connection is opened or any transaction begun.
            if (mmi == 0)
            {
                mlx.SendMessageBox(LorveNiaEnum.ErrorMessage.Order_date_is_out_of_the_accounting_period);
                return;
            }
            // The grid is detached from mlu while the steps change its filters and rows, and it is
            // bound again at the end whatever the outcome.
            mrv.DataSource = null;
            CalculateTotals();
            // mml keeps the total from CalculateTotals before mmk is scaled by mms.
            mml = mmk;
            // A zero mms is treated as 1, so the total is kept rather than zeroed: mmk 100 with
            // mms 0 stays 100, while mms 6.5 gives 650, rounded to FrmMain.piDecimal places by
            // FrmMain.pMRound.
            if (mms == 0)
            {
                mms = 1;
            }
            mmk = Math.Round(mmk * mms, FrmMain.piDecimal, FrmMain.pMRound);
            // One timestamp is taken for the whole save, and both SalesMasterAddParaSetting and
            // SalesDraftAccountAdd write it.
            FrmMain.pdTimeStamp = mlx.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // Every command below joins this transaction. It is committed only if mmb is still
            // true at the end; otherwise mxc, run by the failed step or by the catch below, has
            // rolled it back. The connection is closed either way.
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            try
            {
            // These two steps run for every mmh value; each write inside SalesMasterAddParaSetting
            // still checks mmb.
            SalesMasterAddParaSetting();
            StampStockLines();
            // Case 1 runs the full sale sequence, case 2 the return sequence, and case 3 a shorter
            // sale sequence without SalesResourceOperAdd, mwq, mwr, mww and mwx. Any other mmh
            // value, including the 4 handled on close, runs only the two steps above before the
            // commit.
            switch (mmh)
            {
                case 1:
                    if (mmb)
                    {
                        SalesSummaryAccountAdd();
                    }
                    if (mmb)
                    {
                        SalesResourceOperAdd();
                    }
                    if (mmb)
                    {
                        TakeStockOut();
                    }
                    if (mmb)
                    {
                        SalesDraftAccountAdd();
                    }
                    // mwq runs only when FrmMain.pbIsUpdateAC is set; the single & evaluates two
                    // plain bools.
                    if (mmb & FrmMain.pbIsUpdateAC)
                    {
                        mwq();
                    }
                    if (mmb)
                    {
                        mwr();
                    }
                    if (mmb)
                    {
                        // mww receives the scaled total mmk, not the unscaled mml.
                        mww(mmk, mmu);
                    }
                    if (mmb)
                    {
                        mwx();
                    }
                    if (mmb)
                    {
                        mwy();
                    }
                    if (mmb)
                    {
                        // mlj joins the transaction before the helpers below run. The first row of
                        // moy decides whether the delivery quantities are copied and the line
                        // quantities updated, or mwz runs instead.
                        mlj.Transaction = FrmMain.pTransaction;
                        if (moy[0][bv.axad(53559)].ToString() == bv.axad(35129))
                        {
                            CopyDeliveryQuantities();
                            UpdateLineQuantities();
                        }
                        else
                        {
                            mwz();
                        }
                        if (mro.Checked)
                        {
                            // When mro is unchecked, this parameter keeps whatever value it
                            // already held.
                            mlj.Parameters[bv.axad(17979)].Value = DateTime.Today.AddDays(-45);
                        }
                        mlj.Parameters[bv.axad(4345)].Value = moy[0][bv.axad(4345)];
                        try
                        {
                            // mmb is tested again because the helpers above may have cleared it.
                            if (mmb)
                            {
                                mlj.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            mxc(ex.Message);
                        }
                    }
                    break;
                case 2:
                    // A return runs SalesReturnAccountAdd and PutStockBack in place of the sale
                    // stock steps, then the same mwq to mwy steps as case 1, without
                    // SalesResourceOperAdd, SalesDraftAccountAdd or mlj.
                    if (mmb)
                    {
                        SalesReturnAccountAdd();
                    }
                    if (mmb)
                    {
                        PutStockBack();
                    }
                    if (mmb & FrmMain.pbIsUpdateAC)
                    {
                        mwq();
                    }
                    if (mmb)
                    {
                        mwr();
                    }
                    if (mmb)
                    {
                        mww(mmk, mmu);
                    }
                    if (mmb)
                    {
                        mwx();
                    }
                    if (mmb)
                    {
                        mwy();
                    }
                    break;
                case 3:
                    if (mmb)
                    {
                        SalesSummaryAccountAdd();
                    }
                    if (mmb)
                    {
                        TakeStockOut();
                    }
                    if (mmb)
                    {
                        SalesDraftAccountAdd();
                    }
                    if (mmb)
                    {
                        mwy();
                    }
                    if (mmb)
                    {
                        mlj.Transaction = FrmMain.pTransaction;
                        if (moy[0][bv.axad(53559)].ToString() == bv.axad(35129))
                        {
                            CopyDeliveryQuantities();
                            UpdateLineQuantities();
                        }
                        else
                        {
                            mwz();
                        }
                        // As in case 1, the mro date and the key parameter are set and mlj is
                        // executed after either branch.
                        if (mro.Checked)
                        {
                            mlj.Parameters[bv.axad(17979)].Value = DateTime.Today.AddDays(-45);
                        }
                        mlj.Parameters[bv.axad(4345)].Value = moy[0][bv.axad(4345)];
                        try
                        {
                            if (mmb)
                            {
                                mlj.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex)
                        {
                            mxc(ex.Message);
                        }
                    }
                    break;
            }
            }
            catch (Exception ex)
            {
                // An exception that escapes a step, such as a failed cast in one of the row loops,
                // is handed to mxc in the same way as a failure reported by a step.
                mxc(ex.Message);
            }
            if (mmb)
            {
                try
                {
                    // A commit failure is passed to mxc as well.
                    FrmMain.pTransaction.Commit();
                }
                catch (Exception ex)
                {
                    mxc(ex.Message);
                }
            }

            mrv.DataSource = mlu;
            // The connection closes whether or not the commit ran.
            FrmMain.ConnectionStd.Close();
            // The form is cleared only when the save succeeded, so a failed save can be retried.
            if (mmb)
            {
                ResetForm();
            }
            // The toolbar returns to mls after a success and after a failure alike.
            TbrRefresh(mls);
        }

        /// <summary>
        /// 出库明细库存扣减
        /// </summary>
        private void SalesSummaryAccountAdd()
        {
            double quantity = 0;
            double secondQty = 0;
            double amount = 0;
            double unitPrice = 0;
            mmq = 0;
            string billingType = "";
            string itemId = "";

            // Only current, not deleted, rows that match this fixed filter are walked; the count
            // through the binding context follows the filtered view, and the filter is cleared
            // again at the end.
            mlu.RowFilter = bv.axad(563254);
            mlu.RowStateFilter = DataViewRowState.CurrentRows;
            int Window_handler = this.BindingContext[mlu].Count;
            if (Window_handler > 0)
            {
                // The stock commands join the transaction only when there is at least one row to
                // write.
                mkf.Transaction = FrmMain.pTransaction;
                mkh.Transaction = FrmMain.pTransaction;
                mke.Transaction = FrmMain.pTransaction;
                mkd.Transaction = FrmMain.pTransaction;
                mkl.Transaction = FrmMain.pTransaction;
                mko.Transaction = FrmMain.pTransaction;
                mkn.Transaction = FrmMain.pTransaction;
                mmt = false;
            }
            for (int Counter = 0; Counter < Window_handler; Counter++)
            {
                try
                {
                    // A null or non-double quantity or amount is taken as 0, and a row with
                    // quantity 0 falls through both branches below and writes nothing.
                    quantity = (double)mlu[Counter][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }

                try
                {
                    amount = (double)mlu[Counter][bv.axad(33032)];
                }
                catch
                {
                    amount = 0;
                }
                // The unit price is worked out before the quantity test; only rows with a quantity
                // above 0 go on to use it.
                unitPrice = amount / quantity;
                billingType = mlu[Counter][bv.axad(33108)].ToString();
                itemId = mlu[Counter][bv.axad(4542)].ToString();
                // Rows of the billing type bv.axad(18216) go to the mkv update below; every other
                // type with a positive quantity is deducted through mwn and mwp.
                if (quantity > 0 & billingType != bv.axad(18216))
                {
                    double baseUnit = 0;
                    mmr = 0;
                    // For ordinary billing types with the conversion flag set, the quantity is
                    // turned into base units and the price divided to match. Quantity 3 and amount
                    // 72 give a price of 24, and a base unit of 12 makes the quantity 36 and the
                    // price 2. A base unit of 0 leaves both as they are.
                    if (billingType != bv.axad(64356) && billingType != bv.axad(33145))
                    {
                        if ((bool)mlu[Counter][bv.axad(53722)])
                        {
                            baseUnit = FrmMain.GetBaseUnit(itemId, mlu[Counter][bv.axad(18387)].ToString());
                        }
                        if (baseUnit > 0)
                        {
                            quantity *= baseUnit;
                            if (unitPrice > 0)
                            {
                                unitPrice /= baseUnit;
                            }
                        }
                        secondQty = 0;
                    }
                    // Dual-quantity rows need the item in mox. DataView.Find matches mox's Sort
                    // key and returns -1 when nothing matches, and such a row is skipped.
                    if (mlu[Counter][bv.axad(33108)].ToString() == bv.axad(64356) || mlu[Counter][bv.axad(33108)].ToString() == bv.axad(33145))
                    {
                        try
                        {
                            secondQty = (double)mlu[Counter][bv.axad(16636)];
                        }
                        catch
                        {
                            secondQty = 0;
                        }
                        int Numeric_spacing = mox.Find(itemId);
                        if (Numeric_spacing == -1)
                        {
                            continue;
                        }
                        // When the row's unit equals mox's unit, the two quantities are passed in
                        // row order; otherwise they are swapped, so quantity 4 with second
                        // quantity 48 becomes mwn(48, 4, ...).
                        if (mlu[Counter][bv.axad(18387)].ToString() == mox[Numeric_spacing][bv.axad(18387)].ToString())
                        {
                            if (mmb)
                            {
                                mwn(quantity, secondQty, unitPrice, itemId);
                            }
                            if (mmb)
                            {
                                mwp(quantity, secondQty, mlu[Counter][bv.axad(18279)].ToString(), itemId);
                            }
                            continue;
                        }
                        if (mmb)
                        {
                            mwn(secondQty, quantity, unitPrice, itemId);
                        }
                        if (mmb)
                        {
                            mwp(secondQty, quantity, mlu[Counter][bv.axad(18279)].ToString(), itemId);
                        }
                        continue;
                    }
                    // Ordinary rows pass 0 as the second quantity to mwn, and pass mwp the
                    // secondQty that was set to 0 above.
                    if (mmb)
                    {
                        mwn(quantity, 0, unitPrice, itemId);
                    }
                    if (mmb)
                    {
                        mwp(quantity, secondQty, mlu[Counter][bv.axad(18279)].ToString(), itemId);
                    }
                    continue;
                }
                // For bv.axad(18216) rows, zero affected rows is reported through mxc with the
                // item id. If ExecuteNonQuery throws, affected stays 0, so mxc gets both the
                // exception message and that report.
                if (quantity > 0 & billingType == bv.axad(18216) & mmb)
                {
                    mkv.Transaction = FrmMain.pTransaction;
                    mkv.Parameters[bv.axad(53073)].Value = quantity;
                    mkv.Parameters[bv.axad(4542)].Value = itemId;
                    int affected = 0;
                    try
                    {
                        if (mmb)
                        {
                            affected = mkv.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        mxc(ex.Message);
                    }
                    if (affected == 0)
                    {
                        mxc(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId);
                    }
                }
            }
            // Clearing the filter lets later users of mlu, SalesDraftAccountAdd among them, see
            // all current rows.
            mlu.RowFilter = "";
        }

        /// <summary>
        /// 退货明细库存回加
        /// </summary>
        private void SalesReturnAccountAdd()
        {
            double quantity = 0;
            double secondQty = 0;
            mmq = 0;
            string billingType = "";
            string itemId = "";
            string sourceId = "";

            // mlv is set to the current header row of moy before the lines are walked.
            mlv = (DataRowView)this.BindingContext[moy].Current;
            // The same fixed filter and current-rows state as in SalesSummaryAccountAdd apply
            // here, and mlg also joins the transaction.
            mlu.RowFilter = bv.axad(563254);
            mlu.RowStateFilter = DataViewRowState.CurrentRows;
            int handler = this.BindingContext[mlu].Count;
            if (handler > 0)
            {
                mkd.Transaction = FrmMain.pTransaction;
                mkf.Transaction = FrmMain.pTransaction;
                mkh.Transaction = FrmMain.pTransaction;
                mke.Transaction = FrmMain.pTransaction;
                mkl.Transaction = FrmMain.pTransaction;
                mko.Transaction = FrmMain.pTransaction;
                mkn.Transaction = FrmMain.pTransaction;
                mlg.Transaction = FrmMain.pTransaction;
                mmt = false;
            }
            for (int Counter = 0; Counter < handler; Counter++)
            {
                try
                {
                    quantity = (double)mlu[Counter][bv.axad(16602)];
                }
                catch { quantity = 0; }
                billingType = mlu[Counter][bv.axad(33108)].ToString();
                itemId = mlu[Counter][bv.axad(4542)].ToString();
                if (quantity > 0 & billingType != bv.axad(18216))
                {
                    // Unlike the sale path, no unit price is computed; a converted quantity is
                    // only multiplied by the base unit.
                    double baseUnit = 0;
                    mmr = 0;
                    if (billingType != bv.axad(64356) && billingType != bv.axad(33145))
                    {
                        if ((bool)mlu[Counter][bv.axad(53722)])
                        {
                            baseUnit = FrmMain.GetBaseUnit(itemId, mlu[Counter][bv.axad(18387)].ToString());
                        }
                        if (baseUnit > 0)
                        {
                            quantity *= baseUnit;
                        }
                        secondQty = 0;
                    }
                    if (mlu[Counter][bv.axad(33108)].ToString() == bv.axad(64356) || mlu[Counter][bv.axad(33108)].ToString() == bv.axad(33145))
                    {
                        try
                        {
                            secondQty = (double)mlu[Counter][bv.axad(16636)];
                        }
                        catch
                        {
                            secondQty = 0;
                        }
                        // A dual-quantity row whose item is missing from mox writes no stock here,
                        // but it still gets mmq stored and runs the source update below.
                        int Numeric_spacing = mox.Find(itemId);
                        if (Numeric_spacing != -1)
                        {
                            if (mlu[Counter][bv.axad(18387)].ToString() == mox[Numeric_spacing][bv.axad(18387)].ToString())
                            {
                                if (mmb)
                                {
                                    // mwo gets positive quantities and mwp gets negated ones, so a
                                    // returned quantity of 5 with no second quantity becomes
                                    // mwp(-5, 0, ...).
                                    mwo(quantity, secondQty, itemId, billingType);
                                }
                                if (mmb)
                                {
                                    mwp(quantity * -1, secondQty * -1, mlu[Counter][bv.axad(18279)].ToString(), itemId);
                                }
                            }
                            else
                            {
                                if (mmb)
                                {
                                    mwo(secondQty, quantity, itemId, billingType);
                                }
                                if (mmb)
                                {
                                    mwp(secondQty * -1, quantity * -1, mlu[Counter][bv.axad(18279)].ToString(), itemId);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (mmb)
                        {
                            mwo(quantity, secondQty, itemId, billingType);
                        }
                        if (mmb)
                        {
                            mwp(quantity * -1, secondQty * -1, mlu[Counter][bv.axad(18279)].ToString(), itemId);
                        }
                    }
                    // The value that the calls above left in mmq is stored on the line and
                    // committed to the row view with EndEdit.
                    mlu[Counter][bv.axad(63631)] = mmq;
                    mlu[Counter].EndEdit();
                }
                else if (quantity > 0 & billingType == bv.axad(18216) & mmb && GetItemApplyFlag(itemId))
                {
                    // Besides the checks of the sale path, these rows need GetItemApplyFlag for
                    // the item, and the quantity fills both of mkv's quantity parameters.
                    mkv.Transaction = FrmMain.pTransaction;
                    mkv.Parameters[bv.axad(53073)].Value = quantity;
                    mkv.Parameters[bv.axad(53068)].Value = quantity;
                    mkv.Parameters[bv.axad(4542)].Value = itemId;
                    int affected = 0;
                    try
                    {
                        if (mmb)
                        {
                            affected = mkv.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        mxc(ex.Message);
                    }
                    if (affected == 0)
                    {
                        mxc(FrmMain.GetWord(bv.axad(64275)) + bv.axad(64276) + itemId);
                    }
                }
                // This update runs for every walked row, whatever its quantity and whether or not
                // mmb is still true. A source id that int.Parse rejects, or a failed mlg command,
                // is ignored and leaves mmb unchanged.
                sourceId = mlu[Counter][bv.axad(53712)].ToString();
                if (!string.IsNullOrEmpty(sourceId))
                {
                    try
                    {
                        mlg.Parameters[bv.axad(18874)].Value = mlu[Counter][bv.axad(16602)];
                        mlg.Parameters[bv.axad(36886)].Value = int.Parse(sourceId);
                        mlg.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }
            }
            mlu.RowFilter = "";
        }

        /// <summary>
        /// 保存单据表头参数
        /// </summary>
        private void SalesMasterAddParaSetting()
        {
            // mlv is refreshed from the current moy row, whose key is written for returns.
            mlv = (DataRowView)this.BindingContext[moy].Current;
            // Every row of mqp is written, so its filter is cleared first.
            mqp.RowFilter = "";
            int rowCount = this.BindingContext[mqp].Count;
            if (rowCount > 0)
            {
                mkc.Transaction = FrmMain.pTransaction;
            }
            for (int Counter = 0; Counter < rowCount; Counter++)
            {
                mkc.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                // For a return (mmh 2), each row gets the header key, the mrk date and true;
                // otherwise it gets an empty string, DBNull and false.
                if (mmh == 2)
                {
                    mkc.Parameters[bv.axad(18031)].Value = mlv[bv.axad(4345)];
                    mkc.Parameters[bv.axad(50454)].Value = mrk.Value.Date;
                    mkc.Parameters[bv.axad(50447)].Value = true;
                }
                else
                {
                    mkc.Parameters[bv.axad(18031)].Value = "";
                    mkc.Parameters[bv.axad(50454)].Value = DBNull.Value;
                    mkc.Parameters[bv.axad(50447)].Value = false;
                }
                mkc.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                mkc.Parameters[bv.axad(36886)].Value = mqp[Counter][bv.axad(36886)];
                // Each execute is skipped once mmb is false, and a failure is passed to mxc.
                try
                {
                    if (mmb)
                    {
                        mkc.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    mxc(ex.Message);
                }
            }
        }

        /// <summary>
        /// 更新关联单据记录
        /// </summary>
        private void SalesResourceOperAdd()
        {
            // All mln updates, one per mvd row by its key, run before any mlo update; mlo then
            // writes each row's quantity against the key held in a second column.
            if (mvd.Count > 0)
            {
                mln.Transaction = FrmMain.pTransaction;
                mlo.Transaction = FrmMain.pTransaction;
            }
            for (int Counter = 0; Counter < mvd.Count; Counter++)
            {
                mln.Parameters[bv.axad(36886)].Value = mvd[Counter][bv.axad(36886)];
                try
                {
                    if (mmb)
                    {
                        mln.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    mxc(ex.Message);
                }
            }
            for (int Counter = 0; Counter < mvd.Count; Counter++)
            {
                mlo.Parameters[bv.axad(70930)].Value = mvd[Counter][bv.axad(16602)];
                mlo.Parameters[bv.axad(36886)].Value = mvd[Counter][bv.axad(82847)];
                try
                {
                    if (mmb)
                    {
                        mlo.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    mxc(ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存库存流水明细
        /// </summary>
        private void SalesDraftAccountAdd()
        {
            double quantity = 0;
            double amount = 0;
            bool isConvert = false;
            // In both callers this runs after SalesSummaryAccountAdd has cleared mlu.RowFilter, so
            // one mkw row is written for each current row of mlu, not just the filtered subset.
            int rowCount = this.BindingContext[mlu].Count;
            if (rowCount > 0)
            {
                mkw.Transaction = FrmMain.pTransaction;
            }
            for (int Counter = 0; Counter < rowCount; Counter++)
            {
                try
                {
                    quantity = (double)mlu[Counter][bv.axad(16602)];
                }
                catch
                {
                    quantity = 0;
                }
                try
                {
                    amount = (double)mlu[Counter][bv.axad(33032)];
                }
                catch
                {
                    amount = 0;
                }
                // For dual-quantity rows, the stock quantity parameter is the quantity when the
                // unit matches mox or the item is not in mox, and the second quantity otherwise.
                if (mlu[Counter][bv.axad(33108)].ToString() == bv.axad(64356) || mlu[Counter][bv.axad(33108)].ToString() == bv.axad(33145))
                {
                    int Numeric_spacing = mox.Find(mlu[Counter][bv.axad(4542)].ToString());
                    if (Numeric_spacing != -1)
                    {
                        if (mlu[Counter][bv.axad(18387)].ToString() == mox[Numeric_spacing][bv.axad(18387)].ToString())
                        {
                            mkw.Parameters[bv.axad(57592)].Value = mlu[Counter][bv.axad(16602)];
                        }
                        else
                        {
                            mkw.Parameters[bv.axad(57592)].Value = mlu[Counter][bv.axad(16636)];
                        }
                    }
                    else
                    {
                        mkw.Parameters[bv.axad(57592)].Value = mlu[Counter][bv.axad(16602)];
                    }
                }
                else
                {
                    // A null or non-bool conversion flag counts as false.
                    try
                    {
                        isConvert = (bool)mlu[Counter][bv.axad(53722)];
                    }
                    catch
                    {
                        isConvert = false;
                    }
                    if (isConvert)
                    {
                        // Unlike SalesSummaryAccountAdd, the GetBaseUnit result is used as
                        // returned: quantity 3 with base unit 12 writes 36, and a base unit of 0
                        // writes 0.
                        mkw.Parameters[bv.axad(57592)].Value = quantity * FrmMain.GetBaseUnit(mlu[Counter][bv.axad(4542)].ToString(), mlu[Counter][bv.axad(18387)].ToString());
                    }
                    else
                    {
                        mkw.Parameters[bv.axad(57592)].Value = mlu[Counter][bv.axad(16602)];
                    }
                }
                mkw.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
                mkw.Parameters[bv.axad(98009)].Value = mrk.Value.Date;
                mkw.Parameters[bv.axad(40268)].Value = mon.Text + bv.axad(563251);
                mkw.Parameters[bv.axad(4542)].Value = mlu[Counter][bv.axad(4542)];
                mkw.Parameters[bv.axad(4525)].Value = mlu[Counter][bv.axad(4525)];
                mkw.Parameters[bv.axad(16602)].Value = mlu[Counter][bv.axad(16602)];
                mkw.Parameters[bv.axad(16636)].Value = mlu[Counter][bv.axad(16636)];
                // Two parameters get the per-unit price amount / quantity, and one gets the line
                // amount as it stands; amount 72 and quantity 3 give 24.
                mkw.Parameters[bv.axad(18361)].Value = amount / quantity;
                mkw.Parameters[bv.axad(18336)].Value = mlu[Counter][bv.axad(33032)];
                mkw.Parameters[bv.axad(33032)].Value = amount / quantity;
                mkw.Parameters[bv.axad(33108)].Value = mlu[Counter][bv.axad(33108)];
                // The remaining flags and the fixed text are the same for every row, and both
                // document parameters carry the same text as mnd.
                mkw.Parameters[bv.axad(111595)].Value = true;
                mkw.Parameters[bv.axad(36219)].Value = true;
                mkw.Parameters[bv.axad(53507)].Value = bv.axad(563239);
                mkw.Parameters[bv.axad(50447)].Value = 0;
                mkw.Parameters[bv.axad(18279)].Value = mlu[Counter][bv.axad(18279)];
                mkw.Parameters[bv.axad(18387)].Value = mlu[Counter][bv.axad(18387)];
                mkw.Parameters[bv.axad(53722)].Value = mlu[Counter][bv.axad(53722)];
                mkw.Parameters[bv.axad(99872)].Value = mon.Text + bv.axad(563251);
                mkw.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
                try
                {
                    if (mmb)
                    {
                        mkw.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    mxc(ex.Message);
                }
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        private void vDGridCellDelete()
        {
            // The focused grid row is selected, but the row removed is the current position of
            // mqp's binding, so the two must point at the same record.
            mtq.Focus();
            GridView cg = mtq;
            int dg = mtq.FocusedRowHandle;
            cg.SelectRow(dg);
            int eh = this.BindingContext[mqp].Position;
            this.BindingContext[mqp].RemoveAt(eh);
            mtq.Focus();
            // After the removal the first remaining row is selected; with no rows left, nothing is
            // selected.
            if (mqp.Count > 0)
            {
                mtq.SelectRow(0);
            }
            // mmc is set so that CheckSaveChanges acts when the form closes.
            mmc = true;
        }

        /// <summary>
        /// 删除选中的单据行
        /// </summary>
        private void vMasterDel()
        {
            // These are the same steps as vDGridCellDelete, on mtg and mrp, but mmc is left
            // unchanged, so this removal alone does not make CheckSaveChanges act.
            mtg.Focus();
            GridView cg = mtg;
            int dg = mtg.FocusedRowHandle;
            cg.SelectRow(dg);
            int eh = this.BindingContext[mrp].Position;
            this.BindingContext[mrp].RemoveAt(eh);
            mtg.Focus();
            if (mrp.Count > 0)
            {
                mtg.SelectRow(0);
            }
        }

        /// <summary>
        /// 清空表单并复原状态
        /// </summary>
        private void ResetForm()
        {
            mmc = false;
            // The grid is unbound before the text boxes and data are cleared, and it is bound to
            // mlu again after ClearTotals.
            mrv.DataSource = null;
            mon.Text = "";
            mrg.Text = "";
            mqz.Text = "";
            mrh.Text = "";
            mrn.Text = "";
            mon.Focus();
            // Clears the underlying table, which empties every view built on mlu, before ClearTotals runs
            // and the grid is re-bound.
            mlu.Table.Clear();
            ClearTotals();
            mrv.DataSource = mlu;
            // mlz, mly and mmc all end false, so a later close skips the save prompt.
            mlz = false;
            mly = false;
            mmc = false;
            // The toolbar goes back to the saved state mls.
            TbrRefresh(mls);
        }
    }
}
