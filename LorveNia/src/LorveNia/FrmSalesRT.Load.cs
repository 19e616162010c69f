/*
 * Prepares the sales form when it loads and sets its localized captions. The Load handler fills
 * datasets and combo lists, then applies the main form's colours and fonts. It hides or locks
 * controls according to FrmMain feature flags and reads inventory, tax, last-price, optional
 * volume-discount and sales order rows through the shared cmCD command on FrmMain.ConnectionStd.
 * It then shows either the first retrieved record or a new blank one. Splash progress is raised
 * between stages, with tmInformation refreshed after each, and tmInformation is disposed near the
 * end. LoadLabel fills captions from FrmMain.GetWord, and the Activated handler re-runs splitter
 * and size handling.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorveNia
{
    public partial class FrmSalesRT : MDIForm
    {
        /// <summary>
        /// The order of steps matters. Lists are filled and bound to editors before
        /// InitializeLookUps and InitializeGrids run, the connection is opened before any reader
        /// executes, and SizeChanged is only subscribed after the record is shown.
        /// </summary>
        private void FrmSalesRT_Load(object sender, EventArgs e)
        {
            #region Get Combo data from base

            // The Buyer and Inventory tables are filled first, before any lookup or grid below is
            // initialized.
            mGeneral.GetCustomerTable(dsCS.Buyer);
            mGeneral.GetInventorySI(dsCD.Inventory);

            #endregion

            // Ties the check-mark column colCheckMark and its editor repCheckMark on gvSales to
            // the cbSelectAll checkbox; it is created after the datasets above are filled.
            GridCheckMarksSR = new GridCheckMarksSR(gvSales, StringTable.Get(36219), colCheckMark, repCheckMark, cbSelectAll);

            // The four section header labels take the main form's button colours and the three
            // panels take its main back colour, so the form follows the application's colour
            // settings.
            lCollection.BackColor = FrmMain.pcButtonColor;
            lSales.BackColor = FrmMain.pcButtonColor;
            lPayment.BackColor = FrmMain.pcButtonColor;
            lCost.BackColor = FrmMain.pcButtonColor;
            lCollection.ForeColor = FrmMain.pcForeColor;
            lSales.ForeColor = FrmMain.pcForeColor;
            lPayment.ForeColor = FrmMain.pcForeColor;
            lCost.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            pInformation.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;

            // Set font for gridview
            FrmMain.SetGridViewFont(gvRM);

            // parlSOStatus is only filled later in this method, with the "Status" combo data, so
            // the order status editor is bound to that list object before it holds any items.
            ucSalesOrder.gvOrder.Appearance.HeaderPanel.Font = (Font)FrmMain.pfFont;
            ucSalesOrder.gvOrder.Appearance.Row.Font = (Font)FrmMain.pfFont;
            ucSalesOrder.repOrderStatus.DataSource = parlSOStatus;

            FrmMain.SetGridViewFont(ucSalesOrder.gvOrder);
            FrmMain.SetGridViewFont(gvSO);
            FrmMain.SetGridViewFont(gvCollectionStatus);
            FrmMain.SetGridViewFont(gvPayment);
            FrmMain.SetGridViewFont(gv3);
            FrmMain.SetGridViewFont(gv1);
            FrmMain.SetGridViewFont(gvCollectionList);
            FrmMain.SetGridViewFont(gvCost);
            FrmMain.SetGridViewFont(gvSales);
            FrmMain.SetGridViewFont(gvPrice);
            ((RepositoryItemPopupBase)repSearchID).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            // The cost currency column is shown only in parallel mode and hidden otherwise.
            if (FrmMain.pbIsParallel)
            {
                colCostCurrencyID.Visible = true;
            }
            else
            {
                colCostCurrencyID.Visible = false;
            }

            // With form number 1, the approval label, the giro check and the status check are
            // hidden.
            piFormNo = FrmMain.piFormNo;

            // If Inventory off, don't show this
            if (!FrmMain.pbIsInventory)
            {
                // Removing the tab at index 2 shifts every later tab down by one, so a page that
                // was at index 3 is at index 2 afterwards.
                tcSales.TabPages.RemoveAt(2);
            }

            if (piFormNo == 1)
            {
                lApprovedBy.Visible = false;
                checkGiro.Visible = false;
                cbStatus.Visible = false;
            }

            // To allow change currency or not
            if (FrmMain.pbIsCurrency)
            {
                // Only unlocks the currency combo; when the flag is off, ReadOnly keeps whatever
                // value it already had.
                cbCurrency.ReadOnly = false;
            }

            psTypeCode = StringTable.Get(318905);

            // cmCD is reused for every query in this method. Its connection is assigned here but
            // only opened after the lookups and grids are initialized.
            cmCD.Connection = FrmMain.ConnectionStd;
            
            // Splash progress goes 30, 40, 60, 70, 75, 80 and then 100 through the load, each
            // value followed by tmInformation.Refresh().
            FrmSplash.piProgress = 30;
            tmInformation.Refresh();

            // Without the discount feature, the quantity, bonus, FOC and QtyB grid columns become
            // non-editable and all five discount combos become read-only.
            if (!FrmMain.pbIsDiscount)
            {
                repQty.OptionsColumn.AllowEdit = false;
                repBonus.OptionsColumn.AllowEdit = false;
                repFOC.OptionsColumn.AllowEdit = false;
                colQtyB.OptionsColumn.AllowEdit = false;
                cbDiscount.ReadOnly = true;
                cbDiscount1.ReadOnly = true;
                cbDiscount2.ReadOnly = true;
                cbDiscount3.ReadOnly = true;
                cbDiscount4.ReadOnly = true;
            }
            // Unit price stays editable only when the price feature is on.
            if (!FrmMain.pbIsPrice)
            {
                colUnitPrice.OptionsColumn.AllowEdit = false;
            }            

            // Set date initial value
            GetPeriodSE GetPeriod = new GetPeriodSE();
            GetPeriod.Process("Sa");
            xdFrom.Value = GetPeriod.StartDate;
            GetPeriod.Process("Ar");
            xdTo.Value = GetPeriod.EndDate;
            xdInvoice.Value = FrmMain.pdDate;
            xdInvoiceP.Value = FrmMain.pdDate;
            // Finds the first day of the month three months before pdDate. If pdDate is the 15th,
            // AddMonths gives the 15th and 14 days are then subtracted, giving the 1st. If the
            // target month is shorter, AddMonths clamps the day (31st to 30th), and 29 days are
            // then subtracted.
            DateTime TempDate = FrmMain.pdDate.AddMonths(-3);
            TempDate = TempDate.AddDays((TempDate.Day - 1) * -1);
            dteFrom.Value = TempDate;
            // dteTo takes only the date part of xdTo, dropping any time of day.
            dteTo.Value = xdTo.Value.Date;

            // The report object is created here; its DesignerLoaded handler is attached near the
            // end of this method.
            xtrSales = new XtraReport();
            
            // Customds is filled with "Configuration" entries and shallow-copied into parlConfig
            // before it is bound to cbCustomized, so parlConfig is a separate list holding the
            // same items.
            mGeneral.SetComboBoxRep("Configuration", Customds);

            psConfig = "Configuration";
            parlConfig = (ArrayList)Customds.Clone();

            cbCustomized.DataSource = Customds;

            // All five cbBy entries share the same leading word from GetWord, and the first entry
            // is selected.
            string TempStr1 = FrmMain.GetWord(30139);
            cbBy.Items.Add(TempStr1 + StringTable.Get(30141));
            cbBy.Items.Add(TempStr1 + StringTable.Get(30128));
            cbBy.Items.Add(TempStr1 + StringTable.Get(30135));
            cbBy.Items.Add(TempStr1 + StringTable.Get(30122));
            cbBy.Items.Add(TempStr1 + StringTable.Get(30121));
            cbBy.SelectedIndex = 0;

            // The project list holds Job entries or Project entries depending on pbIsJob.
            // cbProject uses parlQuotation, while the grid editor repProject uses the shallow copy
            // parlProject.
            if (FrmMain.pbIsJob)
            {
                mGeneral.SetComboBoxData("Job", parlQuotation);
            }
            else
            {
                mGeneral.SetComboBoxData("Project", parlQuotation);
            }
            parlProject = (ArrayList)parlQuotation.Clone();
            FrmMain.SetComboBoxData("Method", parlMethod);
            FrmMain.SetComboBoxData("Salesman", parlSalesman);
            FrmMain.SetComboBoxData("Payment_term", parlPay_Method);
            FrmMain.SetComboBoxData(StringTable.Get(18272), parlSTax_Cn1);
            // The same "Status" data fills four separate lists, so each status editor is bound to
            // its own ArrayList.
            FrmMain.SetComboBoxData("Status", parlStatus);
            FrmMain.SetComboBoxData("Status", parlCollectionStatus);
            FrmMain.SetComboBoxData("Status", parlPaymentStatus);
            FrmMain.SetComboBoxData("Status", parlSOStatus);
            FrmMain.SetComboBoxData(StringTable.Get(29784), parlSalesType);
            FrmMain.SetComboBoxData(StringTable.Get(29778), parlSUDF_1);
            FrmMain.SetComboBoxData(StringTable.Get(29777), parlSUDF_2);
            FrmMain.SetComboBoxData(StringTable.Get(35232), parlSUDF_3);
            FrmMain.SetComboBoxData(StringTable.Get(63614), parlSOUDF_1);
            FrmMain.SetComboBoxData(StringTable.Get(71445), parlSOUDF_2);
            FrmMain.SetComboBoxData(StringTable.Get(71432), parlSOUDF_3);
            FrmMain.SetComboBoxData(StringTable.Get(29791), parlSCurrency);
            FrmMain.SetComboBoxData(StringTable.Get(35239), parlPeriod);
            FrmMain.SetComboBoxData(StringTable.Get(34906), parlAllocation);
            // parlAll is cloned from the main form's FrmMain.parlAllocation, not from the
            // parlAllocation filled on the line above. repAllocation binds to parlAll, while
            // repAlloc binds to parlAllocation.
            parlAll = (ArrayList)FrmMain.parlAllocation.Clone();
            repAllocation.DataSource = parlAll;

            // When the first or third SO UDF list comes back empty, a single entry with an empty
            // code is added so its combo has at least one item. parlSOUDF_2 gets no such entry.
            if (parlSOUDF_1.Count == 0)
            {
                parlSOUDF_1.Add(new MiscTable("", FrmMain.GetWord(34905)));
            }
            if (parlSOUDF_3.Count == 0)
            {
                parlSOUDF_3.Add(new MiscTable("", FrmMain.GetWord(34905)));
            }

            // Five shallow copies of the tax list give each tax editor its own list object.
            // parlGTax_Cn is the one list shared by both repID and repPriceID.
            parlSTax_Cn = (ArrayList)parlSTax_Cn1.Clone();
            parlGTax_Cn = (ArrayList)parlSTax_Cn1.Clone();
            parlPTax_Cn = (ArrayList)parlSTax_Cn1.Clone();
            parlPhTax_Cn = (ArrayList)parlSTax_Cn1.Clone();
            parlSoTax_Cn = (ArrayList)parlSTax_Cn1.Clone();

            // Four tax type entries are added: an empty code first, then "Sa", then two codes from
            // StringTable. The list is bound to comboBox12.
            parlTaxTypeDesc.Add(new MiscTable("", FrmMain.GetWord(71482)));
            parlTaxTypeDesc.Add(new MiscTable("Sa", FrmMain.GetWord(18198)));
            parlTaxTypeDesc.Add(new MiscTable(StringTable.Get(18218), FrmMain.GetWord(18184)));
            parlTaxTypeDesc.Add(new MiscTable(StringTable.Get(18216), FrmMain.GetWord(18178)));
            mGeneral.SetComboBoxData("Company", parlSCompany);
            cbProject.DataSource = parlQuotation;
            cbPayTerm.DataSource = parlPay_Method;
            cbCompany.DataSource = parlSCompany;
            cbSalesType.DataSource = parlSalesType;
            comboBox12.DataSource = parlTaxTypeDesc;

            repID.DataSource = parlGTax_Cn;
            repPriceID.DataSource = parlGTax_Cn;
            repProject.DataSource = parlProject;
            repMethod.DataSource = parlMethod;
            repSales.DataSource = parlSalesman;
            repPaymentStatus.DataSource = parlPaymentStatus;
            repPhTaxCn.DataSource = parlPhTax_Cn;

            repDisUDF_1.DataSource = parlSUDF_1;
            repDisUDF_2.DataSource = parlSUDF_2;
            repDisUDF_3.DataSource = parlSUDF_3;

            repTaxCn.DataSource = parlPTax_Cn;
            repPeriod.DataSource = parlPeriod;
            repAlloc.DataSource = parlAllocation;
            repSoTaxCn.DataSource = parlSoTax_Cn;

            // Both initializers run only after every combo and repository editor has its data
            // source assigned.
            InitializeLookUps();
            InitializeGrids();

            FrmSplash.piProgress = 40;
            tmInformation.Refresh();

            // The shared connection is opened only when it is closed, and it is closed again once
            // the sales orders are loaded.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionStd.Open();
            }

            FrmSplash.piProgress = 60;
            tmInformation.Refresh();

            #region Inventory 
            // Current Inventory List

            if (FrmMain.psLanguage == "en")
            {
                // The query text depends on the UI language; the non-English text comes from
                // StringTable with the same delete filter and ordering appended.
                cmCD.CommandText = "SELECT Inventory_ID,Inventory FROM inventory WHERE Delete_Date=" + FrmMain.pszFalse + " ORDER BY inventory_id";
            }
            else
            {
                cmCD.CommandText = StringTable.Get(29744) + FrmMain.pszFalse + " ORDER BY inventory_id";
            }

            myCDR3 = cmCD.ExecuteReader();
            while (myCDR3.Read())
            {
                try
                {
                    // Each row becomes an AccTable of trimmed id and name. A row whose conversion
                    // throws is skipped and the loop moves on to the next row; parlAccList is
                    // later bound to cbCustomer.
                    parlAccList.Add(new AccTable(myCDR3[0].ToString().Trim(), myCDR3[1].ToString().Trim()));
                }
                catch
                { }
            }
            myCDR3.Close();

            #endregion
            
            FrmSplash.piProgress = 70;
            tmInformation.Refresh();

            // Control values are read once here into ps fields, after the inventory reader has
            // been closed.
            psGlobalDiscount = FrmMain.GetControl("GD");
            psQuotation = FrmMain.GetControl("Q");
            psQuotationNoGst = FrmMain.GetControl("Q_Nogst");
            psCN = FrmMain.GetControl("CN");
            psMethod = FrmMain.GetControl("Method");
            psDiscount = FrmMain.GetControl(StringTable.Get(34869));
            psSOUDF_1 = FrmMain.GetControl(StringTable.Get(63614));
            psSOUDF_2 = FrmMain.GetControl(StringTable.Get(71445));
            psSOUDF_3 = FrmMain.GetControl(StringTable.Get(71432));

            FrmSplash.piProgress = 75;
            tmInformation.Refresh();

            cbExchange.DataSource = parlSCurrency;
            cbCustomer.DataSource = parlAccList;

            // Tax rows are ordered by date, then by inventory id. If the query fails, the
            // exception is swallowed and TaxTable keeps whatever rows it already had.
            cmCD.CommandText = "SELECT * FROM bl_tax ORDER BY mydate,Inventory_ID";
            try
            {
                dsCS.TaxTable.Load(cmCD.ExecuteReader());
            }
            catch { }

            cmCD.CommandText = "SELECT * FROM in_last_price";
            try
            {
                dsCD.LastPrice.Load(cmCD.ExecuteReader());
            }
            catch { }

            // Volume discount rows are read only when the feature flag is on, and the binding
            // source is then sorted by Venable in descending order.
            if (FrmMain.pbIsVolDisSO)
            {
                cmCD.CommandText = "SELECT * FROM in_volume_discount";
                try
                {
                    dsCS.InventoryVolDis.Load(cmCD.ExecuteReader());
                }
                catch { }

                bindingSourceVolDis.Sort = "Venable DESC";
            }

            FrmSplash.piProgress = 80;
            tmInformation.Refresh();

            // Department-restricted users who are not supervisors get only the orders of their own
            // employee id. Everyone else gets the orders whose Auth_Level is below the sales
            // authority, newest date and invoice first.
            if (FrmMain.pbDepartmentNo && !FrmMain.pbIsSupervisor)
            {
                cmCD.CommandText = "SELECT * FROM sa_order WHERE Delete_Date=" + FrmMain.pszFalse + " AND Employee_ID=" + FrmMain.psEmployee_id + StringTable.Get(319200);
            }
            else
            {
                cmCD.CommandText = "SELECT * FROM sa_order WHERE Delete_Date=" + FrmMain.pszFalse + " AND Auth_Level<" + FrmMain.pszSalesAuthority + " ORDER BY mydate DESC,invoice DESC";
            }
            
            try
            {
                dsCD.Sales.Load(cmCD.ExecuteReader());
            }
            catch { }

            FrmMain.ConnectionStd.Close();

            // The toolbar option is stored now and only applied by SetToolbar after the record is
            // shown.
            EnableDisableOption = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;

            tmInformation.Refresh();
            Cursor.Current = Cursors.Default;

            // The form is marked unchanged first. When records exist it is switched back before
            // LoadSales_Compose runs, so the first record loads in an editable state.
            FrmChangedS(false); // Don't let them change anything

            // Edit Closed Invoice Allow
            pbEditClosedInvoice = true;

            // With rows present, the first retrieve entry is selected and loaded by its text. With
            // none, AddNew starts a blank record and four date pickers are set to the main form's
            // date.
            if (dtvSales.Count > 0) {
                cbRetrieve.SelectedIndex = 0;
                FrmChangedS(true); // Let them change 
                LoadSales_Compose(cbRetrieve.Text);
                ShowRecordNo();
            }
            else
            {
                AddNew();
                xdSales.Value = FrmMain.pdDate;
                xdInvoice.Value = FrmMain.pdDate;
                xdStkSalesOrderDate.Value = FrmMain.pdDate;
                xdInvoiceP.Value = FrmMain.pdDate;
            }

            pnlMaster.BringToFront();

            SetDisplayEnd();

            FrmSplash.piProgress = 100;
            tmInformation.Refresh();

            // Both colours are captured only after all styling above has been applied.
            pcFormBackColor = this.BackColor;
            pcCheckBackColor = checkBox1.BackColor;
            SetToolbar(EnableDisableOption);
            // tmInformation is disposed after its last Refresh, so it is not refreshed again from
            // this method.
            tmInformation.Dispose();

            // Each tab control passes through page 1 before ending on page 0, so a selection
            // change happens even when page 0 was already selected. This requires at least two
            // pages, even after the inventory tab is removed.
            tcSales.SelectedIndex = 1;
            tcSales.SelectedIndex = 0;

            dfTabT.SelectedTabPageIndex = 1;
            dfTabT.SelectedTabPageIndex = 0;

            // Subscribing only now means no resize during loading reaches FrmSalesRT_SizeChanged.
            this.SizeChanged += new EventHandler(FrmSalesRT_SizeChanged);

            mGeneral.GetFormState(this);
            // The stored grid size for gcSOItem is looked up by the form text followed by
            // "StkGrid".
            mGeneral.SetCustomGridSize(this.Text + "StkGrid", gcSOItem);

            SetPanelState(false);

            // Because the handler was subscribed late, a form that opens maximized gets one direct
            // call to lay itself out.
            if (FrmMain.pbIsMaximized)
            {
                FrmSalesRT_SizeChanged(this, new EventArgs());
            }

            // The image column is only ever turned on here, never hidden.
            if (FrmMain.pbIsShowImage && colImage.Visible == false)
            {
                colImage.Visible = true;
            }

            if (!FrmMain.pbIsCost)
            {
                repApproveByGt.Visible = false;
                repLogDateStk.Visible = false;
            } 
            
            this.xtrSales.DesignerLoaded += new DesignerLoadedEventHandler(xtrSales_DesignerLoaded);

            // Without the pbIsUpdateAC flag, the exchange and customer combos are disabled and two
            // columns are hidden.
            if (!FrmMain.pbIsUpdateAC)
            {
                HideColumns_Customer();
            }
            // Cleared as the very last step, after every setup step above has run.
            FirstTimeStart = false;
        }

        /// <summary>
        /// Locks customer-side editing by disabling both combos and hiding the period description
        /// and local system id columns.
        /// </summary>
        private void HideColumns_Customer()
        {
            cbExchange.Enabled = false;
            cbCustomer.Enabled = false;
            repPeriodDesc.Visible = false;
            repSysLocalId.Visible = false;
        }

        /// <summary>
        /// Many captions copy text set earlier in this method (lAmount, gexCustId, gexTax_Cn,
        /// toggeCustName, lCollection, labelControl26/27, repID columns), so moving a line above
        /// its source would copy an old caption.
        /// </summary>
        public void LoadLabel()
        {
            lCode.Text = FrmMain.GetWord(319163);
            lName.Text = FrmMain.GetWord(319165);
            lAmount.Text = FrmMain.GetWord(35135);

            //Label
            gexCustId.Text = FrmMain.GetWord(32647);
            gexTax_Cn.Text = FrmMain.GetWord(35121);
            toggeCustName.Text = FrmMain.GetWord(48700);
            lCollection.Text = FrmMain.GetWord(32693);
            lSales.Text = FrmMain.GetWord(32687);
            lPayment.Text = FrmMain.GetWord(32673);
            lCost.Text = FrmMain.GetWord(32347);
            labelControl3.Text = FrmMain.GetWord(32349);
            labelControl4.Text = FrmMain.GetWord(32343);
            labelControl5.Text = FrmMain.GetWord(32329);
            labelControl6.Text = FrmMain.GetWord(32323);
            labelControl7.Text = FrmMain.GetWord(32325);
            labelControl8.Text = FrmMain.GetWord(32383);
            labelControl9.Text = FrmMain.GetWord(32369);
            labelControl10.Text = FrmMain.GetWord(32363);
            labelControl11.Text = FrmMain.GetWord(32365);
            labelControl13.Text = FrmMain.GetWord(32359);
            labelControl14.Text = FrmMain.GetWord(32673);
            labelControl15.Text = FrmMain.GetWord(32673) + StringTable.Get(32281);
            labelControl16.Text = FrmMain.GetWord(32274);
            labelControl17.Text = FrmMain.GetWord(32276);
            lExcludeTaxAmt.Text = FrmMain.GetWord(32270);
            labelControl21.Text = FrmMain.GetWord(32256);
            lCollExcludeTaxAmt.Text = FrmMain.GetWord(32314);
            labelControl24.Text = FrmMain.GetWord(71281);
            lPayExcludeTaxAmt.Text = FrmMain.GetWord(32316);
            labelControl26.Text = FrmMain.GetWord(32458);
            labelControl27.Text = FrmMain.GetWord(32460);
            // Both reuse the captions assigned to labelControl26 and labelControl27 just above.
            lCostTaxAmt.Text = labelControl26.Text;
            lPhCurrentAmt.Text = labelControl27.Text;
            // Each group caption combines an earlier label text with a common StringTable suffix.
            gpCost.Text = lAmount.Text + StringTable.Get(319159);
            gpPrice.Text = FrmMain.GetWord(319146) + StringTable.Get(319159);
            gpStkBal.Text = lCollection.Text + StringTable.Get(319159);
            labelControl42.Text = FrmMain.GetWord(48676);
            
            labelControl47.Text = FrmMain.GetWord(48862);
            labelControl32.Text = FrmMain.GetWord(32290);
            labelControl41.Text = FrmMain.GetWord(32292);
            lBalanceCollAmt.Text = FrmMain.GetWord(48848);
            lCurrentAmt.Text = FrmMain.GetWord(32464);
            gpCollStatus.Text = FrmMain.GetWord(64260);
            labelControl22.Text = FrmMain.GetWord(48842);
            gpPayStatus.Text = FrmMain.GetWord(48844);
            groupBox2.Text = FrmMain.GetWord(32454);
            pInformation.Text = FrmMain.GetWord(32504);
            groupBox4.Text = FrmMain.GetWord(32498);
            checkBox1.Text = FrmMain.GetWord(32310);
            labelControl35.Text = FrmMain.GetWord(32296);

            lSidebar.Text = FrmMain.GetWord(71189);

            lApprovedBy.Text = FrmMain.GetWord(48812);

            // CheckBox
            cbOverWrite.Text = FrmMain.GetWord(48888);
            toolTip1.SetToolTip(cbOverWrite, FrmMain.GetWord(48882));
            toolTip1.SetToolTip(checkBox1, FrmMain.GetWord(48884));
            toolTip1.SetToolTip(labelControl35, FrmMain.GetWord(48878));
            toolTip1.SetToolTip(pInformation, FrmMain.GetWord(32494));
            toolTip1.SetToolTip(cbCustomized, FrmMain.GetWord(48864));
            toolTip1.SetToolTip(cbPrintLog, FrmMain.GetWord(48794));

            repChar1Stk.Caption = FrmMain.GetWord(32410);
            repChar2Stk.Caption = FrmMain.GetWord(32412);
            repSalesStatusStk.Caption = FrmMain.GetWord(48816);
            repSalesStatusGt.Caption = FrmMain.GetWord(48810);
            repApprovedByStk.Caption = FrmMain.GetWord(48812);
            repApproveByGt.Caption = FrmMain.GetWord(48806);
            repLogDateStk.Caption = FrmMain.GetWord(47448);
            repLogDateGt.Caption = FrmMain.GetWord(47442);
            repLog1Stk.Caption = FrmMain.GetWord(31060);
            repLog1Gt.Caption = FrmMain.GetWord(31054);
            repLogDate2Gt.Caption = FrmMain.GetWord(47444);
            repChecked.Caption = FrmMain.GetWord(31098);
            repCheckedDateStk.Caption = FrmMain.GetWord(48816);
            repMarked.Caption = FrmMain.GetWord(31175);

            gpExcl.Caption = lAmount.Text;
            gpAcc.Caption = toggeCustName.Text;
            gpStatus.Caption = FrmMain.GetWord(32412);
            gpSource.Caption = FrmMain.GetWord(32446);
            gpDescription.Caption = FrmMain.GetWord(319148);
            gpPostTerm.Caption = lCode.Text;
            gcDept.Caption = gexCustId.Text;
            checkMarks.Caption = FrmMain.GetWord(32410);
            payAccount.Caption = FrmMain.GetWord(32412);
            payDescription.Caption = FrmMain.GetWord(31076);
            payPostTerm.Caption = FrmMain.GetWord(31006);
            paySource.Caption = FrmMain.GetWord(32446);
            payTaxAmt.Caption = FrmMain.GetWord(31098);
            payCurrentBalAmt.Caption = FrmMain.GetWord(32422);
            // payCash reuses the checkMarks caption set a few lines above.
            payCash.Caption = checkMarks.Caption;
            payAcc.Caption = FrmMain.GetWord(32412);
            payDesc.Caption = FrmMain.GetWord(31076);
            payTerm.Caption = FrmMain.GetWord(31006);
            payDept.Caption = FrmMain.GetWord(32446);
            payApproveBy.Caption = lAmount.Text;
            gcApprovedBy.Caption = gexTax_Cn.Text;
            checkGiro.Caption = FrmMain.GetWord(319142);
            cbStatus.Caption = FrmMain.GetWord(48812);
            checkCollStatus.Caption = gexCustId.Text;
            lRemark.Text = FrmMain.GetWord(48676);

            repDept.Caption = FrmMain.GetWord(47438);
            repTaxTypeS.Caption = FrmMain.GetWord(47424);
            repExcludeTaxAmtS.Caption = FrmMain.GetWord(31098);
            repTaxAmtS.Caption = FrmMain.GetWord(31076);
            colPrice.Caption = FrmMain.GetWord(47482);
            colPriceTaxMh.Caption = FrmMain.GetWord(31098);
            colQty.Caption = FrmMain.GetWord(47448);
            colAllocation.Caption = FrmMain.GetWord(47484);
            repTaxTypeP.Caption = FrmMain.GetWord(31221);
            lSalesType.Text = FrmMain.GetWord(317784);
            repPriceDesc.Caption = FrmMain.GetWord(32410);
            colStkUdf1.Caption = FrmMain.GetWord(31181);
            colStkUdf2.Caption = FrmMain.GetWord(71377);
            colImage.Caption = FrmMain.GetWord(71371);

            //GridView
            ucSalesOrder.colChar1.Caption = FrmMain.GetWord(30986);
            ucSalesOrder.colChar2.Caption = FrmMain.GetWord(30988);

            // Columns 0 and 1 are addressed directly, so each of these lookups must define at
            // least two columns.
            ucAllocation.repAllocationID.Columns[0].Caption = FrmMain.GetWord(47464);
            ucAllocation.repAllocationID.Columns[1].Caption = FrmMain.GetWord(32426);
            ((RepositoryItemPopupBase)ucAllocation.repAllocationID).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            repID.Columns[0].Caption = FrmMain.GetWord(30986);
            repID.Columns[1].Caption = FrmMain.GetWord(30988);
            ((RepositoryItemPopupBase)repID).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            // Every lookup below reuses the two repID column captions set just above, so all of
            // them show the same headers.
            repPriceID.Columns[0].Caption = repID.Columns[0].Caption;
            repPriceID.Columns[1].Caption = repID.Columns[1].Caption;
            ((RepositoryItemPopupBase)repPriceID).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            repMethod.Columns[0].Caption = repID.Columns[0].Caption;
            repMethod.Columns[1].Caption = repID.Columns[1].Caption;
            ((RepositoryItemPopupBase)repMethod).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            repSales.Columns[0].Caption = repID.Columns[0].Caption;
            repSales.Columns[1].Caption = repID.Columns[1].Caption;
            ((RepositoryItemPopupBase)repSales).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            repProject.Columns[0].Caption = repID.Columns[0].Caption;
            repProject.Columns[1].Caption = repID.Columns[1].Caption;
            ((RepositoryItemPopupBase)repProject).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            repTaxCn.Columns[0].Caption = repID.Columns[0].Caption;
            repTaxCn.Columns[1].Caption = repID.Columns[1].Caption;
            ((RepositoryItemPopupBase)repTaxCn).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            repPeriod.Columns[0].Caption = repID.Columns[0].Caption;
            repPeriod.Columns[1].Caption = repID.Columns[1].Caption;
            repAlloc.Columns[0].Caption = repID.Columns[0].Caption;
            repAlloc.Columns[1].Caption = repID.Columns[1].Caption;
            repSoTaxCn.Columns[0].Caption = repID.Columns[0].Caption;
            repSoTaxCn.Columns[1].Caption = repID.Columns[1].Caption;
            ((RepositoryItemPopupBase)repPeriod).AppearanceDropDown.Font = (Font)FrmMain.pfFont;
            ((RepositoryItemPopupBase)repAlloc).AppearanceDropDown.Font = (Font)FrmMain.pfFont;
            ((RepositoryItemPopupBase)repSoTaxCn).AppearanceDropDown.Font = (Font)FrmMain.pfFont;

            string TabText = FrmMain.GetWord(30982);
            // When GetWord returns null or an empty string, a fixed English text is used; the cash
            // fallback keeps its trailing space.
            if (string.IsNullOrEmpty(TabText))
            {
                TabText = "Sales";
            }
            xtraTabPage1.Text = TabText;

            TabText = FrmMain.GetWord(31019);
            if (string.IsNullOrEmpty(TabText))
            {
                TabText = "Cash ";
            }
            tabPage6.Text = TabText;

            repChar1.Caption = FrmMain.GetWord(32410);
            repChar2.Caption = FrmMain.GetWord(31181);
            repMarkedSales.Caption = FrmMain.GetWord(31076);
            colUnitPrice.Caption = FrmMain.GetWord(31006);
            repLog1.Caption = FrmMain.GetWord(30992);
            colCostCurrencyID.Caption = FrmMain.GetWord(31175);
            repQty.Caption = FrmMain.GetWord(32383);
            repBonus.Caption = FrmMain.GetWord(31225);
            repFC.Caption = FrmMain.GetWord(32422);
            repTaxAmt.Caption = FrmMain.GetWord(31098);
            repTaxCode.Caption = FrmMain.GetWord(32369);
            repTaxAmtP.Caption = FrmMain.GetWord(31219);
            repSalesType.Caption = FrmMain.GetWord(31221);
            repDescription.Caption = FrmMain.GetWord(31215);

            // The Id columns copy the captions of their counterparts set just above, so they
            // always match.
            repCharId1.Caption = repChar1.Caption;
            repFOC.Caption = repQty.Caption;
            colQtyB.Caption = repBonus.Caption;
            repFCId.Caption = repFC.Caption;
            repTaxAmtId.Caption = repTaxAmt.Caption;
            repTaxCodeId.Caption = repTaxCode.Caption;
            repTaxAmtPId.Caption = repTaxAmtP.Caption;
            repSalesTypeId.Caption = repSalesType.Caption;
            repDescriptionId.Caption = repDescription.Caption;
            repRemark.Caption = FrmMain.GetWord(32365);
            repSC.Caption = FrmMain.GetWord(32386);
            repGTaxTotal.Caption = FrmMain.GetWord(32388);
            repPeriodDesc.Caption = FrmMain.GetWord(31201);
            repSysId.Caption = FrmMain.GetWord(31131);
            repSysLocalId.Caption = FrmMain.GetWord(31133);
            repRtype.Caption = FrmMain.GetWord(317778);
            repCompType.Caption = FrmMain.GetWord(317780);
            repUpdateCount.Caption = labelControl21.Text;
            repDescription2.Caption = repDescription.Caption;
            repSalesType2.Caption = repSalesType.Caption;

            // When the font change flag is set, control sizes are saved using intCbHeight and
            // intCtHeight after all the captions are in place.
            if (FrmMain.pbFontChange)
            {
                mGeneral.ControlsSizeSave(this, intCbHeight, intCtHeight);
            }
        }

        #region Splitter
        /// <summary>
        /// On every activation the splitter is adjusted. If bMax is set while the main form is no
        /// longer maximized, the flag is cleared and the size handler runs once; tcSales is then
        /// made visible if it was hidden.
        /// </summary>
        private void FrmSalesRT_Activated(object sender, EventArgs e)
        {
            AdjustSplitter(sender, e);

            if (bMax && FrmMain.pbIsMaximized == false)
            {
                bMax = false;
                FrmSalesRT_SizeChanged(sender, e);
            }

            if (tcSales.Visible == false)
            {
                tcSales.Visible = true;
            }
        }
        #endregion
    }
}
