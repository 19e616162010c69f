/*
 * Builds the form's starting state on load. It applies shared colours and fonts, and adjusts
 * columns and fields to the rights flags in FrmMain. It fills lookup lists and binds them to grids
 * and lookup editors. It then fills several dataset tables through the single command CmdPrepQuery
 * on FrmMain.ConnectionStd and closes that connection. Once the data is in, it either opens the
 * first entry of alOrderNos or clears totals and sets dates to FrmMain.pdDate, then restores saved
 * layouts and the last report, applies the toolbar state and disposes the splash. LoadLabel sets
 * captions and tooltips from FrmMain.GetWord, and the Resize handler reruns the size-change
 * handler once when bResizeInventory is set and the form is not maximized.
 */
using System;
using System.Collections;

using System.Data.Odbc;
using System.Data;
using System.Diagnostics;

using System.Windows.Forms;
using System.Drawing;
using SpreadsheetGear;  

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;   
using DevExpress.XtraGrid.Views.Base; 

using String = System.String;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPivotGrid;

namespace LorveNia
{
    public partial class FrmSalesDemoSELMEZA : MDIForm
    { 
        /// <summary>
        /// Runs the whole start-up sequence in a fixed order: appearance, then rights, then
        /// lookups, then database loads, then the first document, then layout. FrmSplash.piProgress
        /// is raised from 30 to 100 along the way, and Splash.Refresh is called after each step.
        /// Later steps depend on earlier ones: the clones need their source lists filled, the
        /// queries need the connection open, and SetToolbarState uses the value stored in
        /// sRefreshStatus.
        /// </summary>
        private void FrmSalesDemoSELMEZA_Load(object sender, EventArgs e)
        { 
            // Created before any lookup data is loaded. It ties gridView9, the check editor
            // repositoryItemCheckEdit1, column gridColumn87 and dataView9 together.
            sdMiscTable = new GridCheckMarksSR(gridView9, modFunction.sModual.GetString(36219), repositoryItemCheckEdit1, gridColumn87, dataView9);
            // The four header labels get the shared button background here and the shared
            // foreground on the next line, so they match the colours FrmMain holds for buttons.
            foreach (Label lb in new Label[] { Card, Inventory, InventoryS, Sales }) lb.BackColor = FrmMain.pcButtonColor;
            foreach (Label lb in new Label[] { Card, Inventory, InventoryS, Sales }) lb.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            PanelMain.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;

            // The header and row fonts are set directly here, and FrmMain.SetGridViewFont is then
            // applied to the same view and to each other listed view.
            gcCalculate.GridView.Appearance.HeaderPanel.Font = FrmMain.pfFont;
            gcCalculate.GridView.Appearance.Row.Font = FrmMain.pfFont;
            // At this point alItemTypeCalc still refers to whatever list it held before the clone
            // further down. The grid is bound again after that clone, so the final source is the
            // copy of alItemType.
            gcCalculate.GridControl.DataSource = alItemTypeCalc;
            FrmMain.SetGridViewFont(gcCalculate.GridView);
            FrmMain.SetGridViewFont(gridView3);
            FrmMain.SetGridViewFont(gridView6);
            FrmMain.SetGridViewFont(SalesView);
            FrmMain.SetGridViewFont(InventoryView);
            FrmMain.SetGridViewFont(gridView11);
            FrmMain.SetGridViewFont(gridView19);
            FrmMain.SetGridViewFont(gridView18);
            FrmMain.SetGridViewFont(gridView8);
            FrmMain.SetGridViewFont(InventoryViewColor);
            repositoryItemMemoEdit11.AppearanceDropDown.Font = FrmMain.pfFont;

            // gridColumn29 is shown only when FrmMain.pbIsParallel is set and hidden otherwise, so
            // its visibility always follows the flag.
            if (FrmMain.pbIsParallel)
            {
                gridColumn29.Visible = true;
            }
            else
            {
                gridColumn29.Visible = false;
            }
            // RemoveAt shifts every later page down by one. Without the inventory flag, the page
            // that was at index 3 becomes index 2, so code that picks tabImage pages by index sees
            // a different page set depending on this flag.
            if (!FrmMain.pbIsInventory)
            {
                tabImage.TabPages.RemoveAt(2);
            }
            // The branch for siOrderType 1 hides the expected-delivery label and date. It also
            // takes different keys for siOut, the alRepWhType fill, siStock and siInPrice. Every
            // other order type shares the else branch.
            if (siOrderType == 1)
            {
                Label28.Visible = false;
                De_DateExpDelivery.Visible = false;
                siOut = modFunction.sModual.GetString(713096);
                frmHelper.SetComboBoxRep(modFunction.sModual.GetString(713102), alRepWhType);

                siStock = modFunction.sModual.GetString(713102);
                siInPrice = FrmMain.GetWord(modFunction.sModual.GetString(321785));
            }
            else
            {
                siOut = modFunction.sModual.GetString(504991);
                frmHelper.SetComboBoxRep(modFunction.sModual.GetString(60973), alRepWhType);

                siStock = modFunction.sModual.GetString(60973);
                siInPrice = FrmMain.GetWord(modFunction.sModual.GetString(64260));
            }

            // ArrayList.Clone makes a shallow copy: a separate list that holds the same item
            // objects. Adding to or removing from alRepWhType afterwards leaves alRepWhTypeAll
            // with the full set taken here.
            alRepWhTypeAll = (ArrayList)alRepWhType.Clone();

            cbRepWhType.DataSource = alRepWhType;
            // The exchange-rate box is only ever made editable here. Without the currency flag it
            // keeps whatever ReadOnly value the designer gave it.
            if (FrmMain.pbIsCurrency)
            {
                tbExRate.ReadOnly = false;
            }

            // Every query in this method goes through this one command object. It is bound to the
            // shared connection once, and only its CommandText changes between queries.
            CmdPrepQuery.Connection = FrmMain.ConnectionStd;
            FrmSplash.piProgress = 30;
            Splash.Refresh();

            /// if no rights , only count 
            if (!FrmMain.pbIsDiscount)
            {
                // Without the discount right, the two discount columns in each of the two line
                // grids stop accepting edits. The five rate boxes below become read-only for the
                // same reason.
                gridColumn31.OptionsColumn.AllowEdit = false;
                gridColumn36.OptionsColumn.AllowEdit = false;
                gridColumnColor17.OptionsColumn.AllowEdit = false;
                gridColumnColor20.OptionsColumn.AllowEdit = false;
                tbServiceChargeRate.ReadOnly = true;
                tbCessRate.ReadOnly = true;
                tbPaymentDiscountRate.ReadOnly = true;
                tbCashDiscountRate.ReadOnly = true;
                tbDiscountRate.ReadOnly = true;
            }
            // The price column is locked only when FrmMain.pbIsPrice is false. Otherwise it keeps
            // its designer edit setting.
            if (!FrmMain.pbIsPrice)
            {
                gridColumn30.OptionsColumn.AllowEdit = false;
            }

            // One GetPeriodSE is used for two keys. Only StartDate is read after the first Process
            // call and only EndDate after the second, so the From and To dates can come from
            // different periods.
            GetPeriodSE gps = new GetPeriodSE(); gps.Process(modFunction.sModual.GetString(4624));
            De_DateFrom.Value = gps.StartDate;
            gps.Process(modFunction.sModual.GetString(4630));
            De_DateTo.Value = gps.EndDate;

            // The export range starts equal to the main range with the time of day dropped by
            // .Date. For example, a From value of 10:30 on some day becomes midnight of that day.
            De_DateFromExport.Value = De_DateFrom.Value.Date;
            De_DateToExport.Value = De_DateTo.Value.Date;
            // The report object exists from here on. Its DesignerLoaded handler is attached only
            // at the end of this method.
            rptBrowse = new DevExpress.XtraReports.UI.XtraReport();

            // Each of the five print types is the translated prefix t followed by its own suffix.
            // Index 0 is selected, so the first entry is the default.
            string t = FrmMain.GetWord(modFunction.sModual.GetString(30139));
            cbPrintType.Items.Add(t + modFunction.sModual.GetString(30141));
            cbPrintType.Items.Add(t + modFunction.sModual.GetString(30128));
            cbPrintType.Items.Add(t + modFunction.sModual.GetString(30135));
            cbPrintType.Items.Add(t + modFunction.sModual.GetString(30122));
            cbPrintType.Items.Add(t + modFunction.sModual.GetString(30121));
            cbPrintType.SelectedIndex = 0;
            // alAc1 is filled from one of two sources depending on FrmMain.pbIsJob. alAc1All is
            // cloned after the fill, so it always copies whichever source was used.
            if (FrmMain.pbIsJob)
            {
                frmHelper.SetComboBoxData(modFunction.sModual.GetString(30124), alAc1);
            }
            else
            {
                frmHelper.SetComboBoxData(modFunction.sModual.GetString(30115), alAc1);
            }
            alAc1All = (ArrayList)alAc1.Clone();

            frmHelper.SetComboBoxData(modFunction.sModual.GetString(29780), alAc3);
            // The shared connection is opened only when it is in the Closed state, so an already
            // open connection is reused rather than reopened.
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
           
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(17597), alSalesman);

            FrmMain.SetComboBoxData(modFunction.sModual.GetString(30117), alDepartment);

            FrmMain.SetComboBoxData(modFunction.sModual.GetString(18272), alItem);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(4617), alItemType);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(29784), alItemType1);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(29778), alItemType2);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(29777), alItemType3);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(35232), alItemType4);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(29791), alBuyer);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(35239), alAc9);
            FrmMain.SetComboBoxData(modFunction.sModual.GetString(34906), alChNoFilter);

            // alAc9All is cloned from FrmMain.parlAllocation, not from alAc9. gridControl7
            // therefore shows that list, while repositoryItemLookUpEdit28 below uses alAc9.
            alAc9All = (ArrayList)FrmMain.parlAllocation.Clone();
            gridControl7.DataSource = alAc9All;


            FrmMain.SetComboBoxData(modFunction.sModual.GetString(30118), alItemModel);
            // Three independent copies of the item-type list are made for the full list, the
            // filter and the calculation grid. The calculation grid is then rebound because its
            // earlier binding still points at the list object alItemTypeCalc held before this
            // assignment.
            alItemTypeAll = (ArrayList)alItemType.Clone();
            alItemTypeFilter = (ArrayList)alItemType.Clone();
            alItemTypeCalc = (ArrayList)alItemType.Clone();
            gcCalculate.GridControl.DataSource = alItemTypeCalc;
            // Five separate copies of alItem are taken. Several are bound to different editors
            // below, so narrowing one editor's list does not change the items offered by the
            // others.
            alItemAll = (ArrayList)alItem.Clone();
            alItemFilterAll = (ArrayList)alItem.Clone();
            alItemAll2 = (ArrayList)alItem.Clone();
            alItemAll3 = (ArrayList)alItem.Clone();
            alItemAll4 = (ArrayList)alItem.Clone();
            
            // All lookup sources are bound only after every list and clone above is filled. An
            // editor bound to a list that is later replaced by assignment would keep showing the
            // old list.
            gridControl5.DataSource = alAc1;
            saCbDepartment.DataSource = alDepartment;
            gridControl1.DataSource = alAc3;
            gridControl4.DataSource = alItemType1;
            // saCbItemNo and repSacbITEM share the same list object, alItemFilterAll, so any
            // change to that list shows in both.
            saCbItemNo.DataSource = alItemFilterAll;
            repSacbITEM.DataSource = alItemFilterAll;
            repositoryItemLookUpEdit20.DataSource = alAc1All;
            saCbItemType.DataSource = alSalesman;
            repCbItemType2.DataSource = alItemModel;
            repositoryItemLookUpEdit10.DataSource = alItemModel;
            sbcMultiLevelItemType1.DataSource = alItemTypeFilter;
            sbRepItemNo.DataSource = alItemAll3;
            saCbItemType2.DataSource = alItemType2;
            saCbItemType3.DataSource = alItemType3;
            saCbItemType4.DataSource = alItemType4;
            repositoryItemLookUpEdit11.DataSource = alAc3;
            repositoryItemLookUpEdit29.DataSource = alAc3;

            //stocktype
            alStockType.Add(new MiscTable(modFunction.sModual.GetString(713096), FrmMain.GetWord(modFunction.sModual.GetString(713090))));
            alStockType.Add(new MiscTable(modFunction.sModual.GetString(504991), FrmMain.GetWord(modFunction.sModual.GetString(713092))));
            // alStockType now holds two entries. Their keys are the same strings that siOut takes
            // in the two order-type branches above, so the current siOut value matches one of
            // these entries.
            repositoryItemLookUpEdit32.DataSource = alStockType;
            repositoryItemLookUpEdit21.DataSource = alItemAll2;
            repositoryItemLookUpEdit28.DataSource = alAc9;
            repositoryItemLookUpEdit23.DataSource = alChNoFilter;
            repositoryItemLookUpEdit30.DataSource = alItemAll4;

            // The column filters are set up after every data source is bound.
            SetColumnFilters();
            SetColumnFilters1();

            FrmSplash.piProgress = 40;
            Splash.Refresh();
            /////////////////////////////
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();


            FrmSplash.piProgress = 60;
            Splash.Refresh();
            /////////////////////////////
            if (FrmMain.psLanguage == modFunction.sModual.GetString(4583))
            { 
                // The period query text depends on FrmMain.psLanguage. Both variants insert
                // FrmMain.pszFalse and end with the same closing fragment.
                CmdPrepQuery.CommandText = modFunction.sModual.GetString(29771) + FrmMain.pszFalse + modFunction.sModual.GetString(29698); 
            }
            else
            { 
                CmdPrepQuery.CommandText = modFunction.sModual.GetString(29744) + FrmMain.pszFalse + modFunction.sModual.GetString(29698); 
            }
            // The reader is kept in the field drSD1 while alRepAccPeriod is filled from its first
            // two columns, each trimmed.
            drSD1 = CmdPrepQuery.ExecuteReader();
            while (drSD1.Read())
            {
                // Each row is guarded on its own: a row that throws while being read or converted
                // is skipped and the loop moves on. A DBNull value turns into an empty string
                // through ToString.
                try
                {
                    alRepAccPeriod.Add(new AccTable(drSD1[0].ToString().Trim(), drSD1[1].ToString().Trim()));
                }
                catch
                {

                }
            }
            // The reader is closed before CmdPrepQuery gets new text, because the same command and
            // connection run the next queries.
            drSD1.Close();



            FrmSplash.piProgress = 70;
            Splash.Refresh();
            ///////////////////////////////////////////////
            ctlExRate = FrmMain.GetControl(modFunction.sModual.GetString(318899));
            ctlCessRate = FrmMain.GetControl(modFunction.sModual.GetString(34876));
            ctlPaymentDiscountRate = FrmMain.GetControl(modFunction.sModual.GetString(34867));
            ctlCashDiscountRate = FrmMain.GetControl(modFunction.sModual.GetString(98774));
            ctlDiscountRate = FrmMain.GetControl(modFunction.sModual.GetString(17597));
            ctlServiceChargeRate = FrmMain.GetControl(modFunction.sModual.GetString(34869));
            ctlTax = FrmMain.GetControl(modFunction.sModual.GetString(63614));
            ctlSalesAmount = FrmMain.GetControl(modFunction.sModual.GetString(71445));
            ctlSalesAmount1 = FrmMain.GetControl(modFunction.sModual.GetString(71432));
            ctlExTax = FrmMain.GetControl(modFunction.sModual.GetString(623791));
            FrmSplash.piProgress = 75;
            Splash.Refresh();
            ///////////////////////////////////////////////

            alBuyerAll = (ArrayList)alBuyer.Clone();
            // cbBuyer is bound to alBuyer, while gridControl3 shows the clone alBuyerAll taken
            // just before. Changes to one list's membership do not affect the other.
            cbBuyer.DataSource = alBuyer;
            gridControl3.DataSource = alBuyerAll;
            gridControl6.DataSource = alRepAccPeriod;
            // Each table load below sits in its own try block. A failing query or load is
            // swallowed, and start-up continues with whatever rows that table already had.
            CmdPrepQuery.CommandText = modFunction.sModual.GetString(29851);
            try
            {
                ds2.TaxTable.Load(CmdPrepQuery.ExecuteReader());
            }
            catch
            {

            }

            CmdPrepQuery.CommandText = modFunction.sModual.GetString(30559);
            try
            {
                ds1.LastPrice.Load(CmdPrepQuery.ExecuteReader());
            }
            catch
            {

            }
            // Volume-discount rows are loaded, and dataView7 gets its sort order, only when
            // FrmMain.pbIsVolDisSO is set. Otherwise InventoryVolDis stays as it was and the view
            // keeps its existing sort.
            if (FrmMain.pbIsVolDisSO)
            {
                CmdPrepQuery.CommandText = modFunction.sModual.GetString(34856);
                try
                {
                    ds2.InventoryVolDis.Load(CmdPrepQuery.ExecuteReader());
                }
                catch
                {
                }
                dataView7.Sort = modFunction.sModual.GetString(35705);
            }
            FrmSplash.piProgress = 80;
            Splash.Refresh();
            // The inventory query text is built from a leading fragment, FrmMain.pszFalse and a
            // closing fragment.
            CmdPrepQuery.CommandText = modFunction.sModual.GetString(713150) + FrmMain.pszFalse + modFunction.sModual.GetString(4589);
            try
            {
                ds1.Inventory.Load(CmdPrepQuery.ExecuteReader());
            }
            catch
            {

            }
            
            //////////////////////////   
            if (siOrderType == 1)          
            {
                // There are four variants, chosen by order type and by access. When department
                // restriction is off or the user is a supervisor, the query is filtered with
                // FrmMain.pszSalesAuthority. Otherwise it is filtered with FrmMain.psEmployee_id.
                // Each order type has its own closing fragment in both cases.
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {

                    CmdPrepQuery.CommandText = modFunction.sModual.GetString(712953) + FrmMain.pszFalse + modFunction.sModual.GetString(716048) + FrmMain.pszSalesAuthority + modFunction.sModual.GetString(28776);
                }
                else
                {
                    CmdPrepQuery.CommandText = modFunction.sModual.GetString(712953) + FrmMain.pszFalse + modFunction.sModual.GetString(319218) + FrmMain.psEmployee_id + modFunction.sModual.GetString(716037);
                }
            }
            else
            {

                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {

                    CmdPrepQuery.CommandText = modFunction.sModual.GetString(712953) + FrmMain.pszFalse + modFunction.sModual.GetString(716252) + FrmMain.pszSalesAuthority + modFunction.sModual.GetString(28776);
                }
                else
                {
                    CmdPrepQuery.CommandText = modFunction.sModual.GetString(712953) + FrmMain.pszFalse + modFunction.sModual.GetString(319218) + FrmMain.psEmployee_id + modFunction.sModual.GetString(716225);
                }

            }

            try
            {
                ds1.Sales.Load(CmdPrepQuery.ExecuteReader());
            }
            catch
            {

            }
            // The connection is closed after the last query of the method, so every database read
            // above must happen before this point.
            FrmMain.ConnectionStd.Close();
            frmHelper.GetCustomerTable(ds2.Buyer);
            // The toolbar state is stored here and applied later by SetToolbarState.
            sRefreshStatus = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            /////////////////////////////////////////////////////////
            Splash.Refresh();
            Cursor.Current = Cursors.Default;

            // The line grid starts disabled and is enabled again only when there is an order to
            // load. bFinishLoading is set true only after every lookup and table above has been
            // filled.
            EnableLineGrid(false);
            bFinishLoading = true;

            // With at least one order number, the first entry is selected and loaded by its
            // displayed text, and its customer address is shown. With none, the totals are cleared
            // and both the document date and the expected-delivery date take FrmMain.pdDate.
            if (alOrderNos.Count > 0)
            {
                cbOrderNo.SelectedIndex = 0;
                EnableLineGrid(true);
                LoadDocument(cbOrderNo.Text);
                ShowCustomerAddress();
            }
            else
            {
                ClearDocumentTotals();
                De_Date.Value = FrmMain.pdDate;
                De_DateExpDelivery.Value = FrmMain.pdDate;
            }
            PanelOrderNo.BringToFront();
            // RestoreLastReport runs after PanelOrderNo is brought to the front and before the
            // splash reaches 100.
            RestoreLastReport();

            FrmSplash.piProgress = 100;
            Splash.Refresh();

            // The normal colours of the form and of checkBox1 are captured only after loading, so
            // they record the colours in effect once start-up is done.
            sNormalColor = this.BackColor;
            sNormalColorCheckbox = checkBox1.BackColor;

            // The toolbar is set from the stored value before the splash is disposed. No Splash
            // call follows the Dispose.
            SetToolbarState(sRefreshStatus);
            Splash.Dispose();

            // Selecting index 1 and then 0 shows the second page once and leaves the first page
            // selected. The same is done for tabImageInventory below.
            tabImage.SelectedIndex = 1;
            tabImage.SelectedIndex = 0;

            tabImageInventory.SelectedTabPageIndex = 1;
            tabImageInventory.SelectedTabPageIndex = 0;

            // SizeChanged is hooked only here, so size changes made during loading never reach
            // that handler. If the form starts maximized, the handler is called once by hand after
            // the saved form state and grid layouts are restored.
            SizeChanged += new System.EventHandler(FrmSalesDemoSELMEZA_SizeChanged);
            frmHelper.GetFormState(this);
            RestoreGridLayouts(false);
            if (FrmMain.pbIsMaximized)
            {
                FrmSalesDemoSELMEZA_SizeChanged(this, new System.EventArgs());
            }


            // Without the cost right, the two columns whose captions LoadLabel sets from the
            // cost-related keys are hidden.
            if (!FrmMain.pbIsCost)
            {
                gridColumn37.Visible = false;
                gridColumn10.Visible = false;
            }

            // gridColumn35 is made read-only whatever the rights flags are.
            gridColumn35.OptionsColumn.AllowEdit = false;
            rptBrowse.DesignerLoaded += new DevExpress.XtraReports.UserDesigner.DesignerLoadedEventHandler(loadReport);

            // Without FrmMain.pbIsUpdateAC, RefreshNextNo disables the buyer selection and hides
            // two columns. bFocus is then cleared as the last step.
            if (!FrmMain.pbIsUpdateAC)
            {
                RefreshNextNo();
            }
            bFocus = false;
        }
        /// <summary>
        /// Disables cbBuyer and gridControl6 and hides gridColumn9 in one grid and gridColumnColor2
        /// in the other. Nothing re-enables or re-shows them here.
        /// </summary>
        private void RefreshNextNo()
        {
            cbBuyer.Enabled = false;
            gridControl6.Enabled = false;
            gridColumn9.Visible = false;
            gridColumnColor2.Visible = false;
        }
        /// <summary>
        /// Sets the translated text of labels, tooltips, column captions and tab pages through
        /// FrmMain.GetWord. lblTran and lblTranOpposite depend on siOrderType: value 1 takes one
        /// pair of keys and every other value takes the other.
        /// </summary>
        public void LoadLabel()
        {
            switch (siOrderType)
            {
                case 1:
                    lblTran.Text = FrmMain.GetWord(modFunction.sModual.GetString(319163));
                    lblTranOpposite.Text = FrmMain.GetWord(modFunction.sModual.GetString(319165));
                    break;
                default:
                    lblTran.Text = FrmMain.GetWord(modFunction.sModual.GetString(35135));
                    lblTranOpposite.Text = FrmMain.GetWord(modFunction.sModual.GetString(35121));
                    break;
            }
            // Some captions below are copied from controls set earlier in this method, such as
            // Label13, Label14, Label3 and label57. Their source must be assigned first, or the
            // copy takes the old text.
            Label3.Text = FrmMain.GetWord(modFunction.sModual.GetString(32647));
            Label28.Text = FrmMain.GetWord(modFunction.sModual.GetString(48700));
            label52.Text = FrmMain.GetWord(modFunction.sModual.GetString(31074));
            cbSalesmanNo.Text = FrmMain.GetWord(modFunction.sModual.GetString(31058));
            Card.Text = FrmMain.GetWord(modFunction.sModual.GetString(32693));
            Inventory.Text = FrmMain.GetWord(modFunction.sModual.GetString(32687));
            InventoryS.Text = FrmMain.GetWord(modFunction.sModual.GetString(32673));
            Sales.Text = FrmMain.GetWord(modFunction.sModual.GetString(32347));
            label37.Text = FrmMain.GetWord(modFunction.sModual.GetString(32349));
            label38.Text = FrmMain.GetWord(modFunction.sModual.GetString(32343));
            label23.Text = FrmMain.GetWord(modFunction.sModual.GetString(32329));
            label17.Text = FrmMain.GetWord(modFunction.sModual.GetString(32323));
            label27.Text = FrmMain.GetWord(modFunction.sModual.GetString(32325));
            lbSalesAmountLabel.Text = FrmMain.GetWord(modFunction.sModual.GetString(32383));
            lbLocalAmountLabel.Text = FrmMain.GetWord(modFunction.sModual.GetString(32369));
            label48.Text = FrmMain.GetWord(modFunction.sModual.GetString(32363));
            label54.Text = FrmMain.GetWord(modFunction.sModual.GetString(32365));
            Label13.Text = FrmMain.GetWord(modFunction.sModual.GetString(32359));
            // label28 and Label28 are different controls because C# names are case-sensitive.
            // label28 gets the same key as InventoryS, while Label28 is the one hidden for order
            // type 1.
            label28.Text = FrmMain.GetWord(modFunction.sModual.GetString(32673));
            // Label8 is the same translated word as label28 with a fixed suffix that is not
            // translated.
            Label8.Text = FrmMain.GetWord(modFunction.sModual.GetString(32673)) + modFunction.sModual.GetString(32281);
            label30.Text = FrmMain.GetWord(modFunction.sModual.GetString(32274));
            Label47.Text = FrmMain.GetWord(modFunction.sModual.GetString(32276));
            Label14.Text = FrmMain.GetWord(modFunction.sModual.GetString(32270));
            lbBarCode2.Text = FrmMain.GetWord(modFunction.sModual.GetString(32256));
            lbBarCode1.Text = FrmMain.GetWord(modFunction.sModual.GetString(32314));
            Label65.Text = FrmMain.GetWord(modFunction.sModual.GetString(32316));
            label57.Text = FrmMain.GetWord(modFunction.sModual.GetString(32458));
            Label31.Text = FrmMain.GetWord(modFunction.sModual.GetString(32460));
            // Both copies mirror their source: label57Copy matches label57, and label26 matches
            // Label31.
            label57Copy.Text = label57.Text;
            label26.Text = Label31.Text;
            label59.Text = FrmMain.GetWord(modFunction.sModual.GetString(48676));
            label86.Text = FrmMain.GetWord(modFunction.sModual.GetString(48862));
            Label18.Text = FrmMain.GetWord(modFunction.sModual.GetString(32290));
            Label16.Text = FrmMain.GetWord(modFunction.sModual.GetString(32292));
            label34.Text = FrmMain.GetWord(modFunction.sModual.GetString(48848));
            label49.Text = FrmMain.GetWord(modFunction.sModual.GetString(32464));
            label70.Text = FrmMain.GetWord(modFunction.sModual.GetString(716184));
            label60.Text = FrmMain.GetWord(modFunction.sModual.GetString(48842));
            label62.Text = FrmMain.GetWord(modFunction.sModual.GetString(48844));
            groupBox2.Text = FrmMain.GetWord(modFunction.sModual.GetString(32454));
            PanelMain.Text = FrmMain.GetWord(modFunction.sModual.GetString(32504));
            groupBox4.Text = FrmMain.GetWord(modFunction.sModual.GetString(32498));
            checkBox1.Text = FrmMain.GetWord(modFunction.sModual.GetString(32310));
            label15.Text = FrmMain.GetWord(modFunction.sModual.GetString(32296));
            label66.Text = FrmMain.GetWord(modFunction.sModual.GetString(71189));
            label81.Text = FrmMain.GetWord(modFunction.sModual.GetString(48812));
            label19.Text = FrmMain.GetWord(modFunction.sModual.GetString(4744));
            btnRealTimeStock.Text = FrmMain.GetWord(modFunction.sModual.GetString(48888));
            ToolTip2.SetToolTip(btnRealTimeStock, FrmMain.GetWord(modFunction.sModual.GetString(48882)));
            ToolTip2.SetToolTip(checkBox1, FrmMain.GetWord(modFunction.sModual.GetString(48884)));
            ToolTip2.SetToolTip(label15, FrmMain.GetWord(modFunction.sModual.GetString(48878)));
            ToolTip2.SetToolTip(PanelMain, FrmMain.GetWord(modFunction.sModual.GetString(32494)));
            ToolTip2.SetToolTip(cbRepWhType, FrmMain.GetWord(modFunction.sModual.GetString(48864)));
            ToolTip2.SetToolTip(tbPaymentDiscount, FrmMain.GetWord(modFunction.sModual.GetString(48794)));

            gridColumn102.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32410));
            gridColumn103.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32412));
            gridColumn112.Caption = FrmMain.GetWord(modFunction.sModual.GetString(48816));
            gridColumn113.Caption = FrmMain.GetWord(modFunction.sModual.GetString(48810));
            gridColumn37.Caption = FrmMain.GetWord(modFunction.sModual.GetString(48812));
            gridColumn10.Caption = FrmMain.GetWord(modFunction.sModual.GetString(48806));
            gridColumn5.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47448));
            gridColumn12.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47442));
            gridColumn93.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31060));
            gridColumn94.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31054));
            gridColumn99.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47444));
            gridColumn115.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31098));
            gridColumn118.Caption = FrmMain.GetWord(modFunction.sModual.GetString(48816));
            gridColumn120.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31175));
            gridColumn168.Caption = FrmMain.GetWord(modFunction.sModual.GetString(716178));
            gridColumn174.Caption = FrmMain.GetWord(modFunction.sModual.GetString(716180));
            gridColumn179.Caption = Label13.Text;
            gridColumn173.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32446));
            gridColumn145.Caption = FrmMain.GetWord(modFunction.sModual.GetString(319148));
            gridColumn172.Caption = Label14.Text;
            gridColumn171.Caption = Label3.Text;

            gridColumn200.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32410));
            gridColumn205.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32412));
            gridColumn209.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31076));
            gridColumn213.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31006));
            gridColumn216.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32446));
            gridColumn220.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31098));
            gridColumn65.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32422));
            // gridColumn68 copies gridColumn200, which was set just above, so both headers always
            // show the same text.
            gridColumn68.Caption = gridColumn200.Caption;
            gridColumn69.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32412));
            gridColumn70.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31076));
            gridColumn71.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31006));
            gridColumn73.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32446));
            gridColumn184.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32697));
            gridColumn74.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32428));
            gridColumn76.Caption = FrmMain.GetWord(modFunction.sModual.GetString(319142));
            gridColumn77.Caption = FrmMain.GetWord(modFunction.sModual.GetString(48812));
            gridColumn78.Caption = Label3.Text;

            gridColumn148.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31215));
            gridColumn149.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31221));
            gridColumn150.Caption = gridColumn149.Caption;
            gridColumn151.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31215));

            gridColumn152.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47370));
            gridColumn153.Caption = FrmMain.GetWord(modFunction.sModual.GetString(557577));
            gridColumn175.Caption = Label13.Text;
            gridColumn183.Caption = Label13.Text;
            label85.Text = FrmMain.GetWord(modFunction.sModual.GetString(48676));
            gridColumn215.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47438));
            gridColumn217.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47424));
            gridColumn219.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31098));
            gridColumn223.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31076));
            gridColumn227.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47482));
            gridColumn229.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31098));
            gridColumn231.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47448));
            gridColumn234.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47484));
            gridColumn235.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31221));
            label53.Text = FrmMain.GetWord(modFunction.sModual.GetString(317784));


            gcCalculate.ColumnItemNo.Caption = FrmMain.GetWord(modFunction.sModual.GetString(30986));
            gcCalculate.ColumnDescription.Caption = FrmMain.GetWord(modFunction.sModual.GetString(30988));

            // Both lookup editors assume at least two columns are defined. An editor with fewer
            // columns would throw on Columns[1].
            sdBbiMonth.RepositoryLookUp.Columns[0].Caption = FrmMain.GetWord(modFunction.sModual.GetString(47464));
            sdBbiMonth.RepositoryLookUp.Columns[1].Caption = FrmMain.GetWord(modFunction.sModual.GetString(32426));
            sdBbiMonth.RepositoryLookUp.AppearanceDropDown.Font = FrmMain.pfFont;

            sdBbiMonth.RepositoryLookUp.Columns[0].Caption = FrmMain.GetWord(modFunction.sModual.GetString(47464));
            sdBbiMonth.RepositoryLookUp.Columns[1].Caption = FrmMain.GetWord(modFunction.sModual.GetString(32426));
            sdBbiMonth.RepositoryLookUp.AppearanceDropDown.Font = FrmMain.pfFont;

            // saCbItemNo's two column headers are the source for the other lookups below. They
            // must be set before those lines copy them.
            saCbItemNo.Columns[0].Caption = FrmMain.GetWord(modFunction.sModual.GetString(30986));
            saCbItemNo.Columns[1].Caption = FrmMain.GetWord(modFunction.sModual.GetString(30988));
            saCbItemNo.AppearanceDropDown.Font = FrmMain.pfFont;

            repSacbITEM.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repSacbITEM.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repSacbITEM.AppearanceDropDown.Font = FrmMain.pfFont;

            saCbItemType.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            saCbItemType.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            saCbItemType.AppearanceDropDown.Font = FrmMain.pfFont;

            repCbItemType2.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repCbItemType2.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repCbItemType2.AppearanceDropDown.Font = FrmMain.pfFont;

            repositoryItemLookUpEdit20.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repositoryItemLookUpEdit20.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repositoryItemLookUpEdit20.AppearanceDropDown.Font = FrmMain.pfFont;

            repositoryItemLookUpEdit21.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repositoryItemLookUpEdit21.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repositoryItemLookUpEdit21.AppearanceDropDown.Font = FrmMain.pfFont;

            repositoryItemLookUpEdit28.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repositoryItemLookUpEdit28.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repositoryItemLookUpEdit23.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repositoryItemLookUpEdit23.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repositoryItemLookUpEdit30.Columns[0].Caption = saCbItemNo.Columns[0].Caption;
            repositoryItemLookUpEdit30.Columns[1].Caption = saCbItemNo.Columns[1].Caption;
            repositoryItemLookUpEdit28.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit23.AppearanceDropDown.Font = FrmMain.pfFont;
            repositoryItemLookUpEdit30.AppearanceDropDown.Font = FrmMain.pfFont;
            ///Print
            String strPrint;
            // Each print tab falls back to a second, untranslated key when GetWord returns null or
            // empty, so the tab never ends up without text.
            strPrint = FrmMain.GetWord(modFunction.sModual.GetString(30982));
            if (String.IsNullOrEmpty(strPrint)) { strPrint = modFunction.sModual.GetString(31032); }
            xtraTabPage1.Text = strPrint;
            strPrint = FrmMain.GetWord(modFunction.sModual.GetString(31019));
            if (String.IsNullOrEmpty(strPrint)) { strPrint = modFunction.sModual.GetString(31021); }
            xtraTabPage11.Text = strPrint;
            strPrint = FrmMain.GetWord(modFunction.sModual.GetString(716174));
            // Mo_Ex_RefNo_Label is changed only when a translation exists. Otherwise it keeps its
            // current text.
            if (!String.IsNullOrEmpty(strPrint)) { Mo_Ex_RefNo_Label.Text = strPrint; }

            gridColumn35.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32410));
            gridColumn39.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31181));
            gridColumn22.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31076));
            gridColumn30.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31006));
            gridColumn24.Caption = FrmMain.GetWord(modFunction.sModual.GetString(30992));
            gridColumn29.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31175));
            gridColumn31.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32383));
            gridColumn36.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31225));
            gridColumn34.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32422));
            gridColumn44.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31098));
            gridColumn40.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32369));
            gridColumn46.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31219));
            gridColumn53.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31221));
            gridColumn42.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31215));
            gridColumn57.Caption = FrmMain.GetWord(modFunction.sModual.GetString(47370));
            // Each gridColumnColor caption copies the matching caption of the other grid set just
            // above, so the two grids show the same headers.
            gridColumnColor16.Caption = gridColumn35.Caption;
            gridColumnColor17.Caption = gridColumn31.Caption;
            gridColumnColor20.Caption = gridColumn36.Caption;
            gridColumnColor18.Caption = gridColumn34.Caption;
            gridColumnColor19.Caption = gridColumn44.Caption;
            gridColumnColor21.Caption = gridColumn40.Caption;
            gridColumnColor22.Caption = gridColumn46.Caption;
            gridColumnColor32.Caption = gridColumn53.Caption;
            gridColumnColor511.Caption = gridColumn42.Caption;
            gridColumnColor33.Caption = gridColumn57.Caption;




            gridColumn138.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32365));
            gridColumn1.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32386));
            gridColumn3.Caption = FrmMain.GetWord(modFunction.sModual.GetString(32388));
            gridColumn9.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31201));
            gridColumnColor1.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31131));
            gridColumnColor2.Caption = FrmMain.GetWord(modFunction.sModual.GetString(31133));
            gridColumnColor4.Caption = FrmMain.GetWord(modFunction.sModual.GetString(317778));
            gridColumnColor3.Caption = gridColumnColor2.Caption;
            // Only when FrmMain.pbFontChange is set, the control sizes are saved against
            // con_W_prev and con_H_prev after all texts are in place.
            if (FrmMain.pbFontChange)
            {
                frmHelper.ControlsSizeSave(this, con_W_prev, con_H_prev);
            }
        }
        /// <summary>
        /// OnFormResize always runs first. The size-change handler then runs at most once per set
        /// flag, because bResizeInventory is cleared before the call, and only when the form is not
        /// maximized.
        /// </summary>
        private void FrmSalesDemoSELMEZA_Resize(object sender, EventArgs e)
        {
            OnFormResize(sender, e);
            if (bResizeInventory)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    bResizeInventory = false;
                    FrmSalesDemoSELMEZA_SizeChanged(sender, e);
                }
            }
            // Every resize leaves tabImage visible, whatever its state before.
            if (!tabImage.Visible)
            {
                tabImage.Visible = true;
            }
        }

    }
}
