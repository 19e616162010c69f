/*
 * Sets up a sales invoice window on the application's shared database connection. The load handler
 * fills lookup lists and datasets, prepares six commands, reads projects, taxes, last prices and
 * recent sales, and then loads either the first location or a view without any location.
 * PrepareCommands only sets the SQL text and declares parameters on Command2 to Command6, so it
 * must run after those commands exist and before any of them executes. LoadLabel fills captions
 * through the word lookup, and many captions are copied from controls set earlier in the same
 * method. The _FormLoaded flag keeps the location filter combo from reacting until loading has
 * finished.
 */
namespace LorveNia
{
    using static LorveNia.LorveNiaEnum;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Common;
    using System.Windows.Forms;

    public partial class FrmSalesInvoiceOS : MDIForm
    {

        /// <summary>
        /// Order matters in this handler. The commands are created and attached to
        /// FrmMain.ConnectionDb before PrepareCommands. The connection is open only around the
        /// reads. _FormLoaded is set only after the first location has loaded. FrmSplash.piProgress
        /// and m_Timer.Refresh move the splash progress in steps from 30 to 100, and the timer is
        /// disposed after the last step.
        /// </summary>
        private void FrmSalesInvoiceOS_Load(object sender, EventArgs e)
        {
            // Buyer and inventory tables are filled through GP before any control is bound to
            // them. Buyer is filled a second time further down through the same
            // GP.GetCustomerTable call.
            GP.GetCustomerTable(DsCommon.Buyer);
            GP.GetInventorySI(DsInventory.Inventory);
            // Colours are taken from the main form's shared values for button, text and background
            // colour.
            labelControl8.BackColor = FrmMain.pcButtonColor;
            labelControl3.BackColor = FrmMain.pcButtonColor;
            labelControl2.BackColor = FrmMain.pcButtonColor;
            labelControl1.BackColor = FrmMain.pcButtonColor;
            labelControl8.ForeColor = FrmMain.pcForeColor;
            labelControl3.ForeColor = FrmMain.pcForeColor;
            labelControl2.ForeColor = FrmMain.pcForeColor;
            labelControl1.ForeColor = FrmMain.pcForeColor;
            groupBox2.BackColor = FrmMain.pcMainBackColor;
            groupBox3.BackColor = FrmMain.pcMainBackColor;
            groupBox4.BackColor = FrmMain.pcMainBackColor;
            // All six commands share FrmMain.ConnectionDb, so none opens its own connection and
            // each depends on the shared connection's state when it runs.
            this.Command1 = this.oDBConnectionPelmeDex.GetCommand();
            this.Command2 = this.oDBConnectionPelmeDex.GetCommand();
            this.Command3 = this.oDBConnectionPelmeDex.GetCommand();
            this.Command4 = this.oDBConnectionPelmeDex.GetCommand();
            this.Command5 = this.oDBConnectionPelmeDex.GetCommand();
            this.Command6 = this.oDBConnectionPelmeDex.GetCommand();
            this.Command1.Connection = FrmMain.ConnectionDb;
            this.Command2.Connection = FrmMain.ConnectionDb;
            this.Command3.Connection = FrmMain.ConnectionDb;
            this.Command4.Connection = FrmMain.ConnectionDb;
            this.Command5.Connection = FrmMain.ConnectionDb;
            this.Command6.Connection = FrmMain.ConnectionDb;
            // Six grid views get the main form's font setting before any data is bound to them.
            FrmMain.SetGridViewFont(this.gridView1);
            FrmMain.SetGridViewFont(this.gridView2);
            FrmMain.SetGridViewFont(this.advBandedGridView2);
            FrmMain.SetGridViewFont(this.gridView9);
            FrmMain.SetGridViewFont(this.gridView10);
            FrmMain.SetGridViewFont(this.gridView6);
            // DataTable.Clone copies only the schema of SalesDetail1. This gives bindingSource1 an
            // empty table with the same columns that is separate from the dataset's own rows.
            this._BindingTmp = this.DsInventory.SalesDetail1.Clone();
            this.bindingSource1.Table = this._BindingTmp;
            // The unit conversion column is shown only when FrmMain.pbIsParallel is set, and it is
            // hidden otherwise.
            if (FrmMain.pbIsParallel)
            {
                this.scUnitConv.Visible = true;
            }
            else
            {
                this.scUnitConv.Visible = false;
            }
            FrmSplash.piProgress = 30;
            this.m_Timer.Refresh();
            // One GetPeriodSE instance is processed twice with different keys. StartDate is read
            // after the first call and EndDate after the second, so the two pairs of calls must
            // stay in this order.
            GetPeriodSE se = new GetPeriodSE();
            se.Process(StringPool.Get(4624));
            this.daStart.Value = se.StartDate;
            se.Process(StringPool.Get(4630));
            this.daEnd.Value = se.EndDate;
            this.dTableFilter = new XtraReport();
            // ReportNameBack is a shallow copy of the list as filled here: a new ArrayList holding
            // the same elements. Adding or removing entries in ReportName later does not change
            // it.
            GP.SetComboBoxRep(StringPool.Get(30087), this.ReportName);
            this.strMemoKey = StringPool.Get(30087);
            this.ReportNameBack = (ArrayList) this.ReportName.Clone();
            this.zFilterAllBinding.DataSource = this.ReportName;
            // Each of the five entries starts with the same translated word followed by a
            // different suffix. Index 0 makes the first entry the default choice.
            string word = FrmMain.GetWord(StringPool.Get(30139));
            this.comboBoxEdit1.Items.Add(word + StringPool.Get(30141));
            this.comboBoxEdit1.Items.Add(word + StringPool.Get(30128));
            this.comboBoxEdit1.Items.Add(word + StringPool.Get(30135));
            this.comboBoxEdit1.Items.Add(word + StringPool.Get(30122));
            this.comboBoxEdit1.Items.Add(word + StringPool.Get(30121));
            this.comboBoxEdit1.SelectedIndex = 0;
            // LocationAccess is filled from a different source when FrmMain.pbIsJob is set.
            // LocationBack then keeps a shallow copy of whichever list was loaded, and
            // repositoryItemLookUpEdit3 binds to that copy.
            if (FrmMain.pbIsJob)
            {
                GP.SetComboBoxData(StringPool.Get(30124), this.LocationAccess);
            }
            else
            {
                GP.SetComboBoxData(StringPool.Get(30115), this.LocationAccess);
            }
            this.LocationBack = (ArrayList) this.LocationAccess.Clone();
            FrmMain.SetComboBoxData(StringPool.Get(17597), this.ccoBuyerFilter);
            FrmMain.SetComboBoxData(StringPool.Get(30118), this.ccoAgentFilter);
            FrmMain.SetComboBoxData(StringPool.Get(30117), this.ccoLocFilter);
            // The five project lists are each filled with the same key, so they start out with the
            // same entries.
            FrmMain.SetComboBoxData(StringPool.Get(18272), this.ccoProject1);
            FrmMain.SetComboBoxData(StringPool.Get(18272), this.ccoProject2);
            FrmMain.SetComboBoxData(StringPool.Get(18272), this.ccoProject3);
            FrmMain.SetComboBoxData(StringPool.Get(18272), this.ccoProject4);
            FrmMain.SetComboBoxData(StringPool.Get(18272), this.ccoProject5);
            FrmMain.SetComboBoxData(StringPool.Get(4617), this.ccoCurrency);
            FrmMain.SetComboBoxData(StringPool.Get(4617), this.ccoCurrency2);
            FrmMain.SetComboBoxData(StringPool.Get(4617), this.ccoCurrency3);
            FrmMain.SetComboBoxData(StringPool.Get(29784), this.ccoList1);
            FrmMain.SetComboBoxData(StringPool.Get(29791), this.ccoList2);
            FrmMain.SetComboBoxData(StringPool.Get(29778), this.ccoList3);
            FrmMain.SetComboBoxData(StringPool.Get(29777), this.ccoList4);
            // repositoryItemParallel binds to a copy of FrmMain.parlAllocation, so adding or
            // removing items through this form leaves the shared list's membership unchanged.
            this.colParallelBack = (ArrayList) FrmMain.parlAllocation.Clone();
            this.repositoryItemParallel.DataSource = this.colParallelBack;
            GP.SetComboBoxData(StringPool.Get(29780), this.colPriceChangePOS);
            this.PriceChangePOSBack = (ArrayList) this.colPriceChangePOS.Clone();
            // Several editors share one list. ccoProject3 backs four lookup editors and
            // ccoCurrency backs three, so changing one of these lists affects every editor bound
            // to it.
            this.bsLocation.DataSource = this.LocationAccess;
            this.bsLocFilter.DataSource = this.ccoLocFilter;
            this.bsPriceChange.DataSource = this.colPriceChangePOS;
            this.bsList1.DataSource = this.ccoList1;
            this.repositoryItemLookUpEdit1.DataSource = this.ccoProject3;
            this.repositoryItemLookUpEdit2.DataSource = this.ccoProject3;
            this.repositoryItemLookUpEdit3.DataSource = this.LocationBack;
            this.repositoryItemLookUpEdit4.DataSource = this.ccoBuyerFilter;
            this.repositoryItemLookUpEdit5.DataSource = this.ccoAgentFilter;
            this.repositoryItemLookUpEdit6.DataSource = this.ccoCurrency;
            this.repositoryItemLookUpEdit7.DataSource = this.ccoList1;
            this.repositoryItemLookUpEdit8.DataSource = this.ccoCurrency;
            this.repositoryItemLookUpEdit9.DataSource = this.ccoProject3;
            this.repositoryItemLookUpEdit10.DataSource = this.ccoCurrency;
            this.repositoryItemLookUpEdit11.DataSource = this.ccoProject3;
            this.repositoryItemLookUpEdit12.DataSource = this.PriceChangePOSBack;
            this.repositoryItemLookUpEdit13.DataSource = this.ccoList3;
            this.repositoryItemLookUpEdit14.DataSource = this.ccoList4;
            this.repositoryItemLookUpEdit15.DataSource = this.ccoList3;
            this.repositoryItemLookUpEdit16.DataSource = this.ccoList4;
            // Command texts and parameters are set here, while the connection may still be closed.
            // Nothing executes until the connection is opened below.
            this.PrepareCommands();
            FrmSplash.piProgress = 40;
            this.m_Timer.Refresh();
            FrmSplash.piProgress = 60;
            this.m_Timer.Refresh();
            // The connection is opened only if it is closed, and it is closed again after the
            // sales load. Every read between these two points needs it open.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            // The project query text depends on whether the current language equals one configured
            // value. Both variants embed FrmMain.pszFalse before the same closing text.
            if (FrmMain.psLanguage == StringPool.Get(4583))
            {
                this.Command1.CommandText = StringPool.Get(29771) + FrmMain.pszFalse + StringPool.Get(29698);
            }
            else
            {
                this.Command1.CommandText = StringPool.Get(29744) + FrmMain.pszFalse + StringPool.Get(29698);
            }
            DbDataReader reader = this.Command1.ExecuteReader();
            // Each row adds an AccTable built from the first two columns, with both values
            // trimmed. A row that throws while being read or added is skipped, and reading
            // continues with the next row.
            while (reader.Read())
            {
                try
                {
                    this.tablesProject.Add(new AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            // The reader is closed before Command1 gets new text and is executed again on the same
            // connection.
            reader.Close();
            FrmSplash.piProgress = 70;
            this.m_Timer.Refresh();
            FrmSplash.piProgress = 75;
            this.m_Timer.Refresh();
            // tableGrid shows the projects that were just read, while tableEdit uses ccoList2.
            this.tableEdit.DataSource = this.ccoList2;
            this.tableGrid.DataSource = this.tablesProject;
            // Command1 is reused in turn for the tax table and then for last prices. If either
            // query throws, that table keeps whatever it held and loading goes on.
            this.Command1.CommandText = StringPool.Get(29851);
            try
            {
                this.DsCommon.TaxTable.Load(this.Command1.ExecuteReader());
            }
            catch
            {
            }
            this.Command1.CommandText = StringPool.Get(30559);
            try
            {
                this.DsInventory.LastPrice.Load(this.Command1.ExecuteReader());
            }
            catch
            {
            }
            FrmSplash.piProgress = 80;
            this.m_Timer.Refresh();
            GP.GetCustomerTable(this.DsCommon.Buyer);
            // A separate command loads the sales list, so Command1 to Command6 keep the texts
            // already prepared for them.
            DbCommand command = this.oDBConnectionPelmeDex.GetCommand();
            command.Connection = FrmMain.ConnectionDb;
            string str = "";
            // The filter restricts results by location when FrmMain.pbIsSOByLocation is set, and
            // by employee id otherwise. It is used only in the branches for users who have a
            // department number and are not supervisors.
            if (FrmMain.pbIsSOByLocation)
            {
                str = StringPool.Get(30512) + FrmMain.pszLocation + StringPool.Get(5791);
            }
            else
            {
                str = StringPool.Get(30503) + FrmMain.psEmployee_id + StringPool.Get(5791);
            }
            // There are four query variants. They come from crossing database type 1 or any other
            // value with the user's scope: unrestricted (no department number, or a supervisor),
            // which appends pszSalesAuthority, or restricted by the filter above.
            if (FrmMain.piDatabase == 1)
            {
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    command.CommandText = StringPool.Get(30666) + FrmMain.pszFalse + StringPool.Get(28737) + FrmMain.pszSalesAuthority + StringPool.Get(28776);
                }
                else
                {
                    command.CommandText = StringPool.Get(28703) + str + StringPool.Get(29343) + FrmMain.pszFalse + StringPool.Get(29325);
                }
            }
            else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                command.CommandText = StringPool.Get(29349) + FrmMain.pszFalse + StringPool.Get(32720) + FrmMain.pszSalesAuthority + StringPool.Get(28776);
            }
            else
            {
                command.CommandText = StringPool.Get(28703) + str + StringPool.Get(29343) + FrmMain.pszFalse + StringPool.Get(32765);
            }
            // The single DateTime parameter is set to 90 days before FrmMain.pdDate. For example,
            // a pdDate on day 100 of a year gives day 10, so only sales from that window are
            // loaded.
            this.oDBConnectionPelmeDex.SetParameter(command, StringPool.Get(32655), DbType.DateTime, 0);
            command.Parameters[StringPool.Get(32655)].Value = FrmMain.pdDate.AddDays(-90.0);
            // If the sales query throws, the Sales table keeps whatever it held and the connection
            // is still closed below.
            try
            {
                this.DsInventory.Sales.Load(command.ExecuteReader());
            }
            catch
            {
            }
            // Once the connection is closed here, later code that needs it must open it again
            // itself.
            FrmMain.ConnectionDb.Close();
            // SetValueSales runs only after the Sales table has been loaded above.
            this.SetValueSales();
            this.x_strCurToolbarTxt = RefreshToolbarText.DisableAllExceptNavigatorAttach;
            this.m_Timer.Refresh();
            // With at least one location, the filter combo is set to its first entry and that
            // location is loaded directly. Because _FormLoaded is still false, setting
            // SelectedIndex here does not trigger a second load through
            // cmbLocFilter_SelectedIndexChanged.
            if (this.ccoLocation.Count > 0)
            {
                this.cmbLocFilter.SelectedIndex = 0;
                this.LoadFirstLocation();
            }
            else
            {
                this.LoadWithoutLocation();
            }
            Cursor.Current = Cursors.Default;
            // From this point on, each change in cmbLocFilter reloads data through
            // FilterByLocation.
            this._FormLoaded = true;
            this.panel9.BringToFront();
            FrmSplash.piProgress = 100;
            this.m_Timer.Refresh();
            // x_clrDefault records the form's back colour as it stands after loading.
            this.x_clrDefault = base.BackColor;
            this.SetDefaultToolbarButton(this.x_strCurToolbarTxt);
            // No progress refresh follows this point, so m_Timer is disposed here.
            this.m_Timer.Dispose();
            // Selecting page 1 and then page 0 activates the second page once and leaves the first
            // page shown.
            this.xtraTabControl1.SelectedTabPageIndex = 1;
            this.xtraTabControl1.SelectedTabPageIndex = 0;
            // The SizeChanged handler is attached only at this point, so size changes made during
            // the earlier loading do not reach it. GetFormState runs after the handler is
            // attached.
            base.SizeChanged += new EventHandler(this.FrmSalesInvoiceOS_SizeChanged);
            GP.GetFormState(this);
            this.ChangeMode(false);
            // When the main window is maximized, the resize logic is run once directly instead of
            // waiting for a size change.
            if (FrmMain.pbIsMaximized)
            {
                this.FrmSalesInvoiceOS_SizeChanged(this, new EventArgs());
            }
            // pbChanged is cleared last, so values set while loading do not count as changes made
            // by the user.
            this.pbChanged = false;
            // With FrmMain.pbIsHidePrice set, the listed amount and price columns are hidden and
            // also removed from the customization form, so the user cannot show them again from
            // there. The four total labels and their amount controls are hidden as well.
            if (FrmMain.pbIsHidePrice)
            {
                this.colDiscountAm.Visible = false;
                this.grdcolSalesAm.Visible = false;
                this.grdcolOriginDue.Visible = false;
                this.grdcolItemtaxAm.Visible = false;
                this.colDiscount.Visible = false;
                this.gridColumn39.Visible = false;
                this.gridColumn4.Visible = false;
                this.gridColumn30.Visible = false;
                this.gridColumn29.Visible = false;
                this.gridColumn69.Visible = false;
                this.grdcolAppUnitPrice.Visible = false;
                this.sefDiscountAm.Visible = false;
                this.sefRevSoFc.Visible = false;
                this.sefSalesAm.Visible = false;
                this.colDiscountAm.OptionsColumn.ShowInCustomizationForm = false;
                this.grdcolSalesAm.OptionsColumn.ShowInCustomizationForm = false;
                this.grdcolOriginDue.OptionsColumn.ShowInCustomizationForm = false;
                this.grdcolItemtaxAm.OptionsColumn.ShowInCustomizationForm = false;
                this.colDiscount.OptionsColumn.ShowInCustomizationForm = false;
                this.gridColumn39.OptionsColumn.ShowInCustomizationForm = false;
                this.gridColumn4.OptionsColumn.ShowInCustomizationForm = false;
                this.gridColumn30.OptionsColumn.ShowInCustomizationForm = false;
                this.gridColumn29.OptionsColumn.ShowInCustomizationForm = false;
                this.gridColumn69.OptionsColumn.ShowInCustomizationForm = false;
                this.grdcolAppUnitPrice.OptionsColumn.ShowInCustomizationForm = false;
                this.sefDiscountAm.OptionsColumn.ShowInCustomizationForm = false;
                this.sefRevSoFc.OptionsColumn.ShowInCustomizationForm = false;
                this.sefSalesAm.OptionsColumn.ShowInCustomizationForm = false;
                this.labelControl8.Visible = false;
                this.labelControl3.Visible = false;
                this.labelControl2.Visible = false;
                this.labelControl1.Visible = false;
                this.amountControl1.Visible = false;
                this.amountControl2.Visible = false;
                this.amountControl3.Visible = false;
                this.amountControl4.Visible = false;
            }
        }

        /// <summary>
        /// Captions come from FrmMain.GetWord. Many later captions copy earlier ones, so each copy
        /// must stay below the line that sets its source. For example, gridColumn149 copies
        /// gridColumn142, which in turn copies gridColumn114.
        /// </summary>
        public void LoadLabel()
        {
            this.label1.Text = FrmMain.GetWord(StringPool.Get(32647));
            this.label2.Text = FrmMain.GetWord(StringPool.Get(32697));
            this.label3.Text = FrmMain.GetWord(StringPool.Get(32691));
            this.labelControl8.Text = FrmMain.GetWord(StringPool.Get(32693));
            this.labelControl3.Text = FrmMain.GetWord(StringPool.Get(32687));
            this.labelControl2.Text = FrmMain.GetWord(StringPool.Get(32673));
            this.labelControl1.Text = FrmMain.GetWord(StringPool.Get(32347));
            this.labelControl9.Text = FrmMain.GetWord(StringPool.Get(32349));
            this.labelControl10.Text = FrmMain.GetWord(StringPool.Get(32343));
            this.labelControl11.Text = FrmMain.GetWord(StringPool.Get(32329));
            this.labelControl12.Text = FrmMain.GetWord(StringPool.Get(32323));
            this.labelControl13.Text = FrmMain.GetWord(StringPool.Get(32325));
            this.labelControl14.Text = FrmMain.GetWord(StringPool.Get(32383));
            this.labelControl15.Text = FrmMain.GetWord(StringPool.Get(32369));
            this.labelControl16.Text = FrmMain.GetWord(StringPool.Get(32363));
            this.labelControl17.Text = FrmMain.GetWord(StringPool.Get(32365));
            this.labelControl18.Text = FrmMain.GetWord(StringPool.Get(32359));
            this.labelControl19.Text = FrmMain.GetWord(StringPool.Get(32673));
            // labelControl20 uses the same word as labelControl2 and labelControl19, with a fixed
            // suffix appended.
            this.labelControl20.Text = FrmMain.GetWord(StringPool.Get(32673)) + StringPool.Get(32281);
            this.labelControl21.Text = FrmMain.GetWord(StringPool.Get(32274));
            this.labelControl22.Text = FrmMain.GetWord(StringPool.Get(32276));
            this.labelControl23.Text = FrmMain.GetWord(StringPool.Get(32270));
            this.labelControl24.Text = FrmMain.GetWord(StringPool.Get(32256));
            this.labelControl25.Text = FrmMain.GetWord(StringPool.Get(32314));
            this.labelControl26.Text = FrmMain.GetWord(StringPool.Get(32316));
            this.checkBox1.Text = FrmMain.GetWord(StringPool.Get(32310));
            this.labelControl27.Text = FrmMain.GetWord(StringPool.Get(32296));
            this.labelControl28.Text = FrmMain.GetWord(StringPool.Get(32290));
            this.labelControl29.Text = FrmMain.GetWord(StringPool.Get(32292));
            this.labelControl30.Text = FrmMain.GetWord(StringPool.Get(32478));
            this.labelControl31.Text = FrmMain.GetWord(StringPool.Get(32464));
            this.labelControl32.Text = FrmMain.GetWord(StringPool.Get(32458));
            this.labelControl33.Text = FrmMain.GetWord(StringPool.Get(32460));
            this.groupBox2.Text = FrmMain.GetWord(StringPool.Get(32454));
            this.groupBox3.Text = FrmMain.GetWord(StringPool.Get(32504));
            this.groupBox4.Text = FrmMain.GetWord(StringPool.Get(32498));
            this.toolTip1.SetToolTip(this.label2, FrmMain.GetWord(StringPool.Get(32500)));
            this.toolTip1.SetToolTip(this.groupBox3, FrmMain.GetWord(StringPool.Get(32494)));
            this.gridColumn101.Caption = FrmMain.GetWord(StringPool.Get(32480));
            this.gridColumn102.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn103.Caption = FrmMain.GetWord(StringPool.Get(32412));
            this.gridColumn104.Caption = FrmMain.GetWord(StringPool.Get(32406));
            this.gridColumn105.Caption = FrmMain.GetWord(StringPool.Get(32392));
            this.gridColumn106.Caption = FrmMain.GetWord(StringPool.Get(32386));
            this.gridColumn107.Caption = FrmMain.GetWord(StringPool.Get(32388));
            this.gridColumn39.Caption = FrmMain.GetWord(StringPool.Get(32446));
            this.gridColumn108.Caption = FrmMain.GetWord(StringPool.Get(32432));
            this.gridColumn109.Caption = FrmMain.GetWord(StringPool.Get(32426));
            this.gridColumn110.Caption = FrmMain.GetWord(StringPool.Get(32697));
            this.gridColumn111.Caption = FrmMain.GetWord(StringPool.Get(32428));
            this.gridColumn112.Caption = FrmMain.GetWord(StringPool.Get(32422));
            // gridColumn113 takes its caption from labelControl18, which is set above, rather than
            // from its own lookup.
            this.gridColumn113.Caption = this.labelControl18.Text;
            this.gridColumn114.Caption = FrmMain.GetWord(StringPool.Get(31064));
            this.gridColumn115.Caption = FrmMain.GetWord(StringPool.Get(31058));
            this.gridColumn116.Caption = FrmMain.GetWord(StringPool.Get(31060));
            this.gridColumn117.Caption = FrmMain.GetWord(StringPool.Get(31054));
            this.gridColumn118.Caption = FrmMain.GetWord(StringPool.Get(31040));
            this.gridColumn119.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn120.Caption = FrmMain.GetWord(StringPool.Get(31100));
            // gridColumn131 to gridColumn147 repeat captions from the columns set just before
            // them, so the two sets show the same headers.
            this.gridColumn131.Caption = this.gridColumn102.Caption;
            this.gridColumn132.Caption = this.gridColumn103.Caption;
            this.gridColumn133.Caption = this.gridColumn105.Caption;
            this.gridColumn134.Caption = this.gridColumn106.Caption;
            this.gridColumn135.Caption = this.gridColumn107.Caption;
            this.gridColumn69.Caption = this.gridColumn39.Caption;
            this.gridColumn136.Caption = this.gridColumn108.Caption;
            this.gridColumn137.Caption = this.gridColumn109.Caption;
            this.gridColumn138.Caption = this.gridColumn110.Caption;
            this.gridColumn139.Caption = this.gridColumn111.Caption;
            this.gridColumn140.Caption = this.gridColumn112.Caption;
            this.gridColumn141.Caption = this.gridColumn113.Caption;
            this.gridColumn142.Caption = this.gridColumn114.Caption;
            this.gridColumn143.Caption = this.gridColumn115.Caption;
            this.gridColumn144.Caption = this.gridColumn116.Caption;
            this.gridColumn145.Caption = this.gridColumn117.Caption;
            this.gridColumn146.Caption = this.gridColumn118.Caption;
            this.gridColumn147.Caption = this.gridColumn119.Caption;
            this.gridColumn121.Caption = FrmMain.GetWord(StringPool.Get(31094));
            this.gridColumn148.Caption = this.gridColumn121.Caption;
            this.gridColumn149.Caption = this.gridColumn142.Caption;
            this.gridColumn151.Caption = this.label1.Text;
            this.gridColumn152.Caption = FrmMain.GetWord(StringPool.Get(32697));
            this.gridColumn153.Caption = FrmMain.GetWord(StringPool.Get(32428));
            this.gridColumn4.Caption = FrmMain.GetWord(StringPool.Get(32347));
            this.gridColumn154.Caption = FrmMain.GetWord(StringPool.Get(31080));
            this.gridColumn155.Caption = FrmMain.GetWord(StringPool.Get(31074));
            this.gridColumn156.Caption = FrmMain.GetWord(StringPool.Get(32256));
            this.gridColumn157.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn158.Caption = FrmMain.GetWord(StringPool.Get(32412));
            this.gridColumn159.Caption = FrmMain.GetWord(StringPool.Get(31076));
            this.gridColumn30.Caption = FrmMain.GetWord(StringPool.Get(31006));
            this.gridColumn29.Caption = FrmMain.GetWord(StringPool.Get(30992));
            this.gridColumn160.Caption = this.gridColumn112.Caption;
            this.gridColumn161.Caption = this.gridColumn152.Caption;
            // Lookup editors 2, 3, 4 and 5 copy both column captions from editor 1. Each editor
            // needs at least two columns, or the index access throws.
            this.repositoryItemLookUpEdit1.Columns[0].Caption = FrmMain.GetWord(StringPool.Get(30986));
            this.repositoryItemLookUpEdit1.Columns[1].Caption = FrmMain.GetWord(StringPool.Get(30988));
            this.repositoryItemLookUpEdit2.Columns[0].Caption = this.repositoryItemLookUpEdit1.Columns[0].Caption;
            this.repositoryItemLookUpEdit2.Columns[1].Caption = this.repositoryItemLookUpEdit1.Columns[1].Caption;
            this.repositoryItemLookUpEdit4.Columns[0].Caption = this.repositoryItemLookUpEdit1.Columns[0].Caption;
            this.repositoryItemLookUpEdit4.Columns[1].Caption = this.repositoryItemLookUpEdit1.Columns[1].Caption;
            this.repositoryItemLookUpEdit5.Columns[0].Caption = this.repositoryItemLookUpEdit1.Columns[0].Caption;
            this.repositoryItemLookUpEdit5.Columns[1].Caption = this.repositoryItemLookUpEdit1.Columns[1].Caption;
            this.repositoryItemLookUpEdit3.Columns[0].Caption = this.repositoryItemLookUpEdit1.Columns[0].Caption;
            this.repositoryItemLookUpEdit3.Columns[1].Caption = this.repositoryItemLookUpEdit1.Columns[1].Caption;
            // If GetWord returns null or empty, a fixed text from StringPool is used instead, so a
            // missing word does not leave the tab page without text.
            string caption = FrmMain.GetWord(StringPool.Get(30982));
            if (string.IsNullOrEmpty(caption))
            {
                caption = StringPool.Get(31032);
            }
            this.xtraTabPage1.Text = caption;
            caption = FrmMain.GetWord(StringPool.Get(31019));
            if (string.IsNullOrEmpty(caption))
            {
                caption = StringPool.Get(31021);
            }
            this.xtraTabPage2.Text = caption;
            // Tab pages 3 and 4 reuse labelControl31's text, which is set above, each with a
            // different suffix.
            this.xtraTabPage3.Text = this.labelControl31.Text + StringPool.Get(31179);
            this.xtraTabPage4.Text = this.labelControl31.Text + StringPool.Get(31182);
            this.gridColumn171.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn172.Caption = FrmMain.GetWord(StringPool.Get(31181));
            this.gridColumn173.Caption = FrmMain.GetWord(StringPool.Get(31076));
            this.colDiscountAm.Caption = FrmMain.GetWord(StringPool.Get(31006));
            this.grdcolSalesAm.Caption = FrmMain.GetWord(StringPool.Get(30992));
            this.scUnitConv.Caption = FrmMain.GetWord(StringPool.Get(31175));
            this.grdcolOriginDue.Caption = FrmMain.GetWord(StringPool.Get(32383));
            this.grdcolItemtaxAm.Caption = FrmMain.GetWord(StringPool.Get(31225));
            this.gridColumn174.Caption = FrmMain.GetWord(StringPool.Get(32422));
            this.gridColumn175.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn176.Caption = FrmMain.GetWord(StringPool.Get(32369));
            this.colDiscount.Caption = FrmMain.GetWord(StringPool.Get(31219));
            this.gridColumn177.Caption = FrmMain.GetWord(StringPool.Get(31221));
            this.gridColumn178.Caption = FrmMain.GetWord(StringPool.Get(31215));
            // gridColumn179 appends the same suffix used for tab page 3 to gridColumn172's
            // caption.
            this.gridColumn179.Caption = this.gridColumn172.Caption + StringPool.Get(31179);
            this.gridColumn180.Caption = this.gridColumn114.Caption;
            this.gridColumn181.Caption = this.gridColumn171.Caption;
            this.grdcolAppUnitPrice.Caption = this.grdcolOriginDue.Caption;
            this.sefDiscountAm.Caption = this.grdcolItemtaxAm.Caption;
            this.gridColumn182.Caption = this.gridColumn174.Caption;
            this.gridColumn183.Caption = this.gridColumn175.Caption;
            this.gridColumn184.Caption = this.gridColumn176.Caption;
            this.sefRevSoFc.Caption = this.colDiscount.Caption;
            this.gridColumn185.Caption = this.gridColumn177.Caption;
            this.gridColumn186.Caption = this.gridColumn178.Caption;
            this.gridColumn187.Caption = FrmMain.GetWord(StringPool.Get(32365));
            this.gridColumn188.Caption = FrmMain.GetWord(StringPool.Get(32386));
            this.gridColumn189.Caption = FrmMain.GetWord(StringPool.Get(32392));
            this.gridColumn190.Caption = FrmMain.GetWord(StringPool.Get(31201));
            this.sefSalesAm.Caption = FrmMain.GetWord(StringPool.Get(31131));
            this.gridColumn191.Caption = FrmMain.GetWord(StringPool.Get(31133));
            this.gridColumn192.Caption = this.gridColumn114.Caption;
            this.gridColumn193.Caption = this.gridColumn186.Caption;
            this.gridColumn194.Caption = this.gridColumn185.Caption;
            // Control sizes and fonts are saved only after every caption in this method has been
            // set, and only when FrmMain.pbFontChange is set.
            if (FrmMain.pbFontChange)
            {
                GP.ControlsSizeSave(this, this.ControlsSizeArray, this.ControlsFontArray);
            }
        }

        /// <summary>
        /// RefreshOnActivate runs first on each activation. A resize deferred while the main window
        /// was maximized is applied once the main window is no longer maximized. The flag is
        /// cleared before the handler is called, so the deferred resize runs only once.
        /// panelContent is made visible if it was hidden.
        /// </summary>
        private void FrmSalesInvoiceOS_Activated(object sender, EventArgs e)
        {
            this.RefreshOnActivate(sender, e);
            if (this.pbResizePending)
            {
                if (!FrmMain.pbIsMaximized)
                {
                    this.pbResizePending = false;
                    this.FrmSalesInvoiceOS_SizeChanged(sender, e);
                }
            }
            if (!this.panelContent.Visible)
            {
                this.panelContent.Visible = true;
            }
        }

        /// <summary>
        /// Sets the text and declares the parameters for Command2 to Command6, without assigning
        /// parameter values or executing anything. Command1 is not touched. The commands must
        /// already exist and be attached to the connection, as FrmSalesInvoiceOS_Load does before
        /// calling this method.
        /// </summary>
        private void PrepareCommands()
        {
            // This filter is built the same way as the one in FrmSalesInvoiceOS_Load: by location
            // when FrmMain.pbIsSOByLocation is set, and by employee id otherwise.
            string filter = "";
            if (FrmMain.pbIsSOByLocation)
            {
                filter = StringPool.Get(30512) + FrmMain.pszLocation + StringPool.Get(5791);
            }
            else
            {
                filter = StringPool.Get(30503) + FrmMain.psEmployee_id + StringPool.Get(5791);
            }
            // Command2 and Command3 have one text per database type. Command4 and Command5 also
            // depend on the user's scope: unrestricted users get pszSalesAuthority appended, and
            // restricted users get the filter.
            if (FrmMain.piDatabase == 1)
            {
                this.Command2.CommandText = StringPool.Get(30815);
                this.Command3.CommandText = StringPool.Get(31639);
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    this.Command5.CommandText = StringPool.Get(26065) + FrmMain.pszSalesAuthority + StringPool.Get(28776);
                    this.Command4.CommandText = StringPool.Get(26378) + FrmMain.pszSalesAuthority;
                }
                else
                {
                    this.Command5.CommandText = StringPool.Get(25049) + filter + StringPool.Get(25460);
                    this.Command4.CommandText = StringPool.Get(25400) + filter + StringPool.Get(27956);
                }
            }
            else
            {
                this.Command2.CommandText = StringPool.Get(28096);
                this.Command3.CommandText = StringPool.Get(28467);
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    this.Command5.CommandText = StringPool.Get(26996) + FrmMain.pszSalesAuthority + StringPool.Get(28776);
                    this.Command4.CommandText = StringPool.Get(27486) + FrmMain.pszSalesAuthority;
                }
                else
                {
                    this.Command5.CommandText = StringPool.Get(25049) + filter + StringPool.Get(38173);
                    this.Command4.CommandText = StringPool.Get(25400) + filter + StringPool.Get(38353);
                }
            }
            // Command2 and Command3 each take one string parameter declared with size 15. Command4
            // and Command5 each take the same two DateTime parameters, whose values must be set
            // before they execute.
            this.oDBConnectionPelmeDex.SetParameter(this.Command2, StringPool.Get(18031), DbType.String, 15);
            this.oDBConnectionPelmeDex.SetParameter(this.Command3, StringPool.Get(18031), DbType.String, 15);
            this.oDBConnectionPelmeDex.SetParameter(this.Command5, StringPool.Get(17551), DbType.DateTime, 0);
            this.oDBConnectionPelmeDex.SetParameter(this.Command5, StringPool.Get(17541), DbType.DateTime, 0);
            this.oDBConnectionPelmeDex.SetParameter(this.Command4, StringPool.Get(17551), DbType.DateTime, 0);
            this.oDBConnectionPelmeDex.SetParameter(this.Command4, StringPool.Get(17541), DbType.DateTime, 0);
            // Command6 follows the same four-way choice as the sales query. Each variant embeds
            // FrmMain.pszFalse twice and uses either pszSalesAuthority or the filter.
            if (FrmMain.piDatabase == 1)
            {
                if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
                {
                    this.Command6.CommandText = StringPool.Get(38301) + FrmMain.pszFalse + StringPool.Get(38587) + FrmMain.pszFalse + StringPool.Get(37192) + FrmMain.pszSalesAuthority;
                }
                else
                {
                    this.Command6.CommandText = StringPool.Get(38301) + FrmMain.pszFalse + StringPool.Get(37146) + filter + StringPool.Get(37178) + FrmMain.pszFalse + StringPool.Get(37165);
                }
            }
            else if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                this.Command6.CommandText = StringPool.Get(38301) + FrmMain.pszFalse + StringPool.Get(38587) + FrmMain.pszFalse + StringPool.Get(37374) + FrmMain.pszSalesAuthority;
            }
            else
            {
                this.Command6.CommandText = StringPool.Get(38301) + FrmMain.pszFalse + StringPool.Get(37146) + filter + StringPool.Get(37178) + FrmMain.pszFalse + StringPool.Get(37306);
            }
            // Command6 declares the same two DateTime parameters as Command4 and Command5, again
            // without values.
            this.oDBConnectionPelmeDex.SetParameter(this.Command6, StringPool.Get(17551), DbType.DateTime, 0);
            this.oDBConnectionPelmeDex.SetParameter(this.Command6, StringPool.Get(17541), DbType.DateTime, 0);
        }

        /// <summary>
        /// The handler is ignored until loading finishes, because the load handler sets
        /// SelectedIndex itself and loads the first location directly. After that, each selection
        /// reloads data through FilterByLocation using the combo's displayed text.
        /// </summary>
        private void cmbLocFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this._FormLoaded)
            {
                this.FilterByLocation(this.cmbLocFilter.Text);
            }
        }

    }
}
