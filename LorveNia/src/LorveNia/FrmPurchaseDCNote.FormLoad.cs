/*
 * Prepares the purchase note form for use. The Load handler themes controls, fills the lookup
 * lists and bindings, and calls showCombo to set up the shared ODBC commands. It then reads bank
 * accounts, control accounts, tax codes and inventory over FrmMain.ConnectionStd while advancing
 * the splash progress, and finally settles the form's edit, toolbar and size state. LoadLabel sets
 * every caption through FrmMain.GetWord, and several grid columns copy captions already set on
 * labels or other columns, so that method's order matters. The SizeChanged handler keeps the
 * layout in step with resizing.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace LorveNia
{
    public partial class FrmPurchaseDCNote : MDIForm
    {
        /// <summary>
        /// Runs once when the form loads. The order matters: showCombo must bind the commands to
        /// the shared connection before any query runs. The lists must be filled before the
        /// controls are bound to them. bIsLoaded is set only after the splash panel is disposed and
        /// the form state is prepared.
        /// </summary>
        private void FrmPurchaseDCNote_Load(object sender, EventArgs e)
        {
            // Themes the four section labels and three containers with the main form's shared
            // colours, so this form matches whatever scheme FrmMain holds.
            lblPrinting.BackColor = FrmMain.pcButtonColor;
            lblOther.BackColor = FrmMain.pcButtonColor;
            lblPreparing.BackColor = FrmMain.pcButtonColor;
            lblTAX.BackColor = FrmMain.pcButtonColor;
            lblPrinting.ForeColor = FrmMain.pcForeColor;
            lblOther.ForeColor = FrmMain.pcForeColor;
            lblPreparing.ForeColor = FrmMain.pcForeColor;
            lblTAX.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            panel9.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            FrmMain.SetGridViewFont(gridView1);
            FrmMain.SetGridViewFont(gridViewTrans);
            FrmMain.SetGridViewFont(gridView8);
            FrmMain.SetGridViewFont(gridView9);
            // The exchange-rate box becomes editable only when currency support is on. Otherwise
            // it keeps whatever ReadOnly state the designer gave it.
            if (FrmMain.pbIsCurrency)
            {
                textBoxExchangeRate.ReadOnly = false;
            }
            // Every status entry is the same translated head word followed by a suffix, giving
            // five items. Index 0 is preselected, so the combo never starts empty.
            String pszHead = FrmMain.GetWord(StringCipher.Decrypt(30139));
            cmbStatus.Items.Add(pszHead + StringCipher.Decrypt(30141));
            cmbStatus.Items.Add(pszHead + StringCipher.Decrypt(30128));
            cmbStatus.Items.Add(pszHead + StringCipher.Decrypt(30135));
            cmbStatus.Items.Add(pszHead + StringCipher.Decrypt(30122));
            cmbStatus.Items.Add(pszHead + StringCipher.Decrypt(30121));
            cmbStatus.SelectedIndex = 0;
            // Both the combo and header commands share the form-wide connection. Opening and
            // closing it further down therefore affects them all.
            odbcCommandCombo.Connection = FrmMain.ConnectionStd;
            odbcCommandH.Connection = FrmMain.ConnectionStd;
            FrmMain.SetComboBoxData(StringCipher.Decrypt(17597), alLocation);
            formHelper.SetComboBoxData(StringCipher.Decrypt(96521), alProject);
            // The sub-job list is filled from one of two sources, depending on whether job mode is
            // on. Either way it lands in alSubJob, so the bindings below need no change.
            if (FrmMain.pbIsJob)
            {
                formHelper.SetComboBoxData(StringCipher.Decrypt(30124), alSubJob);
            }
            else
            {
                formHelper.SetComboBoxData(StringCipher.Decrypt(30115), alSubJob);
            }
            // ArrayList.Clone is a shallow copy. The grid lookup gets its own list object holding
            // the same elements, so changes to one list's membership leave the other list as it
            // was.
            alTempSubJob = (ArrayList)alSubJob.Clone();
            cldBillDate2.Value = FrmMain.pdDate;
            cldDueDate.Value = FrmMain.pdDate;
            cldDeliveryDate.Value = FrmMain.pdDate;
            // The default search range covers the 30 days ending on the working date. For example,
            // a working date D gives a From date of D minus 30 days and a To date of D.
            dtpDateFrom.Value = FrmMain.pdDate.AddDays(-30);
            dtpDateTo.Value = FrmMain.pdDate;
            // Each progress value is followed by a Refresh of the splash panel so that the new
            // value is painted while loading is still blocking the UI thread.
            FrmSplash.piProgress = 30;
            pnlSplash.Refresh();
            // The account combo is bound to a private clone of the global allocation list.
            // Filtering or editing it here leaves FrmMain.parlAllocation as it was.
            alTempAccount = (ArrayList)FrmMain.parlAllocation.Clone();
            FrmMain.SetComboBoxData(StringCipher.Decrypt(30117), alSaleType);
            FrmMain.SetComboBoxData(StringCipher.Decrypt(18272), alVatType);
            FrmMain.SetComboBoxData(StringCipher.Decrypt(4617), alUnit);
            FrmMain.SetComboBoxData(StringCipher.Decrypt(4617), alUnitRemark);
            FrmMain.SetComboBoxData(StringCipher.Decrypt(4617), alUnitTrans);
            FrmMain.SetComboBoxData(StringCipher.Decrypt(96524), alCurrency);
            FrmMain.SetComboBoxData(StringCipher.Decrypt(29784), alItem);
            // The VAT list is cloned twice, once for general use and once for the grid lookups.
            // The item list is cloned for price handling. The combo and lookup controls then each
            // get their own list object over shared elements.
            alTempVat = (ArrayList)alVatType.Clone();
            alTempVatLookup = (ArrayList)alVatType.Clone();
            alTempItemPrice = (ArrayList)alItem.Clone();
            cmbAccount.DataSource = alTempAccount;
            cmbSubJob.DataSource = alSubJob;
            cmbSaleType.DataSource = alSaleType;
            cmbItem.DataSource = alItem;
            // Both VAT grid editors share one lookup list, while the sub-job editor uses the clone
            // made above rather than alSubJob itself.
            vatRepositoryItemLookUpEdit.DataSource = alTempVatLookup;
            vatRepositoryItemLookUpEdit1.DataSource = alTempVatLookup;
            subJobRepositoryItemLookUpEdit.DataSource = alTempSubJob;
            locationRepositoryItemLookUpEdit.DataSource = alLocation;
            projectRepositoryItemLookUpEdit.DataSource = alProject;
            // showCombo only wires connections, command texts and parameters and runs no query.
            // That is why it can be called here, before the connection is opened.
            showCombo();
            FrmSplash.piProgress = 40;
            pnlSplash.Refresh();
            // The connection is opened only if it is closed, so a connection left open by earlier
            // work is reused rather than opened twice.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            FrmSplash.piProgress = 60;
            pnlSplash.Refresh();
            // The bank account query text depends on the language setting. Both variants splice in
            // FrmMain.pszFalse between two fixed parts and share the same closing part.
            if (FrmMain.psLanguage == StringCipher.Decrypt(4583))
            {
                odbcCommandCombo.CommandText = StringCipher.Decrypt(96515) + 
                    FrmMain.pszFalse + StringCipher.Decrypt(29698);
            }
            else
            {
                odbcCommandCombo.CommandText = StringCipher.Decrypt(96762) + 
                    FrmMain.pszFalse + StringCipher.Decrypt(29698);
            }
            // Each row gives a code and name, both trimmed, as an AccTable added to BankAccount. A
            // row whose conversion or insertion throws is skipped silently and the loop continues
            // with the next row.
            odbcReaderCombo = odbcCommandCombo.ExecuteReader();
            while (odbcReaderCombo.Read())
            {
                try
                {
                    BankAccount.Add(new AccTable(odbcReaderCombo[0].ToString().Trim(), odbcReaderCombo[1].ToString().Trim()));
                }
                catch
                { }
            }
            // The reader must be closed before odbcCommandCombo is reused. An open reader keeps
            // the connection busy for further commands.
            odbcReaderCombo.Close();
            FrmSplash.piProgress = 70;
            pnlSplash.Refresh();
            // Five control account codes are read through FrmMain.GetControl and then resolved to
            // display names with GetAccountName. The codes must be assigned before their
            // descriptions are looked up.
            pszAccountCreditHead = FrmMain.GetControl(StringCipher.Decrypt(96685));
            pszAccountDebitHead = FrmMain.GetControl(StringCipher.Decrypt(96672));
            pszAccountBankCharge = FrmMain.GetControl(StringCipher.Decrypt(17597));
            pszAccountEDI = FrmMain.GetControl(StringCipher.Decrypt(96679));
            pszAccount76 = FrmMain.GetControl(StringCipher.Decrypt(34869));
            pszAccountCreditHeadDesc = FrmMain.GetAccountName(pszAccountCreditHead);
            pszAccountDebitHeadDesc = FrmMain.GetAccountName(pszAccountDebitHead);
            pszAccountBankDesc = FrmMain.GetAccountName(pszAccountBankCharge);
            pszAccountEDIDesc = FrmMain.GetAccountName(pszAccountEDI);
            pszAccount76Desc = FrmMain.GetAccountName(pszAccount76);
            FrmSplash.piProgress = 75;
            pnlSplash.Refresh();
            // The connection is closed once the account reads are done, opened again for the tax
            // and inventory loads, and closed again below after them.
            FrmMain.ConnectionStd.Close();
            // The currency and bank combos are bound only after the bank account reader has
            // finished filling BankAccount.
            cmbCurrency.DataSource = alCurrency;
            cmbBankAccount.DataSource = BankAccount;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }
            // The tax table is loaded straight from a reader into the typed dataset. Any failure
            // is swallowed, leaving TaxTable with whatever rows it already held.
            odbcCommandCombo.CommandText = StringCipher.Decrypt(29851);
            try
            {
                accDataSet.TaxTable.Load(odbcCommandCombo.ExecuteReader());
            }
            catch
            { }
            FrmSplash.piProgress = 80;
            pnlSplash.Refresh();
            // The inventory query is built from two fixed parts around FrmMain.pszFalse. A failed
            // load is ignored in the same way as the tax load above.
            odbcCommandCombo.CommandText = StringCipher.Decrypt(96346) + FrmMain.pszFalse + StringCipher.Decrypt(96511);
            try
            {
                accInventoryDataSet.Inventory.Load(odbcCommandCombo.ExecuteReader());
            }
            catch { }
            // After this Close, the vendor table is filled through formHelper rather than through
            // odbcCommandCombo.
            FrmMain.ConnectionStd.Close();
            formHelper.GetVendorTable(accDataSet.Vendor);
            pnlSplash.Refresh();
            Cursor.Current = Cursors.Default;
            pnlTransaction.BringToFront();
            // PrepareForm and SetEditMode(false) run before the toolbar refresh, so the form
            // starts out in view mode. Only the New action is enabled by DisableAllExceptNew.
            PrepareForm();
            SetEditMode(false);
            FrmSplash.piProgress = 100;
            pnlSplash.Refresh();
            // The starting back colours of the form and checkbox are recorded here so other code
            // can restore them after they are changed.
            cBackColor = this.BackColor;
            checkboxColor = checkBox1.BackColor;
            sRefreshButtonText = LorveNiaEnum.RefreshToolbarText.DisableAllExceptNew;
            RefreshButtonFormState(sRefreshButtonText);
            // The splash panel is disposed here, so it must not be refreshed after this point.
            // bIsLoaded is set right after, and it is already true for the selection changes that
            // follow.
            pnlSplash.Dispose();
            bIsLoaded = true;
            // ComboBox raises SelectedIndexChanged only when the index really changes. Stepping to
            // 1 and back to 0 makes any handler run for index 0 even if 0 was already selected.
            // This needs at least two print styles.
            cmbPrintStyle.SelectedIndex = 1;
            cmbPrintStyle.SelectedIndex = 0;
            // Selecting tab page 1 and then 0 fires the tab control's page-change event twice. The
            // form ends on the first page whatever page was selected before.
            xtraTabControl1.SelectedTabPageIndex = 1;
            xtraTabControl1.SelectedTabPageIndex = 0;
            // ResetSize is attached only after loading, so the designer-driven resizes during
            // setup do not reach it.
            this.SizeChanged += new EventHandler(ResetSize);
            formHelper.GetFormState(this);
            AssignAllActionAndEventHandler(false);
            // Adding the handler does not fire it for the current size. A form opened maximized
            // therefore needs this one direct ResetSize call.
            if (FrmMain.pbIsMaximized)
            {
                ResetSize(this, new EventArgs());
            }
            // Without the update right, the currency and bank combos are locked and a journal
            // column is hidden.
            if (!FrmMain.pbIsUpdateAC)
            {
                SetUnvisibleControl();
            }
            pbShowBox = false;
        }

        /// <summary>
        /// Despite its name, this disables the two combos rather than hiding them. Only the journal
        /// column is made invisible.
        /// </summary>
        private void SetUnvisibleControl()
        {
            cmbCurrency.Enabled = false;
            cmbBankAccount.Enabled = false;
            colJournal13.Visible = false;
        }

        /// <summary>
        /// Sets every caption from translated words. The list columns copy label texts and the
        /// journal columns copy detail captions, so each source must be set before the line that
        /// copies it. Any reordering must keep that.
        /// </summary>
        public void LoadLabel()
        {
            lblField1.Text = FrmMain.GetWord(StringCipher.Decrypt(96392));
            lblField2.Text = FrmMain.GetWord(StringCipher.Decrypt(96386));
            lblField3.Text = FrmMain.GetWord(StringCipher.Decrypt(96388));
            lblField4.Text = FrmMain.GetWord(StringCipher.Decrypt(96446));
            lblField5.Text = FrmMain.GetWord(StringCipher.Decrypt(96432));
            lblField6.Text = FrmMain.GetWord(StringCipher.Decrypt(35135));
            lblPrinting.Text = FrmMain.GetWord(StringCipher.Decrypt(96426));
            lblOther.Text = FrmMain.GetWord(StringCipher.Decrypt(32687));
            lblPreparing.Text = FrmMain.GetWord(StringCipher.Decrypt(96428));
            lblTAX.Text = FrmMain.GetWord(StringCipher.Decrypt(96422));
            lblField7.Text = FrmMain.GetWord(StringCipher.Decrypt(32349));
            lblField8.Text = FrmMain.GetWord(StringCipher.Decrypt(32343));
            lblField9.Text = FrmMain.GetWord(StringCipher.Decrypt(32329));
            lblField10.Text = FrmMain.GetWord(StringCipher.Decrypt(32323));
            lblField11.Text = FrmMain.GetWord(StringCipher.Decrypt(32325));
            lblField12.Text = FrmMain.GetWord(StringCipher.Decrypt(32383));
            lblField13.Text = FrmMain.GetWord(StringCipher.Decrypt(32369));
            lblField14.Text = FrmMain.GetWord(StringCipher.Decrypt(97112));
            lblField15.Text = FrmMain.GetWord(StringCipher.Decrypt(32316));
            lblField16.Text = FrmMain.GetWord(StringCipher.Decrypt(32365));
            lblField17.Text = FrmMain.GetWord(StringCipher.Decrypt(32673));
            lblField18.Text = FrmMain.GetWord(StringCipher.Decrypt(48694));
            lblField19.Text = FrmMain.GetWord(StringCipher.Decrypt(97106));
            lblField20.Text = FrmMain.GetWord(StringCipher.Decrypt(97108));
            lblField21.Text = FrmMain.GetWord(StringCipher.Decrypt(32270));
            lblField22.Text = FrmMain.GetWord(StringCipher.Decrypt(97102));
            lblField23.Text = FrmMain.GetWord(StringCipher.Decrypt(32314));
            lblField24.Text = FrmMain.GetWord(StringCipher.Decrypt(4762));
            lblField25.Text = FrmMain.GetWord(StringCipher.Decrypt(4764));
            lblField26.Text = FrmMain.GetWord(StringCipher.Decrypt(48700));
            lblField27.Text = FrmMain.GetWord(StringCipher.Decrypt(97088));
            lblField28.Text = FrmMain.GetWord(StringCipher.Decrypt(48698));
            lblField29.Text = FrmMain.GetWord(StringCipher.Decrypt(32290));
            lblField30.Text = FrmMain.GetWord(StringCipher.Decrypt(32292));
            lblField31.Text = FrmMain.GetWord(StringCipher.Decrypt(32464));
            lblField32.Text = FrmMain.GetWord(StringCipher.Decrypt(48842));
            lblField33.Text = FrmMain.GetWord(StringCipher.Decrypt(48844));
            groupBox2.Text = FrmMain.GetWord(StringCipher.Decrypt(32454));
            panel9.Text = FrmMain.GetWord(StringCipher.Decrypt(97146));
            groupBox4.Text = FrmMain.GetWord(StringCipher.Decrypt(32498));
            checkBox1.Text = FrmMain.GetWord(StringCipher.Decrypt(32310));
            lblAddNewCusomer.Text = FrmMain.GetWord(StringCipher.Decrypt(32296));
            labelControlBalance.Text = FrmMain.GetWord(StringCipher.Decrypt(97148));
            tTip.SetToolTip(checkBox1, FrmMain.GetWord(StringCipher.Decrypt(48884)));
            tTip.SetToolTip(lblAddNewCusomer, FrmMain.GetWord(StringCipher.Decrypt(48878)));
            tTip.SetToolTip(panel9, FrmMain.GetWord(StringCipher.Decrypt(32494)));
            tTip.SetToolTip(ctlHint1, FrmMain.GetWord(StringCipher.Decrypt(97142)));
            tTip.SetToolTip(ctlHint2, FrmMain.GetWord(StringCipher.Decrypt(97128)));
            colList1.Caption = lblField1.Text;
            colList2.Caption = lblField2.Text;
            colList3.Caption = lblField3.Text;
            colList4.Caption = lblField4.Text;
            colList5.Caption = lblTAX.Text;
            colList6.Caption = lblPrinting.Text;
            colList7.Caption = lblOther.Text;
            colList8.Caption = lblField6.Text;
            colList9.Caption = FrmMain.GetWord(StringCipher.Decrypt(32410));
            colList10.Caption = FrmMain.GetWord(StringCipher.Decrypt(31181));
            colList11.Caption = FrmMain.GetWord(StringCipher.Decrypt(31076));
            colList12.Caption = FrmMain.GetWord(StringCipher.Decrypt(31006));
            colList13.Caption = FrmMain.GetWord(StringCipher.Decrypt(97122));
            colList14.Caption = FrmMain.GetWord(StringCipher.Decrypt(30992));
            // The VAT editor's two column captions are reused for the second VAT editor, the
            // location editor and the sub-job editor, so all four lookups show the same headings.
            vatRepositoryItemLookUpEdit.Columns[0].Caption = FrmMain.GetWord(StringCipher.Decrypt(30986));
            vatRepositoryItemLookUpEdit.Columns[1].Caption = FrmMain.GetWord(StringCipher.Decrypt(30988));
            vatRepositoryItemLookUpEdit1.Columns[0].Caption = vatRepositoryItemLookUpEdit.Columns[0].Caption;
            vatRepositoryItemLookUpEdit1.Columns[1].Caption = vatRepositoryItemLookUpEdit.Columns[1].Caption;
            locationRepositoryItemLookUpEdit.Columns[0].Caption = vatRepositoryItemLookUpEdit.Columns[0].Caption;
            locationRepositoryItemLookUpEdit.Columns[1].Caption = vatRepositoryItemLookUpEdit.Columns[1].Caption;
            subJobRepositoryItemLookUpEdit.Columns[0].Caption = vatRepositoryItemLookUpEdit.Columns[0].Caption;
            subJobRepositoryItemLookUpEdit.Columns[1].Caption = vatRepositoryItemLookUpEdit.Columns[1].Caption;
            // If GetWord gives null or empty for the tab title, a fixed fallback text is used, so
            // the tab never shows a blank caption. The second tab follows the same rule.
            String pszText = FrmMain.GetWord(StringCipher.Decrypt(30982));
            if (String.IsNullOrEmpty(pszText))
            {
                pszText = StringCipher.Decrypt(31032);
            }
            xtraTabPage1.Text = pszText;
            pszText = FrmMain.GetWord(StringCipher.Decrypt(31019));
            if (String.IsNullOrEmpty(pszText))
            {
                pszText = StringCipher.Decrypt(31021);
            }
            xtraTabPage2.Text = pszText;
            colDetail1.Caption = FrmMain.GetWord(StringCipher.Decrypt(32410));
            colDetail2.Caption = FrmMain.GetWord(StringCipher.Decrypt(31181));
            colDetail3.Caption = FrmMain.GetWord(StringCipher.Decrypt(31076));
            colDetail4.Caption = FrmMain.GetWord(StringCipher.Decrypt(31006));
            colDetail5.Caption = FrmMain.GetWord(StringCipher.Decrypt(97122));
            colDetail6.Caption = FrmMain.GetWord(StringCipher.Decrypt(30992));
            colDetail7.Caption = FrmMain.GetWord(StringCipher.Decrypt(31175));
            colDetail8.Caption = FrmMain.GetWord(StringCipher.Decrypt(32383));
            colDetail9.Caption = FrmMain.GetWord(StringCipher.Decrypt(31225));
            colDetail10.Caption = FrmMain.GetWord(StringCipher.Decrypt(97124));
            colDetail11.Caption = FrmMain.GetWord(StringCipher.Decrypt(31098));
            colDetail12.Caption = FrmMain.GetWord(StringCipher.Decrypt(32369));
            colDetail13.Caption = FrmMain.GetWord(StringCipher.Decrypt(31219));
            colDetail14.Caption = FrmMain.GetWord(StringCipher.Decrypt(31221));
            colDetail15.Caption = FrmMain.GetWord(StringCipher.Decrypt(31215));
            // Journal captions mirror the detail columns. Journal 1 matches detail 1, and journals
            // 2 to 9 match details 8 to 15. Only journals 10 to 13 fetch their own words.
            colJournal1.Caption = colDetail1.Caption;
            colJournal2.Caption = colDetail8.Caption;
            colJournal3.Caption = colDetail9.Caption;
            colJournal4.Caption = colDetail10.Caption;
            colJournal5.Caption = colDetail11.Caption;
            colJournal6.Caption = colDetail12.Caption;
            colJournal7.Caption = colDetail13.Caption;
            colJournal8.Caption = colDetail14.Caption;
            colJournal9.Caption = colDetail15.Caption;
            colJournal10.Caption = FrmMain.GetWord(StringCipher.Decrypt(32365));
            colJournal11.Caption = FrmMain.GetWord(StringCipher.Decrypt(32386));
            colJournal12.Caption = FrmMain.GetWord(StringCipher.Decrypt(97054));
            colJournal13.Caption = FrmMain.GetWord(StringCipher.Decrypt(31201));
            // When the font setting has changed, the control sizes and locations are saved only
            // after every caption has its final text.
            if (FrmMain.pbFontChange)
            {
                formHelper.ControlsSizeSave(this, alControlSize, alControlLocation);
            }
        }

        /// <summary>
        /// AdjustControls runs on every size change. ResetSize runs only while bSizeChanged is set
        /// and the form is not maximized, and the flag is cleared first, so each raised flag gives
        /// at most one reset.
        /// </summary>
        private void FrmPurchaseDCNote_SizeChanged(object sender, EventArgs e)
        {
            AdjustControls(sender, e);
            if (bSizeChanged && !FrmMain.pbIsMaximized)
            {
                bSizeChanged = false;
                ResetSize(sender, e);
            }
            // The print style combo is made visible again on any resize, so a size change always
            // brings it back.
            if (!cmbPrintStyle.Visible)
            {
                cmbPrintStyle.Visible = true;
            }
        }

        /// <summary>
        /// Binds every command to the shared connection and sets command texts and parameter lists.
        /// It executes nothing. Parameters.Add appends, so a second call would give each command a
        /// doubled parameter list; it must run only once per form instance.
        /// </summary>
        private void showCombo()
        {
            odbcCommand1.Connection = FrmMain.ConnectionStd;
            odbcCommand2.Connection = FrmMain.ConnectionStd;
            odbcCommand3.Connection = FrmMain.ConnectionStd;
            odbcCommandLoadVatCode.Connection = FrmMain.ConnectionStd;
            odbcCommand4.Connection = FrmMain.ConnectionStd;
            odbcCommand5.Connection = FrmMain.ConnectionStd;
            odbcCommand6.Connection = FrmMain.ConnectionStd;
            odbcCommand7.Connection = FrmMain.ConnectionStd;
            odbcCommand8.Connection = FrmMain.ConnectionStd;
            odbcCommandLoadCustomer.Connection = FrmMain.ConnectionStd;
            odbcCommandComboVatCode.Connection = FrmMain.ConnectionStd;
            odbcCommandItemPriceQuantity.Connection = FrmMain.ConnectionStd;
            odbcCommandLoadPaymentChannel.Connection = FrmMain.ConnectionStd;
            odbcCommandLoadPaymentBank.Connection = FrmMain.ConnectionStd;
            odbcCommandLoadCompanyBank.Connection = FrmMain.ConnectionStd;
            odbcCommand9.Connection = FrmMain.ConnectionStd;
            odbcCommand10.Connection = FrmMain.ConnectionStd;
            odbcCommandLoadAllCommand.Connection = FrmMain.ConnectionStd;
            // Commands 6 and 8 get their insert statements from formHelper. This method sets no
            // text on commands 2 and 5, only their connection.
            formHelper.SetInsertCommand(StringCipher.Decrypt(42904), odbcCommand6);
            formHelper.SetInsertCommand(StringCipher.Decrypt(97040), odbcCommand8);
            // The text of the load-all command is chosen by database type, where 1 selects one
            // variant and any other value the other. Both variants take the same single date
            // parameter.
            if (FrmMain.piDatabase == 1)
            {
                odbcCommandLoadAllCommand.CommandText = StringCipher.Decrypt(97032);
            }
            else
            {
                odbcCommandLoadAllCommand.CommandText = StringCipher.Decrypt(97263);
            }
            // The date parameter is set once, to 365 days before the working date. For example, a
            // working date D gives D minus 365 days. A later change of the working date is not
            // reflected unless the value is set again.
            odbcCommandLoadAllCommand.Parameters.Add(StringCipher.Decrypt(98009), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365);
            // The VAT combo command takes a 15-character code and a date. Its values are left
            // unset here, to be filled before each run.
            odbcCommandComboVatCode.CommandText = StringCipher.Decrypt(96836);
            odbcCommandComboVatCode.Parameters.Add(StringCipher.Decrypt(40268), OdbcType.NVarChar, 15);
            odbcCommandComboVatCode.Parameters.Add(StringCipher.Decrypt(36750), OdbcType.DateTime);
            odbcCommandItemPriceQuantity.CommandText = StringCipher.Decrypt(96827);
            odbcCommandItemPriceQuantity.Parameters.Add(StringCipher.Decrypt(53548), OdbcType.NVarChar);
            odbcCommandItemPriceQuantity.Parameters.Add(StringCipher.Decrypt(40268), OdbcType.NVarChar);
            // All payment channels are loaded when department filtering is off or the user is a
            // supervisor. Otherwise the department number is spliced directly into the query text
            // between two fixed parts.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                odbcCommandLoadPaymentChannel.CommandText = StringCipher.Decrypt(91548);
            }
            else
            {
                odbcCommandLoadPaymentChannel.CommandText = StringCipher.Decrypt(91757) + FrmMain.pszDepartmentNo + StringCipher.Decrypt(90354);
            }
            odbcCommandLoadPaymentChannel.Parameters.Add(StringCipher.Decrypt(40268), OdbcType.NVarChar, 15);
            // The payment bank and company bank commands each take a numeric value followed by an
            // int or a 40-character text.
            odbcCommandLoadPaymentBank.CommandText = StringCipher.Decrypt(90337);
            odbcCommandLoadPaymentBank.Parameters.Add(StringCipher.Decrypt(33032), OdbcType.Double);
            odbcCommandLoadPaymentBank.Parameters.Add(StringCipher.Decrypt(36886), OdbcType.Int);
            odbcCommandLoadCompanyBank.CommandText = StringCipher.Decrypt(90292);
            odbcCommandLoadCompanyBank.Parameters.Add(StringCipher.Decrypt(33055), OdbcType.Double);
            odbcCommandLoadCompanyBank.Parameters.Add(StringCipher.Decrypt(4542), OdbcType.NVarChar, 40);
            // OdbcCommand binds parameters by position to the question-mark markers in the text,
            // not by name. The 35 parameters added here must stay in the same order as the markers
            // in command 1's statement. Adding one, dropping one or swapping two shifts every
            // later value.
            odbcCommand1.CommandText = StringCipher.Decrypt(90990);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(36834), OdbcType.NVarChar, 10);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18336), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(33032), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(4525), OdbcType.NVarChar, 200);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(16512), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(16555), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(19815), OdbcType.NVarChar, 15);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(4542), OdbcType.NVarChar, 40);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(53514), OdbcType.Bit);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(53507), OdbcType.NVarChar, 2);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18279), OdbcType.NVarChar, 15);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(98009), OdbcType.DateTime, 0);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(40268), OdbcType.NVarChar, 15);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(36219), OdbcType.Bit);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(16602), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(16636), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18874), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18322), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(93508), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(93552), OdbcType.NVarChar, 1);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(50447), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(17250), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(17172), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18387), OdbcType.NVarChar, 15);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(53722), OdbcType.Bit);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18361), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(33108), OdbcType.NVarChar, 2);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(18393), OdbcType.NVarChar, 15);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(17979), OdbcType.DateTime, 0);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(93545), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(93467), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(93462), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(93452), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(60844), OdbcType.Double);
            odbcCommand1.Parameters.Add(StringCipher.Decrypt(36750), OdbcType.DateTime);
            // The customer load command declares 47 positional parameters, mixing text lengths
            // from 1 to 5000 characters with numbers, bits and dates. The same positional rule
            // applies, so the order must match its statement exactly.
            odbcCommandLoadCustomer.CommandText = StringCipher.Decrypt(93499);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(36834), OdbcType.NVarChar, 10);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(57337), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(18157), OdbcType.NVarChar, 13);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20400), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(16512), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(16555), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20099), OdbcType.Int);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(94122), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(17979), OdbcType.DateTime, 0);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20122), OdbcType.Int);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(16780), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(57328), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20221), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(64495), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(36219), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(97854), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(32867), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(18393), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(97968), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(98009), OdbcType.DateTime, 0);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(97826), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(98000), OdbcType.NVarChar, 5000);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(40268), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(97846), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(18874), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(93508), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(94115), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(93552), OdbcType.NVarChar, 1);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(19586), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20449), OdbcType.NVarChar, 100);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20466), OdbcType.NVarChar, 100);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20431), OdbcType.NVarChar, 50);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20351), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20372), OdbcType.NVarChar, 100);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(16761), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(16723), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20225), OdbcType.NVarChar, 50);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20443), OdbcType.NVarChar, 50);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(97922), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(57232), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(19620), OdbcType.NVarChar, 15);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20277), OdbcType.NVarChar, 10);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(17250), OdbcType.Double);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(16814), OdbcType.Bit);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(49854), OdbcType.NVarChar, 20);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(20148), OdbcType.NVarChar, 30);
            odbcCommandLoadCustomer.Parameters.Add(StringCipher.Decrypt(36750), OdbcType.DateTime);
            // The VAT code load takes a single 40-character text parameter.
            odbcCommandLoadVatCode.CommandText = StringCipher.Decrypt(54771);
            odbcCommandLoadVatCode.Parameters.Add(StringCipher.Decrypt(4542), OdbcType.NVarChar, 40);
            // This method sets no command text for command 4, only its eight parameters, ending
            // with a date and an int.
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(36834), OdbcType.NVarChar, 10);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(50663), OdbcType.Double);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(93784), OdbcType.Double);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(50576), OdbcType.Double);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(93781), OdbcType.Double);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(33055), OdbcType.Double);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(36750), OdbcType.DateTime);
            odbcCommand4.Parameters.Add(StringCipher.Decrypt(36886), OdbcType.Int);
            // Command 7 likewise gets only its six parameters here, beginning with a 10-character
            // code and ending with a date and an int.
            odbcCommand7.Parameters.Add(StringCipher.Decrypt(36834), OdbcType.NVarChar, 10);
            odbcCommand7.Parameters.Add(StringCipher.Decrypt(93775), OdbcType.NVarChar, 15);
            odbcCommand7.Parameters.Add(StringCipher.Decrypt(93760), OdbcType.Double);
            odbcCommand7.Parameters.Add(StringCipher.Decrypt(51048), OdbcType.Double);
            odbcCommand7.Parameters.Add(StringCipher.Decrypt(36750), OdbcType.DateTime);
            odbcCommand7.Parameters.Add(StringCipher.Decrypt(36886), OdbcType.Int);
            // Commands 10 and 9 each take two dates, both declared with size 0.
            odbcCommand10.CommandText = StringCipher.Decrypt(93822);
            odbcCommand10.Parameters.Add(StringCipher.Decrypt(17551), OdbcType.DateTime, 0);
            odbcCommand10.Parameters.Add(StringCipher.Decrypt(17541), OdbcType.DateTime, 0);
            odbcCommand9.CommandText = StringCipher.Decrypt(92443);
            odbcCommand9.Parameters.Add(StringCipher.Decrypt(17551), OdbcType.DateTime, 0);
            odbcCommand9.Parameters.Add(StringCipher.Decrypt(17541), OdbcType.DateTime, 0);
            // Command 3 takes a 10-character code, a number, a date and an int, in that positional
            // order.
            odbcCommand3.CommandText = StringCipher.Decrypt(92326);
            odbcCommand3.Parameters.Add(StringCipher.Decrypt(36834), OdbcType.NVarChar, 10);
            odbcCommand3.Parameters.Add(StringCipher.Decrypt(33032), OdbcType.Double);
            odbcCommand3.Parameters.Add(StringCipher.Decrypt(36750), OdbcType.DateTime);
            odbcCommand3.Parameters.Add(StringCipher.Decrypt(36886), OdbcType.Int);
        }
    }
}
