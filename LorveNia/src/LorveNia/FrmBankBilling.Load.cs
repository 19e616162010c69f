/*
 * Sets up the bank billing form when it opens and tears it down when it closes. The load handler
 * fills lookup lists and dataset tables from a shared ODBC connection, prepares the parameterised
 * commands, sets the default periods and shows the first customer's transactions. Grid layouts are
 * kept two ways: in the registry, written on close and read on load, and in in-memory snapshots
 * taken before the registry layouts are applied. Those snapshots back the restore item added to
 * the group panel menu. On close, unsaved header or detail edits are offered for saving before the
 * main form is told to refresh its menu and toolbar.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
    public partial class FrmBankBilling : MDIForm
    {

        private void FrmBankBilling_Load(object sender, System.EventArgs e)
        {
            FrmMain.SetGridViewFont(gridView1);
            FrmMain.SetGridViewFont(gridView2);
            FrmMain.SetGridViewFont(gridView3);
            FrmMain.SetGridViewFont(gridViewIn);
            FrmMain.SetGridViewFont(gridView4);
            // cbRepYN is filled first; stayYN is a shallow ArrayList clone, so adding or removing
            // entries later in one list does not change the other, but both share the same element
            // objects.
            GX.SetComboBoxRep(bv.axad(756541), cbRepYN);
            stayYN = (ArrayList)(cbRepYN.Clone());
            srYN = bv.axad(756541);
            // The search combo is bound to the cbRepYN instance itself, not to the clone.
            cboRefSearch.DataSource = cbRepYN;
            da.Connection = FrmMain.ConnectionStd;
            da2.Connection = FrmMain.ConnectionStd;
            da.CommandText = bv.axad(597957);
            // The connection is opened only if closed, so an already open connection is reused as
            // is.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            try
            {
                // A failed read is swallowed here and below; that table stays as it was and
                // loading carries on with the next step.
                dataSet1.MiscTable.Load(da.ExecuteReader());
            }
            catch { }
            // MiscTable is loaded above before these calls. nQty, nQty1 and nQty2 are filled from
            // the same key but are separate lists.
            FillMiscList(bv.axad(63614), nCategory);
            FillMiscList(bv.axad(71445), nPlace);
            FillMiscList(bv.axad(71432), nPlace1);
            FillMiscList(bv.axad(29784), nQty);
            FillMiscList(bv.axad(29784), nQty1);
            FillMiscList(bv.axad(29784), nQty2);
            FillMiscList(bv.axad(4617), nTax);
            // Only nCategory and nPlace1 get a single placeholder entry when nothing was found;
            // the other lists may stay empty.
            if (nCategory.Count == 0)
                nCategory.Add(new MiscTable(String.Empty, FrmMain.GetWord(bv.axad(34905)))); //(none)
            if (nPlace1.Count == 0)
                nPlace1.Add(new MiscTable(String.Empty, FrmMain.GetWord(bv.axad(34905))));

            pnlHeader.BringToFront();
            // The lookup editors are bound only after their lists have been filled.
            repItemLookUpEditSO.DataSource = nQty2;
            repositoryItemLookUpEditTax.DataSource = nTax;
            InitCommands();
            string customerSQL = bv.axad(596047);
            string warehouseSQL = bv.axad(596668);
            // The warehouse query comes from a four-way choice on database type and language.
            // Database 4 with a matching language uses one text, database 4 with any other
            // language keeps the default, and other databases get one of two further texts.
            if (FrmMain.piDatabase == 4)
            {
                if (FrmMain.psLanguage == bv.axad(4583))
                {
                    warehouseSQL = bv.axad(596797);
                }
                else
                {
                    warehouseSQL = bv.axad(596668);
                }
            }
            else
            {
                if (FrmMain.psLanguage == bv.axad(4583))
                {
                    warehouseSQL = bv.axad(590885);
                }
                else
                {
                    warehouseSQL = bv.axad(591782);
                }
            }
            // FrmMain.pszFalse is spliced between two fixed fragments, so the query contains
            // whatever literal the connected database uses for false.
            string billingNoticeSQL = bv.axad(756529) + FrmMain.pszFalse + bv.axad(756322);
            string taxSQL = bv.axad(596363);
            GetPeriodSE period = new GetPeriodSE();
            // Process is called twice with different arguments: StartDate is read after the first
            // call and EndDate after the second, so each bound comes from its own call.
            period.Process(bv.axad(4624));
            dtFrom.Value = period.StartDate;
            period.Process(bv.axad(4630));
            dtTo.Value = period.EndDate;
            // The filter and range pickers take only the date part of dtFrom and dtTo, so any time
            // of day is dropped.
            dtFromFilter.Value = dtFrom.Value.Date;
            dtToFilter.Value = dtTo.Value.Date;
            dtFromDate.Value = dtFrom.Value.Date;
            dtToDate.Value = dtTo.Value.Date;
            dtBillingDate.Value = FrmMain.pdDate;
            dtOrderDate.Value = FrmMain.pdDate;
            dtSerFilter.Value = FrmMain.pdDate;
            // The connection state is checked again, so the following reads run on an open
            // connection whatever state the preceding calls left it in.
            if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            da.CommandText = warehouseSQL;
            try
            {
                dataSet2.AccInformation.Load(da.ExecuteReader());
            }
            catch { }

            da.CommandText = billingNoticeSQL;
            try
            {
                dataSet1.BillingNotice.Load(da.ExecuteReader());
            }
            catch { }
            da.CommandText = taxSQL;
            try
            {
                dataSet1.TaxTable.Load(da.ExecuteReader());
            }
            catch { }
            da.CommandText = customerSQL;
            try
            {
                dataSet1.Customer.Load(da.ExecuteReader());
            }
            catch { }
            // After these four loads the connection is left closed.
            FrmMain.ConnectionStd.Close();
            // The flag is set before the first refresh below runs.
            blInitialized = true;
            string custSelected = System.String.Empty;
            int cnt = dvCustomer.Count;
            if (cnt > 0)
            {
                // The selected customer is the first row of dvCustomer, read by column and
                // trimmed; with no rows it stays empty.
                custSelected = dvCustomer[0].Row[bv.axad(59886)].ToString().Trim();
            }
            if (dvCustomer.Count > 0)
            {
                RefreshTransaction(custSelected);
                cboModeFilter.SelectedIndex = 0;
                SetModeIndexChanged();
            }
            else
            {
                // With no customers, no transaction refresh happens; only the button state and
                // tool enabling are updated.
                CheckingButton();
                EnabledTools(false);
            }
            Cursor.Current = Cursors.Default;
            CheckEmptyMode();
            oldColor = BackColor;
            oldColor1 = btnCancel.BackColor;
            nSizeChanged = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            ChangeColor(nSizeChanged);
            // The resize handler is attached here, after the colours and toolbar mode have been
            // set.
            this.SizeChanged += new System.EventHandler(FrmBankBilling_SizeChanged);
            // SaveRestoreLayout(false) snapshots the current layouts of four grid views into
            // memory streams and then applies the registry layouts. The snapshots are what the
            // restore menu item later brings back.
            GX.GetFormState(this);
            SaveRestoreLayout(false);
            GX.SetCheckBox(Text, checkBox1);
            gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            // When the main window is maximised, the resize handler is run once by hand so the
            // form lays out for that size.
            if (FrmMain.pbIsMaximized)    //when full screen
            {
                FrmBankBilling_SizeChanged(this, new System.EventArgs()); //perform size changed
            }
        }
        /// <summary>
        /// Sets every visible caption from FrmMain.GetWord lookups. Several captions are copied
        /// from button texts or from other column captions, so those sources must be assigned
        /// first.
        /// </summary>
        public void LoadLabel()
        {
            //tabSheet
            tabPageH.Text = FrmMain.GetWord(bv.axad(32290)); //Header
            tabPageD.Text = FrmMain.GetWord(bv.axad(32464)); //Detail
            tabPageFF.Text = FrmMain.GetWord(bv.axad(756246)); //Billing Notice
            tabFilterD.Text = FrmMain.GetWord(bv.axad(32458)); //Daily
            tabFilterM.Text = FrmMain.GetWord(bv.axad(32460)); //Monthly
            tabFilterDF.Text = tabFilterD.Text; //Daily
            tabFilterMF.Text = tabFilterM.Text; //Monthly
            //buttons
            btnBatch.Text = FrmMain.GetWord(bv.axad(756232));
            btnBatchCancel.Text = FrmMain.GetWord(bv.axad(756226));
            btnBatchDel.Text = FrmMain.GetWord(bv.axad(32691));
            btnFilter.Text = FrmMain.GetWord(bv.axad(84733));
            btnPrint.Text = FrmMain.GetWord(bv.axad(756228));
            btnPost.Text = FrmMain.GetWord(bv.axad(100832));
            btnStay.Text = FrmMain.GetWord(bv.axad(30139));
            btnCancel.Text = FrmMain.GetWord(bv.axad(48888));
            btnVoid.Text = FrmMain.GetWord(bv.axad(761719));
            checkBox1.Text = FrmMain.GetWord(bv.axad(756286)); //LOCKED
            txtID.Text = FrmMain.GetWord(bv.axad(32458));
            label26.Text = FrmMain.GetWord(bv.axad(32460));
            uctAccount.RepositoryItem.Columns[0].Caption = FrmMain.GetWord(bv.axad(47464));
            uctAccount.RepositoryItem.Columns[1].Caption = FrmMain.GetWord(bv.axad(32426)); //Acc_Name
            uctAccount.RepositoryItem.AppearanceDropDown.Font = FrmMain.pfFont;
            uctQuickBar.SetToolTip(btnCancel, FrmMain.GetWord(bv.axad(48882)));
            gridColumn1.Caption = FrmMain.GetWord(bv.axad(106123));
            gridColumn2.Caption = FrmMain.GetWord(bv.axad(331941));
            gridColumn3.Caption = FrmMain.GetWord(bv.axad(305988));
            gridColumn4.Caption = FrmMain.GetWord(bv.axad(306046));
            gridColumn5.Caption = FrmMain.GetWord(bv.axad(306032));
            // These columns reuse the button texts set above, so moving this block before the
            // button assignments would copy the old texts.
            gridColumn6.Caption = btnBatchDel.Text;
            gridColumn8.Caption = btnBatch.Text;
            gridColumn17.Caption = btnBatchCancel.Text;
            gridColumn18.Caption = btnBatchDel.Text;

            gridColumn19.Caption = FrmMain.GetWord(bv.axad(647339));

            gridColumn20.Caption = btnPost.Text;
            gridColumn21.Caption = btnFilter.Text;
            gridColumn22.Caption = FrmMain.GetWord(bv.axad(756272));
            // gridColumn9 to gridColumn13 mirror gridColumn1 to gridColumn5, so both grids show
            // the same headings.
            gridColumn9.Caption = gridColumn1.Caption;
            gridColumn10.Caption = gridColumn2.Caption;

            gridColumn11.Caption = gridColumn3.Caption;

            gridColumn12.Caption = gridColumn4.Caption;
            gridColumn13.Caption = gridColumn5.Caption;

            //--Billing Notice--
            gridColumn23.Caption = FrmMain.GetWord(bv.axad(571699)); //Source Type
            gridColumn24.Caption = FrmMain.GetWord(bv.axad(571686)); //No. Source
            gridColumn25.Caption = FrmMain.GetWord(bv.axad(48700)); //Date
            gridColumn26.Caption = FrmMain.GetWord(bv.axad(305988)); //Customer
            gridColumn27.Caption = FrmMain.GetWord(bv.axad(32329)); //DL Number
            gridColumn28.Caption = FrmMain.GetWord(bv.axad(32323)); //Salesman
            gridColumn29.Caption = FrmMain.GetWord(bv.axad(32383)); //Sales Number
            gridColumn30.Caption = FrmMain.GetWord(bv.axad(32325)); //Description
            gridColumn31.Caption = FrmMain.GetWord(bv.axad(31219)); //Gross
            gridColumn32.Caption = FrmMain.GetWord(bv.axad(32256)); //Rate
            gridColumn33.Caption = FrmMain.GetWord(bv.axad(31074)); //Total
            gridColumn34.Caption = FrmMain.GetWord(bv.axad(84733)); //Filter
            gridColumn35.Caption = FrmMain.GetWord(bv.axad(106123)); //Delete
            gridColumn36.Caption = FrmMain.GetWord(bv.axad(32412)); //Select
            gridColumn37.Caption = FrmMain.GetWord(bv.axad(31076)); //Tax
            gridColumn38.Caption = FrmMain.GetWord(bv.axad(31006)); //Net
            gridColumn39.Caption = FrmMain.GetWord(bv.axad(30992)); //Pay
            gridColumn40.Caption = FrmMain.GetWord(bv.axad(97124)); //Balance
            gridColumn41.Caption = btnPost.Text;
            gridColumn7.Caption = btnPrint.Text;
            // The control sizes are saved only when the font has changed, using the stored form
            // height and width.
            if (FrmMain.pbFontChange) //if the font changed
            {
                GX.ControlsSizeSave(this, formHeight, formWidth);
            }
        }

        /// <summary>
        /// Any change to a filter date reloads the billing list at once.
        /// </summary>
        private void dtFilter_ValueChanged(object sender, System.EventArgs e)
        {
            RefreshBilling();
        }

        /// <summary>
        /// Wires all sixteen commands to the shared connection and sets their texts and parameters.
        /// OdbcCommand binds parameters by position, not by name, so the order of the Add calls
        /// must match the placeholder order in each command text.
        /// </summary>
        private void InitCommands()
        {
            OdbcCommand[] commands = new OdbcCommand[]
            {
                cmdSource1, cmdSource2, cmdCustomer2, cmdSourceDate, cmdSource3,
                cmdHeaderUpdate, cmdHeaderInsert, cmdCustomer1, cmdMisc,
                cmdDetailUpdate, cmdDetailInsert, cmdDetailDelete,
                cmdPeriod1, cmdPeriod2, cmdPeriod4, cmdPeriod3
            };
            foreach (OdbcCommand command in commands)
            {
                command.Connection = FrmMain.ConnectionStd;
            }

            // Insert and update share the header parameter set; update appends one Int parameter,
            // so its text must have that placeholder last.
            cmdHeaderInsert.CommandText = bv.axad(756266);
            AddHeaderParameters(cmdHeaderInsert);
            cmdHeaderUpdate.CommandText = bv.axad(767255);
            AddHeaderParameters(cmdHeaderUpdate);
            cmdHeaderUpdate.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // The detail commands follow the same pattern: the shared detail parameters, plus a
            // trailing Int for update. Delete has only that Int.
            cmdDetailInsert.CommandText = bv.axad(766994);
            AddDetailParameters(cmdDetailInsert);
            cmdDetailUpdate.CommandText = bv.axad(767150);
            AddDetailParameters(cmdDetailUpdate);
            cmdDetailUpdate.Parameters.Add(bv.axad(36886), OdbcType.Int);

            cmdDetailDelete.CommandText = bv.axad(767981);
            cmdDetailDelete.Parameters.Add(bv.axad(36886), OdbcType.Int);

            // Both customer commands take a single NVarChar(15) parameter under the same name.
            cmdCustomer1.CommandText = bv.axad(767935);
            cmdCustomer1.Parameters.Add(bv.axad(59886), OdbcType.NVarChar, 15);
            cmdCustomer2.CommandText = bv.axad(767712);
            cmdCustomer2.Parameters.Add(bv.axad(59886), OdbcType.NVarChar, 15);

            // Like the billing notice query, these texts embed the database's false literal, so
            // they are built at run time rather than being fixed.
            cmdPeriod1.CommandText = bv.axad(766335) + FrmMain.pszFalse + bv.axad(766198);
            AddPeriodParameters(cmdPeriod1);
            cmdPeriod2.CommandText = bv.axad(766793) + FrmMain.pszFalse + bv.axad(766496);
            AddPeriodParameters(cmdPeriod2);

            cmdSource1.CommandText = bv.axad(766719) + FrmMain.pszFalse + bv.axad(769495) + FrmMain.pszFalse + bv.axad(769470);
            // cmdSource1 sizes its first parameter as 13 characters while cmdSource2 uses 15,
            // followed by a second 15-character value and a Bit.
            cmdSource1.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            cmdSource1.Parameters.Add(bv.axad(63697), OdbcType.Bit);

            cmdSource2.CommandText = bv.axad(769442) + FrmMain.pszFalse + bv.axad(769495) + FrmMain.pszFalse + bv.axad(769470);
            cmdSource2.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 15);
            cmdSource2.Parameters.Add(bv.axad(352202), OdbcType.NVarChar, 15);
            cmdSource2.Parameters.Add(bv.axad(63697), OdbcType.Bit);

            cmdSourceDate.CommandText = bv.axad(770035);
            cmdSourceDate.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
            // A size of 0 is passed for DateTime parameters, here and in the helpers below.
            cmdSourceDate.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);

            cmdPeriod3.CommandText = bv.axad(768472);
            AddPeriodParameters(cmdPeriod3);
            cmdPeriod4.CommandText = bv.axad(768834);
            AddPeriodParameters(cmdPeriod4);

            cmdSource3.CommandText = bv.axad(768734) + FrmMain.pszFalse + bv.axad(305851) + FrmMain.pszFalse + bv.axad(763209);
            cmdSource3.Parameters.Add(bv.axad(18157), OdbcType.NVarChar, 13);
        }

        /// <summary>
        /// Adds fourteen parameters in a fixed order: text, numeric, date and Bit values.
        /// Parameters added without a size take their size from the assigned value.
        /// </summary>
        private static void AddHeaderParameters(OdbcCommand command)
        {
            command.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            command.Parameters.Add(bv.axad(350062), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(350052), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(349970), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(18336), OdbcType.Double);
            command.Parameters.Add(bv.axad(59886), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(33656), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(18157), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(36464), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(351174), OdbcType.DateTime, 0);
            command.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            command.Parameters.Add(bv.axad(351218), OdbcType.DateTime, 0);
            command.Parameters.Add(bv.axad(57337), OdbcType.Bit);
            command.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
        }

        /// <summary>
        /// Adds ten detail parameters in a fixed order; the same order serves both insert and
        /// update.
        /// </summary>
        private static void AddDetailParameters(OdbcCommand command)
        {
            command.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
            command.Parameters.Add(bv.axad(51048), OdbcType.Double);
            command.Parameters.Add(bv.axad(18336), OdbcType.Double);
            command.Parameters.Add(bv.axad(33350), OdbcType.Double);
            command.Parameters.Add(bv.axad(49854), OdbcType.NVarChar);
            command.Parameters.Add(bv.axad(41169), OdbcType.DateTime, 0);
            command.Parameters.Add(bv.axad(32655), OdbcType.DateTime, 0);
            command.Parameters.Add(bv.axad(349364), OdbcType.Int);
            command.Parameters.Add(bv.axad(59886), OdbcType.NVarChar, 15);
            command.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
        }

        /// <summary>
        /// Adds the two DateTime bounds for a period query, in the order the command text expects
        /// them.
        /// </summary>
        private static void AddPeriodParameters(OdbcCommand command)
        {
            command.Parameters.Add(bv.axad(17551), OdbcType.DateTime, 0);
            command.Parameters.Add(bv.axad(17541), OdbcType.DateTime, 0);
        }

        /// <summary>
        /// Acts only in edit mode with at least one header row. If header or detail data changed,
        /// the user is asked: any answer other than No saves, while No clears the save flag and
        /// restores the record. With no changes the record is simply restored.
        /// </summary>
        private void CheckUnsavedChanges()
        {
            if (blEditMode && this.BindingContext[bsHeader].Count != 0)
            {
                // The non-short-circuit | evaluates both flags; either one being true counts as a
                // change.
                if (blDataChanged | blDetailChanged)
                {
                    dlgResult = GX.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                    if (dlgResult != DialogResult.No)
                    {
                        SaveBilling();
                    }
                    else
                    {
                        blSaveMode = false;
                        RestoreRecord();
                    }
                }
                else
                {
                    RestoreRecord();
                }
            }
            // These two flags are reset whichever branch ran, including when nothing was in edit
            // mode.
            blDetailChanged = false;
            blInitialized = true;
        }

        private void ChangeColor(LorveNiaEnum.RefreshToolbarText mode)
        {
            // The form is recoloured for the given toolbar mode under a fixed key.
            GX.RefreshColor(this, mode, bv.axad(494287));
        }

        /// <summary>
        /// Sets the parent's background to AliceBlue and then straight back, so the parent ends
        /// with its original colour after a colour change has been applied.
        /// </summary>
        private void RefreshParentColor()
        {
            Color parentColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = parentColor;
        }

        /// <summary>
        /// Form state, checkbox and grid layouts are saved before unsaved edits are handled. The
        /// main form is then flagged to refresh its menu and disable its toolbar for this function.
        /// </summary>
        private void FrmBankBilling_Closing(object sender, CancelEventArgs e)
        {
            GX.SaveFormState(this, formHeight, formWidth);
            GX.SaveCheckBox(this.Text, checkBox1);
            SaveRestoreLayout(true);
            CheckUnsavedChanges();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankBilling;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            RefreshParentColor();
            base.Dispose();
        }

        /// <summary>
        /// The registry key joins a fixed prefix, the form's caption and the view name. Each view
        /// gets its own key, and a different caption reads a different key.
        /// </summary>
        private string LayoutKey(BaseView view)
        {
            return bv.axad(36935) + this.Text + view.Name;
        }

        /// <summary>
        /// Seeks to the start before writing, so the layout is written from the beginning of the
        /// stream. Seeking back afterwards leaves the stream ready to be read from the start.
        /// </summary>
        private static void SaveToStream(BaseView view, Stream stream)
        {
            stream.Seek(0L, SeekOrigin.Begin);
            view.SaveLayoutToStream(stream);
            stream.Seek(0L, SeekOrigin.Begin);
        }

        /// <summary>
        /// Seeks to the start on both sides, so the same snapshot can be restored any number of
        /// times.
        /// </summary>
        private static void RestoreFromStream(BaseView view, Stream stream)
        {
            stream.Seek(0L, SeekOrigin.Begin);
            view.RestoreLayoutFromStream(stream);
            stream.Seek(0L, SeekOrigin.Begin);
        }

        /// <summary>
        /// With save true, all five views write their layouts to the registry. With save false,
        /// four views are first snapshotted to memory and then all five read from the registry.
        /// gridView1 has no snapshot, so it can only get its registry layout.
        /// </summary>
        private void SaveRestoreLayout(bool save)
        {
            BaseView[] views = new BaseView[] { gridView1, gridView2, gridView3, gridViewIn, gridView4 };
            if (save)
            {
                foreach (BaseView view in views)
                {
                    view.SaveLayoutToRegistry(LayoutKey(view));
                }
                return;
            }
            SaveToStream(gridView2, msView2);
            SaveToStream(gridView3, msView3);
            SaveToStream(gridViewIn, msViewIn);
            SaveToStream(gridView4, msView4);
            foreach (BaseView view in views)
            {
                view.RestoreLayoutFromRegistry(LayoutKey(view));
            }
        }

        /// <summary>
        /// Only column header menus are changed: the items at positions 3 and 4 are disabled. This
        /// assumes the menu has at least five items.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                GridViewMenu menu = e.Menu;
                menu.Items[3].Enabled = false;
                menu.Items[4].Enabled = false;
            }
        }

        /// <summary>
        /// Menus other than the group panel menu are left untouched.
        /// </summary>
        private void gridViewGroup_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group)
            {
                return;
            }
            // The new item calls RestoreLayout_Click and carries the menu in its Tag.
            GridViewGroupPanelMenu menu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem item = new DXMenuItem(bv.axad(36967), new EventHandler(RestoreLayout_Click));
            item.Tag = e.Menu;
            menu.Items.Add(item);
        }

        /// <summary>
        /// Restores the in-memory snapshots that belong to the selected tab: tab 1 gets gridView2
        /// and gridView3, and tab 2 gets gridViewIn and gridView4. Any other tab index changes
        /// nothing.
        /// </summary>
        private void RestoreLayout_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 1:
                    RestoreFromStream(gridView2, msView2);
                    RestoreFromStream(gridView3, msView3);
                    break;
                case 2:
                    RestoreFromStream(gridViewIn, msViewIn);
                    RestoreFromStream(gridView4, msView4);
                    break;
            }
        }
    }
}
