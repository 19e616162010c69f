/*
 * Builds and drives the kit inventory form. The load handler styles the grids and fills the lookup
 * lists from mObjSP queries. It then binds those lists to the repository editors, wires every ODBC
 * command to the shared FrmMain.ConnectionStd with its parameters, and loads ds.Inventory before
 * setting dates, toolbar and focus. The Enter handler runs the action named by FrmMain.pToolBar
 * against the clsResultTable binding position, only on every second Enter. LoadLabel fills
 * captions with localized words from FrmMain.GetWord, and EditRecord switches the form into edit
 * mode for the current record.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using DataTable = System.Data.DataTable;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Imaging;
using System.Drawing.Printing;
namespace LorveNia
{
    public partial class FrmInventoryKit : MDIForm
    {
        /// <summary>
        /// Runs once while the splash screen is showing, moving its progress through 45, 65, 85 and
        /// 100 and calling Refresh after each value so it repaints during the long synchronous
        /// load.
        /// </summary>
        private void FrmInventoryKit_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Even rows, group panel, header and row fonts come from FrmMain's shared settings, so
            // this grid matches the other forms.
            cmsKit.gvKit.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            cmsKit.gvKit.Appearance.GroupPanel.Font = FrmMain.pfFont;
            cmsKit.gvKit.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            cmsKit.gvKit.Appearance.Row.Font = FrmMain.pfFont; 

            // Binds the kit grid to the Item list before its font is applied.
            cmsKit.grdKit.DataSource = Item;
            FrmMain.SetGridViewFont(cmsKit.gvKit); 
            FrmMain.SetGridViewFont(grdReport);
            FrmMain.SetGridViewFont(grdData2);
            FrmMain.SetGridViewFont(grdData1);
            FrmSplash.piProgress = 45;
            splash.Refresh();

            // Fills Description with the grade names returned by GetGradeNameP, and keeps that
            // same returned value in pszGradeNameCondition for later use.
            rec.SetComboBoxRep(mObjSP.GetGradeNameP(), Description);
            pszGradeNameCondition = mObjSP.GetGradeNameP();

            // ArrayList.Clone is a shallow copy, so Description1 keeps its own list of the loaded
            // entries while Description is later edited; both are handed to rec.DeleteReport.
            Description1 = (ArrayList)Description.Clone();

            // The report lookup shows the live Description list, not the snapshot.
            luleDescription.DataSource = Description;

            selectToolsCmd.Connection = FrmMain.ConnectionStd;
            // Each call fills a separate list, so the location query runs three times for LOK1 to
            // LOK3 and the tax query three times for TAX1 to TAX3.
            FrmMain.SetComboBoxData(mObjSP.GetGroupP(), GRP1);
            FrmMain.SetComboBoxData(mObjSP.GetLocationP(), LOK1);
            FrmMain.SetComboBoxData(mObjSP.GetLocationP(), LOK2);
            FrmMain.SetComboBoxData(mObjSP.GetLocationP(), LOK3);
            FrmMain.SetComboBoxData(mObjSP.GetTaxP(), TAX1);
            FrmMain.SetComboBoxData(mObjSP.GetTaxP(), TAX2);
            FrmMain.SetComboBoxData(mObjSP.GetTaxP(), TAX3);
            rec.SetComboBoxData(mObjSP.GetItemKitP(), ItemKit);

            // Each repository editor takes the list assigned here; changing a list later changes
            // what its editor offers.
            luleControlTableRep.DataSource = GRP1;
            luleControlTableRep1.DataSource = LOK1;
            luleLocationRep.DataSource = TAX3;
            gleItemRep.DataSource = LOK3;
            gleControlTableRep.DataSource = LOK2;
            gleLocationRep.DataSource = TAX3;
            glkItemKitRep.DataSource = ItemKit;

            // GRP2 is a separate shallow copy of GRP1, so the kit grid's group editor does not
            // share a list object with the control table editor.
            GRP2 = (ArrayList)GRP1.Clone();
            LOK3_1 = (ArrayList)LOK4.Clone();

            cmsKit.rleGroup.DataSource = GRP2;
            cmsKit.rleLocation.DataSource = LOK3_1;

            // Both methods append parameters to commands, so they must run exactly once per form
            // and before any command below executes; a second call would give each command
            // duplicate positional parameters.
            SetStandardConnection();
            SetParameter();
            FrmSplash.piProgress = 65;
            splash.Refresh();
            // Opens the shared connection only when closed, because opening an already open
            // connection throws.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
                FrmMain.ConnectionStd.Open();
            selectToolsCmd.CommandText = mObjSP.GetInventoryP();

            try
            {
                // DataTable.Load reads the whole reader into ds.Inventory. Any exception from the
                // query or the load is swallowed, so a failed read leaves the table as it was and
                // loading carries on.
                ds.Inventory.Load(selectToolsCmd.ExecuteReader());
            }
            catch
            {
            }

            // Leaves the shared connection closed again, which is the state the open-if-closed
            // check above expects.
            FrmMain.ConnectionStd.Close();

            int IntCount = 0;

            // Builds one MiscTable per row of clsResultTable1 with trimmed grade name and
            // description, so a value " K1 " is stored as "K1". This runs before the sort below,
            // so clsMiscTable keeps the original row order.
            for (IntCount = 0; IntCount < clsResultTable1.Count; IntCount++)
                clsMiscTable.Add(new MiscTable(clsResultTable1[IntCount][FieldList.GradeName].ToString().Trim(), clsResultTable1[IntCount][FieldList.Description].ToString().Trim()));

            clsResultTable1.Sort = FieldList.GradeName;
            FrmSplash.piProgress = 85;
            splash.Refresh();
            // Both result views are ordered by grade name before the first record is shown or
            // navigated.
            clsResultTable.Sort = FieldList.GradeName;
            Cursor.Current = Cursors.Default;
            rbnWhAll.Checked = true;
            // Remembers the form's colour so the Enter handler can restore it.
            GroupBoxColor = this.BackColor;
            // The report period runs from the start date returned by GetPeriodSE to today, while
            // the single operation date takes FrmMain.pdDate.
            var objSP1 = new GetPeriodSE();
            objSP1.Process(mObjSP.GetPeriodSeP());
            dtpOperationFrom3.Value = objSP1.StartDate;
            dtpOperationTo3.Value = DateTime.Today; 
            dtpOperation3.Value = FrmMain.pdDate;

            // Until a record is shown, only delete and print stay enabled on the toolbar.
            RefreshToolbar = LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrint;
            SetToolbar(RefreshToolbar);
            SetFormat();
            FrmSplash.piProgress = 100;
            splash.Refresh();
            // Controls start in the false state and switch to true, with the first record's values
            // shown, only when clsResultTable has at least one row; an empty table keeps them in
            // the false state.
            DisableControl(false);
            if (clsResultTable.Count > 0)
            {
                DisableControl(true);
                RefreshValue();
            }
            glkGradeName.Select();
            // The splash is disposed only after its last Refresh; calling splash.Refresh after
            // this line would touch a disposed form.
            splash.Dispose();
            // The handler is attached only after loading, so size changes made during loading do
            // not trigger it.
            this.SizeChanged += FrmInventoryKit_SizeChanged;
            rec.GetFormState(this);
            tabControlSizeChange(false);
            // When the main window is maximized, the size handler is called once directly so the
            // layout matches the maximized size.
            if (FrmMain.pbIsMaximized)
                FrmInventoryKit_SizeChanged(this, new System.EventArgs());
            // Clearing InProgress marks the end of loading for the rest of the form.
            InProgress = false;
        }

        /// <summary>
        /// Assigns localized captions from FrmMain.GetWord. Several captions copy the Text of a
        /// control set earlier in this method, so those earlier assignments must stay above the
        /// copies or the copies would take stale text.
        /// </summary>
        public void LoadLabel()
        {
            tabKitItem.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.btnItemList);
            TabReport.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.grpTtlReport);
            LblUserReqNo.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblUserReqNo);
            label1.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblOverReceivedPer);
            LblDepartment.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblOverUnderReceived);
            LblPONo.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGoodsRefundPOno);
            LblGoodsRefundNO.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGoodsRefundNO);
            LblReceiveNo.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblReceiveNO);
            ChkCancelled.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.chkCancelled);
            chkPrintSelectedRecord.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.chkSelectedRecord);
            lblOperationFrom3.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblOperationFrom);
            lblOperationTo3.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblOperationTo);
            rbnWhAll.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.rbnWhAll);
            rbnPending.Text = FrmMain.GetWord(LorveNiaEnum.EnumLabel.rbnPending);
            bsiRecord.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGradeName);
            bbiSingleCheck.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.chkSelectedRecord);
            bbiSpreadTable.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGoodsRefundNO);
            bbiDocNo.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.mnuControlTable);
            bbiOperation.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.mnuOperation);
            bbiPayTerm.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.mnuGradeName);
            bbiDeliveryTerm.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGoodsRefundPOno);
            // Reuses the label text fetched above instead of looking the word up again.
            bbiDepartment.Caption = LblDepartment.Text;
            bbiGradeName.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGradeName);
            bbiDescription.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblFGDesc);
            bbiQualification.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblQualification);
            colReport1.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGradeName);
            // Report column captions 2 to 5 and 7 mirror the radio button, label and check box
            // texts set above.
            colReport2.Caption = rbnWhAll.Text;
            colReport3.Caption = LblReceiveNo.Text;
            colReport4.Caption = ChkCancelled.Text;
            colReport5.Caption = chkPrintSelectedRecord.Text;
            colReport6.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.mnuPeriod);
            colReport7.Caption = LblDepartment.Text;
            colReport8.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.mnuDescription);

            cmsKit.colGradeName.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblGradeName);
            cmsKit.colDescription.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblFGDesc);
            cmsKit.colQualification.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblQualification);
            cmsKit.colOverReceivedPer.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblOverReceivedPer);
            cmsKit.colUnderReceivedPer.Caption = FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblUnderReceivedPer);

            toolTip1.SetToolTip(btnWhItemSearch2, FrmMain.GetWord(LorveNiaEnum.EnumLabel.btnItemSearch));
            toolTip1.SetToolTip(LblUserReqNo, FrmMain.GetWord(LorveNiaEnum.EnumLabel.lblItemList));

            // With font changes enabled, current control sizes are saved through
            // rec.ControlsSizeSave before the radio buttons take the shared font.
            if (FrmMain.pbFontChange == true)
            {
                rec.ControlsSizeSave(this, ControlCollection_Size, FormControl_Size);
                rbnWhAll.Font = FrmMain.pfFont;
                rbnPending.Font = FrmMain.pfFont;
            }
        }

        /// <summary>
        /// Applies the resize logic on every activation, then rebuilds the tab layout once if a tab
        /// resize is pending and the main window is not maximized.
        /// </summary>
        private void FrmInventoryKit_Activated(object sender, System.EventArgs e)
        {
            FrmInventoryKit_Resize(sender, e);
            if (tabControlResized == true)
            {
                if (FrmMain.pbIsMaximized == false)
                {
                    // The flag is cleared before the size handler runs, so the pending rebuild
                    // happens only once.
                    tabControlResized = false;
                    FrmInventoryKit_SizeChanged(sender, e);
                }
            }

            // Makes sure the tab control is shown after activation.
            if (!tabControl1.Visible)
                tabControl1.Visible = true;
        }

        /// <summary>
        /// Points every data command at the shared connection and declares its parameters.
        /// OdbcCommand binds parameters by position to the '?' markers in its text, not by name, so
        /// the order of Add calls must match the order in each command's SQL.
        /// </summary>
        private void SetStandardConnection()
        {
            insertCmd1.Connection = FrmMain.ConnectionStd;
            selectCmd1.Connection = FrmMain.ConnectionStd;
            selectCmd2.Connection = FrmMain.ConnectionStd;
            selectCmd.Connection = FrmMain.ConnectionStd;
            deleteCmd.Connection = FrmMain.ConnectionStd;
            deleteRecurringCmd1.Connection = FrmMain.ConnectionStd;
            updateRecurringCmd.Connection = FrmMain.ConnectionStd;
            deleteRecurringCmd.Connection = FrmMain.ConnectionStd;
            deleteLogCmd.Connection = FrmMain.ConnectionStd;
            updateRecurringCmd1.Connection = FrmMain.ConnectionStd;
            updateItemCmd.Connection = FrmMain.ConnectionStd;
            updateCmd.Connection = FrmMain.ConnectionStd;
            insertItemCmd.Connection = FrmMain.ConnectionStd;
            insertCmd.Connection = FrmMain.ConnectionStd;
            insertRecurringCmd.Connection = FrmMain.ConnectionStd;
            insertRecurringCmd1.Connection = FrmMain.ConnectionStd;
            updateLogCmd.Connection = FrmMain.ConnectionStd;
            deleteLogCmd1.Connection = FrmMain.ConnectionStd;
            updateCostCmd.Connection = FrmMain.ConnectionStd;
            insertLogCmd.Connection = FrmMain.ConnectionStd;
            insertHistoryCmd.Connection = FrmMain.ConnectionStd;
            selectPeriodCmd.Connection = FrmMain.ConnectionStd;
            insertTransCmd.Connection = FrmMain.ConnectionStd;

            // insertCmd1 and insertCmd declare the same parameters in the same order.
            insertCmd1.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            insertCmd1.Parameters.Add(FieldList.UnderReceivedPer, OdbcType.Double);
            insertCmd1.Parameters.Add(FieldList.UnderReceivedUOMPer, OdbcType.Double);
            insertCmd1.Parameters.Add(FieldList.OverReceivedPer, OdbcType.Double);
            insertCmd1.Parameters.Add(FieldList.OverReceivedUOMPer, OdbcType.Double);
            insertCmd1.Parameters.Add(FieldList.Quantity, OdbcType.Double);
            insertCmd1.Parameters.Add(FieldList.UOMQTY, OdbcType.Double);
            // A size of 0 on DateTime parameters leaves the size unset.
            insertCmd1.Parameters.Add(FieldList.LastUpdateSX, OdbcType.DateTime, 0);
            insertCmd1.Parameters.Add(FieldList.UOMCost, OdbcType.Double);
            insertCmd1.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);
            insertCmd1.Parameters.Add(FieldList.SyncID, OdbcType.Int);
            // Loads one kit for editing, keyed by a grade name of up to 40 characters.
            selectCmd.CommandText = mObjSP.EditInventoryKit;
            selectCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);

            // The grade name comes last here, after all the values, so it must stay in that
            // position.
            updateCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            updateCmd.Parameters.Add(FieldList.UOMRatio, OdbcType.Double);
            updateCmd.Parameters.Add(FieldList.OldUOMCost, OdbcType.Double);
            updateCmd.Parameters.Add(FieldList.UOMCost, OdbcType.Double);
            updateCmd.Parameters.Add(FieldList.Quantity, OdbcType.Double);
            updateCmd.Parameters.Add(FieldList.StdCost, OdbcType.Double);
            updateCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);
            updateCmd.Parameters.Add(FieldList.UMOCost1, OdbcType.Double);
            updateCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);

            insertCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            insertCmd.Parameters.Add(FieldList.UnderReceivedPer, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.UnderReceivedUOMPer, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.OverReceivedPer, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.OverReceivedUOMPer, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.Quantity, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.UOMQTY, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.LastUpdateSX, OdbcType.DateTime, 0);
            insertCmd.Parameters.Add(FieldList.UOMCost, OdbcType.Double);
            insertCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);
            insertCmd.Parameters.Add(FieldList.SyncID, OdbcType.Int);

            // Removes one kit location, keyed by grade name and location number.
            deleteRecurringCmd1.CommandText = mObjSP.DeleteInventoryKitLocation;
            deleteRecurringCmd1.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            deleteRecurringCmd1.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);

            insertRecurringCmd.CommandText = mObjSP.InsertInventoryKitRecurring;
            insertRecurringCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            insertRecurringCmd.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            insertRecurringCmd.Parameters.Add(FieldList.Quantity, OdbcType.Double);

            insertRecurringCmd1.CommandText = mObjSP.InsertInventoryKit;
            insertRecurringCmd1.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            insertRecurringCmd1.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            insertRecurringCmd1.Parameters.Add(FieldList.UMOCost1, OdbcType.Double);
            insertRecurringCmd1.Parameters.Add(FieldList.QuantityKit, OdbcType.Double);
            insertRecurringCmd1.Parameters.Add(FieldList.SyncID, OdbcType.Int);

            // The text is built once here with FrmMain.pszFalse placed between two fixed parts, so
            // a later change to pszFalse does not affect this command.
            deleteRecurringCmd.CommandText = mObjSP.DeleteInventoryKitRecurring + FrmMain.pszFalse + mObjSP.DeleteInventoryKitRecurringEnd;
            deleteRecurringCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);

            deleteLogCmd.CommandText = mObjSP.DeleteSyncLogs;
            deleteLogCmd.Parameters.Add(FieldList.SyncID, OdbcType.Int);

            // Replaces an old cost with a new one for the given SyncID.
            updateCostCmd.CommandText = mObjSP.UpdateInventoryKitCost;
            updateCostCmd.Parameters.Add(FieldList.OldCost, OdbcType.Double);
            updateCostCmd.Parameters.Add(FieldList.NewCost, OdbcType.Double);
            updateCostCmd.Parameters.Add(FieldList.SyncID, OdbcType.Int);

            // Writes a sync log row.
            insertLogCmd.CommandText = mObjSP.InsertSyncLogs;
            insertLogCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            insertLogCmd.Parameters.Add(FieldList.AccSyncID, OdbcType.NVarChar, 15);
            insertLogCmd.Parameters.Add(FieldList.ModelSyncID, OdbcType.NVarChar, 15);
            insertLogCmd.Parameters.Add(FieldList.SubstitutionKey, OdbcType.NVarChar, 13);
            insertLogCmd.Parameters.Add(FieldList.WarrantyDate, OdbcType.DateTime, 0);
            insertLogCmd.Parameters.Add(FieldList.ModifiedValue, OdbcType.NVarChar, 100);
            insertLogCmd.Parameters.Add(FieldList.FormType, OdbcType.NVarChar, 15);
            insertLogCmd.Parameters.Add(FieldList.UnitPrice, OdbcType.Double);
            insertLogCmd.Parameters.Add(FieldList.Action, OdbcType.NVarChar, 15);
            insertLogCmd.Parameters.Add(FieldList.AccDept, OdbcType.NVarChar, 15);
            insertLogCmd.Parameters.Add(FieldList.Posted, OdbcType.NVarChar, 2);
            insertLogCmd.Parameters.Add(FieldList.ModelDispPeriod, OdbcType.Double);
            insertLogCmd.Parameters.Add(FieldList.ToModel, OdbcType.Bit);
            insertLogCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);

            deleteCmd.CommandText = mObjSP.DeleteInventoryKit;
            deleteCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);

            // The update and insert item commands take the same first six parameters in the same
            // order; the insert command adds SyncID at the end.
            updateItemCmd.CommandText = mObjSP.UpdateInventoryKitItem;
            updateItemCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            updateItemCmd.Parameters.Add(FieldList.UnitCost, OdbcType.Double);
            updateItemCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            updateItemCmd.Parameters.Add(FieldList.ItemNo, OdbcType.NVarChar, 40);
            updateItemCmd.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            updateItemCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);

            insertItemCmd.CommandText = mObjSP.InsertInventoryKitItem;
            insertItemCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            insertItemCmd.Parameters.Add(FieldList.UnitCost, OdbcType.Double);
            insertItemCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            insertItemCmd.Parameters.Add(FieldList.ItemNo, OdbcType.NVarChar, 40);
            insertItemCmd.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            insertItemCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);
            insertItemCmd.Parameters.Add(FieldList.SyncID, OdbcType.Int);

            deleteLogCmd1.CommandText = mObjSP.DeleteSyncTables;
            deleteLogCmd1.Parameters.Add(FieldList.SyncID, OdbcType.Int);

            // Records a history row for the kit, flagged by IsKit, with its cost, price and
            // location.
            insertHistoryCmd.CommandText = mObjSP.InsertInventoryKitHistory;
            insertHistoryCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            insertHistoryCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            insertHistoryCmd.Parameters.Add(FieldList.TransType, OdbcType.NVarChar, 20);
            insertHistoryCmd.Parameters.Add(FieldList.TransDate, OdbcType.DateTime, 0);
            insertHistoryCmd.Parameters.Add(FieldList.IsKit, OdbcType.Bit);
            insertHistoryCmd.Parameters.Add(FieldList.UnitCost, OdbcType.Double);
            insertHistoryCmd.Parameters.Add(FieldList.UnitPrice, OdbcType.Double);
            insertHistoryCmd.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            insertHistoryCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);

            // Reads kit data between two dates, From first and To second.
            selectPeriodCmd.CommandText = mObjSP.GetInventoryKitPeriod;
            selectPeriodCmd.Parameters.Add(FieldList.DateFrom, OdbcType.DateTime, 0);
            selectPeriodCmd.Parameters.Add(FieldList.DateTo, OdbcType.DateTime, 0);

            // Writes an inventory transaction. Its many positional parameters must match the SQL
            // order exactly; dropping or moving one shifts every later value.
            insertTransCmd.CommandText = mObjSP.InsertInventoryTrans;
            insertTransCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            insertTransCmd.Parameters.Add(FieldList.UnitPrice, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.UOMRatio, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.Description, OdbcType.NVarChar, 200);
            insertTransCmd.Parameters.Add(FieldList.QuantityIn, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.QuantityOut, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.DocNo, OdbcType.NVarChar, 15);
            insertTransCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            insertTransCmd.Parameters.Add(FieldList.Selected, OdbcType.Bit);
            insertTransCmd.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            insertTransCmd.Parameters.Add(FieldList.DocDate, OdbcType.DateTime, 0);
            insertTransCmd.Parameters.Add(FieldList.UserID, OdbcType.NVarChar, 15);
            insertTransCmd.Parameters.Add(FieldList.ToModel, OdbcType.Bit);
            insertTransCmd.Parameters.Add(FieldList.UnitCost, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.TotalCost, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.Amount, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.DocType, OdbcType.NVarChar, 1);
            insertTransCmd.Parameters.Add(FieldList.Discount, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.TaxAmount, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.RefNo, OdbcType.NVarChar, 20);
            insertTransCmd.Parameters.Add(FieldList.SalesRepNameP, OdbcType.NVarChar, 15);
            insertTransCmd.Parameters.Add(FieldList.Closed, OdbcType.Bit);
            insertTransCmd.Parameters.Add(FieldList.TaxRate, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.TaxCode, OdbcType.NVarChar, 15);
            insertTransCmd.Parameters.Add(FieldList.StatusFlag, OdbcType.NVarChar, 2);
            insertTransCmd.Parameters.Add(FieldList.ExchangeRate, OdbcType.Double);
            insertTransCmd.Parameters.Add(FieldList.ProjectNo, OdbcType.NVarChar, 15);
            insertTransCmd.Parameters.Add(FieldList.Posted, OdbcType.NVarChar, 2);
            insertTransCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);
        }


        /// <summary>
        /// Prepares the single save command for the inventory record on the shared connection. It
        /// appends parameters, so it runs once during load.
        /// </summary>
        private void SetParameter()
        {
            saveToolsCmd.Connection = FrmMain.ConnectionStd;
            saveToolsCmd.CommandText = mObjSP.UpdateInventoryP;
            saveToolsCmd.Parameters.Add(FieldList.LastUpdate, OdbcType.NVarChar, 10);
            saveToolsCmd.Parameters.Add(FieldList.InStockLocationNo, OdbcType.NVarChar, 15);
            saveToolsCmd.Parameters.Add(FieldList.ImportDocNo, OdbcType.DateTime, 0);
            saveToolsCmd.Parameters.Add(FieldList.GradeName, OdbcType.NVarChar, 40);
            saveToolsCmd.Parameters.Add(FieldList.Description, OdbcType.NVarChar, 50);
            saveToolsCmd.Parameters.Add(FieldList.UnitCost, OdbcType.Double);
            saveToolsCmd.Parameters.Add(FieldList.TotalCost, OdbcType.Double);
            saveToolsCmd.Parameters.Add(FieldList.UnitPrice, OdbcType.Double);
            saveToolsCmd.Parameters.Add(FieldList.UOMRatio, OdbcType.Double);
            saveToolsCmd.Parameters.Add(FieldList.Cancelled, OdbcType.Bit);
            saveToolsCmd.Parameters.Add(FieldList.Posted, OdbcType.NVarChar, 2);
            saveToolsCmd.Parameters.Add(FieldList.StatusFlag, OdbcType.NVarChar, 2);
            saveToolsCmd.Parameters.Add(FieldList.ToModel, OdbcType.Bit);
            saveToolsCmd.Parameters.Add(FieldList.LocationNo, OdbcType.NVarChar, 15);
            saveToolsCmd.Parameters.Add(FieldList.UsageRate, OdbcType.NVarChar, 1);
            saveToolsCmd.Parameters.Add(FieldList.SalesRepNameP, OdbcType.NVarChar, 15);
            saveToolsCmd.Parameters.Add(FieldList.LastUpdateUX, OdbcType.DateTime);
        }

        /// <summary>
        /// Runs on every Enter, but acts only on alternate calls. The first call sets IsEntered and
        /// returns, and the next call clears it and runs the action chosen in FrmMain.pToolBar.
        /// </summary>
        private void FrmInventoryKit_Enter(object eventSender, System.EventArgs eventArgs)
        {
            if (!IsEntered)
            {
                IsEntered = true;
                return;
            }

            IsEntered = false;
            // Restores the colour saved at load, clears error marks and resets the grade lookup to
            // pszGradeName before any action runs.
            this.BackColor = GroupBoxColor;
            errProvider.Clear();
            glkGradeName.Text = pszGradeName;
            glkGradeName.Select();
            switch (FrmMain.pToolBar)
            {
                // Each move case saves the current record first, then changes the binding position
                // of clsResultTable.
                case LorveNiaEnum.TableMovementText.MoveFirst:
                    SaveRecord();
                    this.BindingContext[clsResultTable].Position = 0;
                    break;
                case LorveNiaEnum.TableMovementText.MovePrevious:
                    SaveRecord();
                    BindingContext[clsResultTable].Position -= 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveNext:
                    SaveRecord();
                    BindingContext[clsResultTable].Position += 1;
                    break;
                case LorveNiaEnum.TableMovementText.MoveLast:
                    SaveRecord();
                    BindingContext[clsResultTable].Position = BindingContext[clsResultTable].Count - 1;
                    break;
                // Restoring leaves edit mode and stops new rows from being added to the result
                // table.
                case LorveNiaEnum.TableMovementText.RecordRestore:
                    IsInCurrent = false;
                    RestoreRecord();
                    clsResultTable.AllowNew = false;
                    break;
                case LorveNiaEnum.TableMovementText.RecordDelete:
                    // The delete goes ahead only when the user answers Yes; any other answer
                    // leaves without deleting.
                    loadResult = rec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
                    if (loadResult != DialogResult.Yes)
                        return;

                    DeleteRecord();
                    break;
                // Saving leaves edit mode and stops new rows from being added.
                case LorveNiaEnum.TableMovementText.RecordSave:
                    UpdateRecord();
                    clsResultTable.AllowNew = false;
                    IsInCurrent = false;
                    break;
                // On the report tab, printing happens only when clsReportTable has rows. On other
                // tabs, GridView2 prints directly; Preview follows the same split but shows a
                // preview instead.
                case LorveNiaEnum.TableMovementText.Print:
                    PrintAll = false;
                    if (tabControl1.SelectedIndex == 0)
                    {
                        if (clsReportTable.Count > 0)
                            PrintReport();
                    }
                    else
                    {
                        GridView2.Print();
                    }

                    break;
                case LorveNiaEnum.TableMovementText.Preview:
                    PrintAll = false;
                    if (tabControl1.SelectedIndex == 0)
                    {
                        if (clsReportTable.Count > 0)
                            PrintReport();
                    }
                    else
                    {
                        GridView2.ShowPrintPreview();
                    }

                    break;
                // Report editing works only on the report tab and only when a report description
                // is selected; SelectedIndex is -1 when nothing is selected.
                case LorveNiaEnum.TableMovementText.ReportEdit:
                    if (tabControl1.SelectedIndex != 0)
                        return;

                    if (luleDescription.SelectedIndex <= -1)
                        return;

                    EditReport();
                    break;
                case LorveNiaEnum.TableMovementText.ReportDelete:
                    if (tabControl1.SelectedIndex != 0)
                        return;

                    // The report list must keep at least one entry, so deletion is refused when
                    // one or fewer remain.
                    if (luleDescription.Items.Count <= 1)
                        return;

                    loadResult = rec.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                    if (loadResult != DialogResult.Yes)
                        return;

                    // Deletes using both the live Description list and the Description1 snapshot
                    // taken at load.
                    rec.DeleteReport(Description, Description1, luleDescription);
                    break;
                case LorveNiaEnum.TableMovementText.Excel:
                    // Exports GridView2 to Excel, titled with the report tab's caption.
                    FrmMain.ShowExcel(TabReport.Text, GridView2, this);
                    break;
            }
        }

        /// <summary>
        /// Puts the form into edit mode for the current record; it does nothing when the form is
        /// locked or the result table is empty.
        /// </summary>
        private void EditRecord()
        {
            if (IsLocked)
                return;

            if (clsResultTable.Count == 0)
                return;

            // Stores the current row so later steps can return to it.
            currentPosition = this.BindingContext[clsResultTable].Position;

            // Marks an edit of an existing row, not a new one, and sets redoFlag before the
            // controls and toolbar switch to edit mode.
            IsInCurrent = true;
            AddRecord = false;
            redoFlag = true;

            DisableControl(true);
            SetToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestoreDeletePrint);
        }
    }
}
