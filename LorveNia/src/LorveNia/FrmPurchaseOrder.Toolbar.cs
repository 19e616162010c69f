/*
 * Runs the purchase order form's toolbar commands and the add, edit and save steps they lead to.
 * The Activated handler reads FrmMain.pToolBar. It routes navigation to the binding position of
 * afal and record commands to ProductOrderCreate, ProductOrderSave, ProductOrderRestore and the
 * delete methods. Print, report, Excel and attachment commands go to their helpers. A save
 * validates the form, fills the current header row, then opens FrmMain.ConnectionStd and one
 * ReadCommitted transaction shared by the header, detail and SaveAs steps before a single commit.
 * The flags isAdding, isEditing, isChanged and saveOk pass state between these methods and are
 * reset together once a save succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static LorveNia.LorveNiaEnum;
namespace LorveNia
{
    public partial class FrmPurchaseOrder : MDIForm
    {
        /// <summary>
        /// Dispatches the command that FrmMain left in pToolBar. The first switch prepares the form
        /// for navigation and save, and the second switch carries the command out. Each handled
        /// case either returns or breaks, so at most one action runs per acting call.
        /// </summary>
        void frmproductorder_Activated(object sender, EventArgs e)
        {
            // Only every second BackColor change acts (FrmMain's, not the restore below). When aexg
            // is false this call just sets it and leaves; the next call clears it and runs the
            // toolbar command.
            if (!aexg)
            {
                aexg = true;
                return;
            }
            // Clearing aexg again means the next call is ignored. aevk.Clear removes the error
            // marks that ProductOrderSave sets with aevk.SetError, so old validation errors do not
            // stay on screen after the next command.
            aexg = false;
            aexo = false;
            this.BackColor = originalBackColor;
            aevk.Clear();

            // For navigation and save, the form goes back to the first tab and the order number
            // box is refilled from aeyq and focused before the second switch acts.
            // ProductOrderSave sets aeyq to an empty string when no rows remain.
            switch (FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst:
                case TableMovementText.MovePrevious:
                case TableMovementText.MoveNext:
                case TableMovementText.MoveLast:
                case TableMovementText.RecordSave:
                    afab.SelectedIndex = 0;
                    txtOrderNo.Text = aeyq;
                    txtOrderNo.Select();
                    break;
            }

            switch ((FrmMain.pToolBar))
            {
                case TableMovementText.MoveFirst:
                    ProductOrderEnable();
                    // Every navigation case calls ProductOrderEnable first and then moves the
                    // CurrencyManager of afal, which changes the row the bound controls show.
                    this.BindingContext[afal].Position = 0;
                    return;
                case TableMovementText.MovePrevious:
                    ProductOrderEnable();
                    // The CurrencyManager keeps Position within 0 to Count - 1. At the first row
                    // this asks for -1 and the position stays at 0, and the same holds for
                    // MoveNext at the last row.
                    this.BindingContext[afal].Position = (this.BindingContext[afal].Position - 1);
                    return;
                case TableMovementText.MoveNext:
                    ProductOrderEnable();
                    this.BindingContext[afal].Position = (this.BindingContext[afal].Position + 1);
                    return;
                case TableMovementText.MoveLast:
                    ProductOrderEnable();
                    // With three rows, Count - 1 gives position 2, the last row.
                    this.BindingContext[afal].Position = (this.BindingContext[afal].Count - 1);
                    return;
                case TableMovementText.RecordAdd:
                    ProductOrderEnable();
                    // aeye keeps the header position from before the pending detail edit on aewx
                    // is committed, and aeyf keeps it from after. If that commit throws, the
                    // message is shown and no new order is created.
                    aeye = this.BindingContext[afal].Position;
                    try
                    {
                        this.BindingContext[aewx].EndCurrentEdit();
                    }
                    catch (Exception lexception)
                    {
                        MessageBox.Show(lexception.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    aeyf = this.BindingContext[afal].Position;
                    ProductOrderCreate();
                    return;
                case TableMovementText.RecordRestore:
                    // aexk is cleared before the restore. ProductOrderAdd and the end of a
                    // successful save set it to true.
                    aexk = false;
                    ProductOrderRestore();
                    return;
                case TableMovementText.RecordSave:
                    // Without an order number, Save does nothing. isChanged is cleared before the
                    // save starts.
                    if ((string.IsNullOrEmpty(txtOrderNo.Text)))
                        return;
                    isChanged = false;
                    if (afab.SelectedIndex == 1)
                        afab.SelectedIndex = 0;
                    // The wait cursor is shown only for the length of the ProductOrderSave call.
                    Cursor.Current = Cursors.WaitCursor;
                    ProductOrderSave();
                    Cursor.Current = Cursors.Default;
                    return;
                case TableMovementText.RecordDelete:
                    // The prompt wording depends on isAdding, isEditing and the number box focus, but poCurrentPanel
                    // chooses the delete actually run: 0 deletes the order, 3 the set, and any
                    // other value does nothing after the Yes.
                    if ((isAdding | isEditing | !txtOrderNo.Focused))
                        aeyx = aexd.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
                    else
                        aeyx = aexd.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_set_transactions);
                    // Any answer other than Yes cancels the delete.
                    if (aeyx != DialogResult.Yes)
                        return;
                    switch (poCurrentPanel)
                    {
                        case 0:
                            ProductOrderDelete();
                            return;
                        case 3:
                            ProductOrderDeleteSet();
                            return;
                    }
                    break;
                // RecurringSave needs only an order number. RecurringUse also needs the form to be
                // adding a new order.
                case TableMovementText.RecurringSave:
                    if ((string.IsNullOrEmpty(txtOrderNo.Text)))
                        return;
                    ProductOrderSaveRecurring();
                    return;
                case TableMovementText.RecurringUse:
                    if ((string.IsNullOrEmpty(txtOrderNo.Text) | !isAdding))
                        return;
                    ProductOrderUseRecurring();
                    return;
                case TableMovementText.Print:
                    // Print and Preview differ only in aexw, which is true here and false below.
                    // On the grid tab the grid prints or previews itself. On the detail tab a
                    // report is chosen through cboPORep and the preview runs only if afal has at
                    // least one row.
                    aexw = true;
                    if (afab.SelectedTab.Name == "tabgridview") afiz.Print();
                    else
                    {
                        FrmMain.ShowMessageBoxRep(this, cboPORep);
                        if (afal.Count <= 0) return;
                        ProductOrderPrintPreview();
                    }
                    return;
                case TableMovementText.Preview:
                    aexw = false;
                    if (afab.SelectedTab.Name == "tabgridview") afiz.ShowPrintPreview();
                    else
                    {
                        FrmMain.ShowMessageBoxRep(this, cboPORep);
                        if (afal.Count <= 0) return;
                        ProductOrderPrintPreview();
                    }
                    return;
                case TableMovementText.ReportEdit:
                    // Report edit runs only on the first tab and only when a report is selected in
                    // cboPORep.
                    if ((afab.SelectedIndex == 0 && cboPORep.SelectedIndex != -1)) ProductOrderChangeReportEdit();
                    break;
                case TableMovementText.ReportDelete:
                    // Report delete needs the first tab and more than one entry in cboPORep. With
                    // a single entry the command does nothing, and even after Yes the deletion
                    // goes through aexd.DeleteReport.
                    if (afab.SelectedIndex == 0 && cboPORep.Items.Count > 1)
                    {
                        aeyx = aexd.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
                        if (aeyx == DialogResult.Yes)
                            aexd.DeleteReport(pbCom, lstPORep, cboPORep);
                    }
                    break;
                case TableMovementText.Excel:
                    FrmMain.ShowExcel(afis.Text, afiz, this);
                    break;
                case TableMovementText.Attach:
                    // The attachment sheet opens modally for the current order number with the
                    // "PO" type. The using block disposes it once the dialog closes.
                    using (var frmworksheet = new FrmWorkSheet())
                    {
                        frmworksheet.LoadData(txtOrderNo.Text, "PO", false);
                        frmworksheet.ShowDialog(this);
                    }
                    break;
            }
        }

        /// <summary>
        /// Puts the current order into edit mode, unless afky is set. With no rows it offers to
        /// create a new order, and if that offer is refused it restores the form instead.
        /// </summary>
        void ProductOrderAdd()
        {
            if ((afky)) return;
            if (afal.Count == 0)
            {
                aexd.SendMessageBox(ErrorMessage.No_records_found);
                var messageresult = aexd.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
                if (messageresult == DialogResult.Yes)
                    ProductOrderCreate();
                else
                    ProductOrderRestore();
                return;
            }
            // aeyf records the row being edited. The toolbar left enabled depends on the tab: the
            // first tab also keeps delete and recurring commands, and other tabs keep only save
            // and restore.
            isChanged = false;
            aexk = true;
            isEditing = true;
            aeyf = this.BindingContext[afal].Position;
            if ((afab.SelectedIndex == 0))
            {
                ProductOrderEnable(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
            }
            else
            {
                ProductOrderEnable(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
            }

        }

        /// <summary>
        /// Starts a new order. A row is added to afal, a new number is drawn, the form is cleared
        /// and the date pickers are defaulted. aexm is false while this runs and is set true at the
        /// end, as it is at the end of a save.
        /// </summary>
        void ProductOrderCreate()
        {
            ProductOrderFields(true);
            aexm = false;
            aexj = false;
            isChanged = true;
            isAdding = true;
            // aeyo starts at 1, and ProductOrderSave turns a zero aeyo back into 1 before writing
            // it to the header row.
            aeyo = 1;
            purchaseData.PurchaseDetail.Clear();
            aeyu = string.Empty;
            // AddNew appends a row to afal and makes it the current position, so the field writes
            // that follow go to the new order.
            this.BindingContext[afal].AddNew();
            // When department numbering is on, the number comes from the department sequence for
            // "PO". Otherwise it comes from the location sequence called with 4.
            if ((FrmMain.pbDepartmentNo))
            {
                aeyv = aexd.GetNewNumberDep(FrmMain.pszDepartmentNo, "PO");
            }
            else
            {
                aeyv = aexd.GetNewNumberLo(4);
            }

            txtOrderNo.ResetText();
            txtOrderNo.Text = aeyv;
            txtOrderNo.Select();
            afcq.Items.Clear();
            afar.Checked = FrmMain.pbTaxOnTotal;
            // All five date pickers start at FrmMain.pdDate. That same date is the lowest order
            // date ProductOrderSave accepts.
            afce.Value = FrmMain.pdDate;
            afcf.Value = FrmMain.pdDate;
            afhw.Value = FrmMain.pdDate;
            afka.Value = FrmMain.pdDate;
            afkd.Value = FrmMain.pdDate;
            xtraTabControl.SelectedTabPageIndex = 0;
            ProductOrderClear();
            aexm = true;
            ProductOrderEnable(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeleteRecur);
        }

        /// <summary>
        /// Saves the current order. It commits pending edits, checks the vendor and the date,
        /// copies control values into the header row, then writes the header, details and SaveAs
        /// inside one transaction. After the commit it accepts the changes and resets the form
        /// state.
        /// </summary>
        void ProductOrderSave()
        {
            aexk = false;
            // Closing the grid editor and updating the row push a half-typed detail cell into its
            // row before the header edit is ended. Without this, the last cell change would be
            // left out of the save.
            gvDetail.CloseEditor();
            gvDetail.UpdateCurrentRow();
            this.BindingContext[afal].EndCurrentEdit();
            if ((isAdding))
            {
                // When adding, a false result from TotalsClear stops the save before anything is
                // written.
                if (!TotalsClear()) return;
            }

            // saveOk is the outcome flag for the rest of the save. It starts true and the header
            // code clears it on a timestamp conflict. Once it is false, SaveAs, Commit and the
            // post-save cleanup are skipped.
            saveOk = true;
            // isAdding is reset at the end of the save, so its value is kept here for the
            // ProductOrderDisable call after an add.
            bool lwasadd = isAdding;
            // A header row with no Department_id gets the user's department number when department
            // numbering is on, and the location otherwise.
            if (string.IsNullOrEmpty(afal[this.BindingContext[afal].Position]["Department_id"].ToString()))
            {
                if (FrmMain.pbDepartmentNo)
                    afal[this.BindingContext[afal].Position]["Department_id"] = FrmMain.pszDepartmentNo;
                else
                    afal[this.BindingContext[afal].Position]["Department_id"] = FrmMain.pszLocation;
                afal[this.BindingContext[afal].Position].EndEdit();
            }

            var lposition = this.BindingContext[afal].Position;
            if ((isAdding)) FrmMain.ShowMessageBox(this, afcj.Text);
            ProductOrderUpdateFields();
            this.BindingContext[afal].EndCurrentEdit();
            // aeyr holds the row's currency for the Currency parameter of both header commands.
            aeyr = afal[lposition]["Currency"].ToString();
            string lerror;
            // The vendor check applies only to new orders, where a vendor must be chosen in afgr.
            if (afgr.ItemIndex == -1 & isAdding)
            {
                lerror = FrmMain.GetWord("Please Choose the Vendor Name");
                aevk.SetError(afgr, lerror);
                MessageBox.Show(lerror, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                afgr.Focus();
                return;
            }

            // If the order date is one day before FrmMain.pdDate, Compare returns a negative value
            // and the save stops with an error. The same day returns 0 and is accepted.
            if ((DateTime.Compare(afcf.Value, FrmMain.pdDate) 
            < 0))
            {
                lerror = FrmMain.GetWord("The Date Can not be less than Last Closed Date");
                aevk.SetError(afcf, lerror);
                MessageBox.Show(lerror, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // These checks return before the grid is detached, so a failed VAT split or totals
            // check leaves the detail grid bound.
            if (!(VATTaxSplit())) return;
            if (!(TotalsForGrid())) return;
            // gridDetail is detached for the save and rebound after the connection is closed. No path
            // between here and the rebind returns early.
            gridDetail.DataSource = null;
            this.BindingContext[aewx].EndCurrentEdit();
            TotalsChangeCurrency();
            if ((aeyo == 0)) aeyo = 1;
            afal[lposition][bv.axad(97826)] = aeyj;
            afal[lposition][bv.axad(97854)] = aeyi;
            afal[lposition][bv.axad(97846)] = aeyl;
            afal[lposition]["Number"] = txtOrderNo.Text;
            afal[lposition][bv.axad(98009)] = afce.Value.Date;
            afal[lposition][bv.axad(17979)] = afcf.Value.Date;
            afal[lposition][bv.axad(16655)] = afhw.Value.Date;
            // The header always stores the fixed value "A" in this column on save.
            afal[lposition][bv.axad(93552)] = "A";
            afal[lposition][bv.axad(57267)] = afka.Value.Date;
            afal[lposition][bv.axad(57256)] = afkd.Value.Date;
            afal[lposition][bv.axad(16723)] = aeyo;
            // For users with department numbering who are not supervisors, a new order is always
            // stamped with their own department.
            if ((isAdding && FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor))
                afal[lposition]["Department_id"] = FrmMain.pszDepartmentNo;
            afal[lposition].EndEdit();
            ProductOrderViews();
            // One timestamp is taken for the whole save. It is passed to the header commands, and
            // after a commit it is written back to the row, which is what ProductOrderEditHeader
            // later compares against.
            FrmMain.pdTimeStamp = aexd.GetTimeStamp();
            // The connection is opened only if it is closed. It is closed again after the commit
            // or rollback, before the grid is rebound.
            if ((FrmMain.ConnectionStd.State == ConnectionState.Closed)) FrmMain.ConnectionStd.Open();
            FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
            // aewy is the header row view that ProductOrderAddHeader and ProductOrderEditHeader
            // read their parameter values from.
            aewy = (DataRowView)this.BindingContext[afal].Current;
            if ((isAdding))
            {
                // A new order uses aevx for the insert and aewa to read back its Record_id. An
                // edit uses aevy. Each is enlisted in the transaction before it runs.
                aevx.Transaction = FrmMain.pTransaction;
                aewa.Transaction = FrmMain.pTransaction;
                ProductOrderAddHeader();
            }
            else
            {
                aevy.Transaction = FrmMain.pTransaction;
                ProductOrderEditHeader();
            }

            ProductOrderSaveDetails();
            // SaveAs runs inside the same transaction, and only if the header and details left
            // saveOk true.
            if ((saveOk)) ProductOrderSaveAs();
            if ((saveOk))
            {
                try
                {
                    FrmMain.pTransaction.Commit();
                    // The committed timestamp is stored in the row, so a later edit of this order
                    // compares against it.
                    afal[lposition]["Time_Stamp"] = FrmMain.pdTimeStamp;
                    afal[lposition].EndEdit();
                }
                catch (Exception Ex)
                {
                    // If the commit fails, the error is reported. An edited order is restored from
                    // the database, while a new order stays on screen.
                    ShowMessageTransRollback(Ex.Message);
                    if (isAdding == false) ProductOrderRestore();
                }

            }
            else if (isAdding == false)
            {
                ProductOrderRestore();
            }

            // The grid is rebound before the saveOk check, so it is rebound on both the success
            // path and the failure path.
            FrmMain.ConnectionStd.Close();
            gridDetail.DataSource = aewx;
            if ((! saveOk)) return;
            // When afcj is checked, the saved row is removed from the view afal after the save.
            if (afcj.Checked)
            {
                var cursors = this.BindingContext[afal].Position;
                this.BindingContext[afal].RemoveAt(cursors);
            }

            // Accepting the changes marks the saved header rows as unchanged, so they are not seen
            // as pending on the next save.
            afal.Table.AcceptChanges();
            // If the view is now empty, the detail table is cleared (any exception there is
            // ignored), the form is cleared, aeyq is emptied and afcj is unchecked.
            if ((afal.Count == 0))
            {
                try
                {
                    aewx.Table.Clear();
                }
                catch
                {
                }
                ProductOrderClear();
                aeyq = "";
                afcj.Checked = false;
            }
            else
            {
                // Otherwise the detail and inventory changes are accepted. After an add,
                // ProductOrderDisable runs before the fields are reset.
                aewx.Table.AcceptChanges();
                purchaseData.InventoryCS.AcceptChanges();
                if ((lwasadd)) ProductOrderDisable();
                ProductOrderFields();
            }

            // The add, edit and change flags are reset only after a successful save, and the
            // toolbar goes back to poToolbarText.
            isAdding = false;
            isEditing = false;
            isChanged = false;
            aexk = true;
            aexo = false;
            aexp = false;
            aexq = false;
            aexm = true;
            txtOrderNo.Select();
            ProductOrderEnable(poToolbarText);
        }

        /// <summary>
        /// Fills the insert command aevx from the current row aewy. Most parameters take the row
        /// column of the same name. Currency comes from aeyr, the employee and department values
        /// come from FrmMain, and Time_Stamp is the save timestamp.
        /// </summary>
        void ProductOrderAddHeader()
        {
            aevx.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            aevx.Parameters[bv.axad(57337)].Value = aewy[bv.axad(57337)];
            aevx.Parameters["Currency"].Value = aeyr;
            aevx.Parameters["Department_id"].Value = aewy["Department_id"];
            aevx.Parameters[bv.axad(16512)].Value = aewy[bv.axad(16512)];
            aevx.Parameters[bv.axad(16555)].Value = aewy[bv.axad(16555)];
            aevx.Parameters[bv.axad(20099)].Value = aewy[bv.axad(20099)];
            aevx.Parameters[bv.axad(94122)].Value = aewy[bv.axad(94122)];
            aevx.Parameters[bv.axad(17979)].Value = aewy[bv.axad(17979)];
            aevx.Parameters[bv.axad(20122)].Value = aewy[bv.axad(20122)];
            aevx.Parameters[bv.axad(16780)].Value = aewy[bv.axad(16780)];
            aevx.Parameters[bv.axad(57328)].Value = aewy[bv.axad(57328)];
            aevx.Parameters[bv.axad(20221)].Value = aewy[bv.axad(20221)];
            aevx.Parameters[bv.axad(64495)].Value = aewy[bv.axad(64495)];
            aevx.Parameters[bv.axad(36219)].Value = aewy[bv.axad(36219)];
            aevx.Parameters[bv.axad(97854)].Value = aewy[bv.axad(97854)];
            aevx.Parameters[bv.axad(32867)].Value = aewy[bv.axad(32867)];
            aevx.Parameters[bv.axad(18393)].Value = aewy[bv.axad(18393)];
            aevx.Parameters[bv.axad(97968)].Value = aewy[bv.axad(97968)];
            aevx.Parameters[bv.axad(98009)].Value = aewy[bv.axad(98009)];
            aevx.Parameters[bv.axad(97826)].Value = aewy[bv.axad(97826)];
            aevx.Parameters[bv.axad(98000)].Value = aewy[bv.axad(98000)];
            aevx.Parameters["Number"].Value = aewy["Number"];
            aevx.Parameters[bv.axad(97846)].Value = aewy[bv.axad(97846)];
            aevx.Parameters[bv.axad(18874)].Value = aewy[bv.axad(18874)];
            aevx.Parameters[bv.axad(93508)].Value = aewy[bv.axad(93508)];
            aevx.Parameters[bv.axad(94115)].Value = aewy[bv.axad(94115)];
            aevx.Parameters[bv.axad(93552)].Value = aewy[bv.axad(93552)];
            aevx.Parameters[bv.axad(19586)].Value = aewy[bv.axad(19586)];
            aevx.Parameters[bv.axad(20449)].Value = aewy[bv.axad(20449)];
            aevx.Parameters[bv.axad(20466)].Value = aewy[bv.axad(20466)];
            aevx.Parameters[bv.axad(20431)].Value = aewy[bv.axad(20431)];
            aevx.Parameters[bv.axad(20351)].Value = aewy[bv.axad(20351)];
            aevx.Parameters[bv.axad(20372)].Value = aewy[bv.axad(20372)];
            aevx.Parameters[bv.axad(20225)].Value = aewy[bv.axad(20225)];
            aevx.Parameters[bv.axad(35895)].Value = aewy[bv.axad(35895)];
            aevx.Parameters[bv.axad(20443)].Value = aewy[bv.axad(20443)];
            aevx.Parameters[bv.axad(97922)].Value = aewy[bv.axad(97922)];
            aevx.Parameters[bv.axad(57232)].Value = aewy[bv.axad(57232)];
            aevx.Parameters[bv.axad(19620)].Value = aewy[bv.axad(19620)];
            aevx.Parameters[bv.axad(20277)].Value = aewy[bv.axad(20277)];
            aevx.Parameters[bv.axad(16761)].Value = aewy[bv.axad(16761)];
            aevx.Parameters[bv.axad(16723)].Value = aewy[bv.axad(16723)];
            aevx.Parameters[bv.axad(17250)].Value = aewy[bv.axad(17250)];
            aevx.Parameters[bv.axad(16814)].Value = aewy[bv.axad(16814)];
            aevx.Parameters[bv.axad(49854)].Value = aewy[bv.axad(49854)];
            aevx.Parameters[bv.axad(20148)].Value = aewy[bv.axad(20148)];
            aevx.Parameters[bv.axad(33737)].Value = aewy[bv.axad(33737)];
            aevx.Parameters[bv.axad(33685)].Value = aewy[bv.axad(33685)];
            aevx.Parameters[bv.axad(33542)].Value = aewy[bv.axad(33542)];
            aevx.Parameters[bv.axad(57267)].Value = aewy[bv.axad(57267)];
            aevx.Parameters[bv.axad(57256)].Value = aewy[bv.axad(57256)];
            aevx.Parameters[bv.axad(57249)].Value = aewy[bv.axad(57249)];
            aevx.Parameters[bv.axad(16655)].Value = aewy[bv.axad(16655)];
            aevx.Parameters[bv.axad(56926)].Value = FrmMain.psEmployee_id;
            aevx.Parameters[bv.axad(56918)].Value = FrmMain.pszDepartmentNo;
            aevx.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;
            try
            {
                // After the insert, aewa looks up the new row by Number and Time_Stamp, and its
                // scalar result is parsed as an int into Record_id. ProductOrderEditHeader reads
                // by that Record_id on later edits.
                if ((saveOk))
                {
                    aevx.ExecuteNonQuery();
                    aewa.Parameters["Number"].Value = aewy["Number"];
                    aewa.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;
                    aewy["Record_id"] = int.Parse(aewa.ExecuteScalar().ToString());
                    aewy.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // An insert or lookup error is reported through ShowMessageTransRollback.
                ShowMessageTransRollback(ex.Message);
            }
        }

        /// <summary>
        /// Checks the stored timestamp before updating. aewj reads the stored row by Record_id, and
        /// its first column is compared with the row's Time_Stamp, both formatted with the same
        /// format string. If they match, aevy updates the header. If not, the user is told which
        /// employee last saved it, the transaction is rolled back and the form is restored.
        /// </summary>
        void ProductOrderEditHeader()
        {
            DateTime lstoredstamp = DateTime.Now;
            DateTime lrecordstamp = DateTime.Now;
            string lemployee = string.Empty;
            string lstoredtext = string.Empty;
            string lrecordtext = string.Empty;
            aewj.Transaction = FrmMain.pTransaction;
            aewj.Parameters["Record_id"].Value = aewy["Record_id"];
            aews = aewj.ExecuteReader();
            if (aews.Read())
            {
                try
                {
                    lrecordstamp = (DateTime)aewy["Time_Stamp"];
                    lstoredstamp = aews.GetDateTime(0);
                    lemployee = aews["Employee_id"].ToString();
                }
                catch
                {
                    // If either timestamp cannot be read, for example when Time_Stamp cannot be
                    // cast to DateTime, the stored stamp is set equal to the row stamp. The texts
                    // then match and the update goes ahead.
                    lstoredstamp = lrecordstamp;
                }
            }
            // The reader is closed before aevy runs, so the connection is free for the update
            // command.
            aews.Close();
            // Both stamps are compared as text in one format, so two values that differ only
            // beyond that format's precision count as equal.
            lstoredtext = lstoredstamp.ToString(bv.axad(63509));
            lrecordtext = lrecordstamp.ToString(bv.axad(63509));
            aevy.Parameters["Employee_id"].Value = FrmMain.psEmployee_id;
            aevy.Parameters["Number"].Value = aewy["Number"];
            aevy.Parameters[bv.axad(57337)].Value = aewy[bv.axad(57337)];
            aevy.Parameters["Currency"].Value = aeyr;
            aevy.Parameters["Department_id"].Value = aewy["Department_id"];
            aevy.Parameters[bv.axad(16512)].Value = aewy[bv.axad(16512)];
            aevy.Parameters[bv.axad(16555)].Value = aewy[bv.axad(16555)];
            aevy.Parameters[bv.axad(20099)].Value = aewy[bv.axad(20099)];
            aevy.Parameters[bv.axad(94122)].Value = aewy[bv.axad(94122)];
            aevy.Parameters[bv.axad(17979)].Value = aewy[bv.axad(17979)];
            aevy.Parameters[bv.axad(20122)].Value = aewy[bv.axad(20122)];
            aevy.Parameters[bv.axad(16780)].Value = aewy[bv.axad(16780)];
            aevy.Parameters[bv.axad(57328)].Value = aewy[bv.axad(57328)];
            aevy.Parameters[bv.axad(20221)].Value = aewy[bv.axad(20221)];
            aevy.Parameters[bv.axad(64495)].Value = aewy[bv.axad(64495)];
            aevy.Parameters[bv.axad(36219)].Value = aewy[bv.axad(36219)];
            aevy.Parameters[bv.axad(97854)].Value = aewy[bv.axad(97854)];
            aevy.Parameters[bv.axad(32867)].Value = aewy[bv.axad(32867)];
            aevy.Parameters[bv.axad(18393)].Value = aewy[bv.axad(18393)];
            aevy.Parameters[bv.axad(97968)].Value = aewy[bv.axad(97968)];
            aevy.Parameters[bv.axad(98009)].Value = aewy[bv.axad(98009)];
            aevy.Parameters[bv.axad(57324)].Value = aewy[bv.axad(57324)];
            aevy.Parameters[bv.axad(97826)].Value = aewy[bv.axad(97826)];
            aevy.Parameters[bv.axad(98000)].Value = aewy[bv.axad(98000)];
            aevy.Parameters[bv.axad(16761)].Value = aewy[bv.axad(16761)];
            aevy.Parameters[bv.axad(16723)].Value = aewy[bv.axad(16723)];
            aevy.Parameters[bv.axad(97846)].Value = aewy[bv.axad(97846)];
            aevy.Parameters[bv.axad(18874)].Value = aewy[bv.axad(18874)];
            aevy.Parameters[bv.axad(93508)].Value = aewy[bv.axad(93508)];
            aevy.Parameters[bv.axad(94115)].Value = aewy[bv.axad(94115)];
            aevy.Parameters[bv.axad(93552)].Value = aewy[bv.axad(93552)];
            aevy.Parameters[bv.axad(19586)].Value = aewy[bv.axad(19586)];
            aevy.Parameters[bv.axad(20449)].Value = aewy[bv.axad(20449)];
            aevy.Parameters[bv.axad(20466)].Value = aewy[bv.axad(20466)];
            aevy.Parameters[bv.axad(20431)].Value = aewy[bv.axad(20431)];
            aevy.Parameters[bv.axad(20351)].Value = aewy[bv.axad(20351)];
            aevy.Parameters[bv.axad(97922)].Value = aewy[bv.axad(97922)];
            aevy.Parameters[bv.axad(20372)].Value = aewy[bv.axad(20372)];
            aevy.Parameters[bv.axad(20225)].Value = aewy[bv.axad(20225)];
            aevy.Parameters[bv.axad(35895)].Value = aewy[bv.axad(35895)];
            aevy.Parameters[bv.axad(20443)].Value = aewy[bv.axad(20443)];
            aevy.Parameters[bv.axad(57232)].Value = aewy[bv.axad(57232)];
            aevy.Parameters[bv.axad(19620)].Value = aewy[bv.axad(19620)];
            aevy.Parameters[bv.axad(20277)].Value = aewy[bv.axad(20277)];
            aevy.Parameters[bv.axad(17250)].Value = aewy[bv.axad(17250)];
            aevy.Parameters[bv.axad(16814)].Value = aewy[bv.axad(16814)];
            aevy.Parameters[bv.axad(49854)].Value = aewy[bv.axad(49854)];
            aevy.Parameters[bv.axad(20148)].Value = aewy[bv.axad(20148)];
            aevy.Parameters[bv.axad(33737)].Value = aewy[bv.axad(33737)];
            aevy.Parameters[bv.axad(33685)].Value = aewy[bv.axad(33685)];
            aevy.Parameters[bv.axad(33542)].Value = aewy[bv.axad(33542)];
            aevy.Parameters[bv.axad(57267)].Value = aewy[bv.axad(57267)];
            aevy.Parameters[bv.axad(57256)].Value = aewy[bv.axad(57256)];
            aevy.Parameters[bv.axad(57249)].Value = aewy[bv.axad(57249)];
            aevy.Parameters[bv.axad(16655)].Value = aewy[bv.axad(16655)];
            aevy.Parameters["Time_Stamp"].Value = FrmMain.pdTimeStamp;
            aevy.Parameters["Record_id"].Value = aewy["Record_id"];
            // The update runs only when the stamps match and saveOk is still true.
            if (lstoredtext == lrecordtext)
            {
                try
                {
                    if ((saveOk)) aevy.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    ShowMessageTransRollback(ex.Message);
                }
            }
            else
            {
                // The message appends the Employee_id read from the stored row, which is empty
                // when no row was read.
                MessageBox.Show(FrmMain.GetWord(bv.axad(63548)) + bv.axad(63537) + lemployee, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try
                {
                    // Clearing saveOk makes ProductOrderSave skip SaveAs, Commit and the post-save
                    // refresh. A rollback error is ignored because the form is restored anyway.
                    saveOk = false;
                    FrmMain.pTransaction.Rollback();
                }
                catch
                {
                }
                ProductOrderRestore();
            }
        }
    }
}
