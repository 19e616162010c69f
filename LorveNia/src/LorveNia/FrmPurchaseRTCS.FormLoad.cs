using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Blending;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPivotGrid;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.Utils;

namespace LorveNia
{
    public partial class FrmPurchaseRTCS : LorveNia.MDIForm
    {
        private void FrmPurchaseRTCS_Load(object sender, System.EventArgs e)
        {

            this.gridCheckMarksSelection1 = new LorveNia.GridCheckMarksSR(this.gridView4, StringPool.Get(36219), this.printToolStripMenuItem, this.runToolStripMenuItem, this.deleteToolStripMenuItem1);
            this.label7.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.label5.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.label4.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.btnQuit.BackColor = LorveNia.FrmMain.pcButtonColor;
            this.label7.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.label5.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.label4.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.btnQuit.ForeColor = LorveNia.FrmMain.pcForeColor;
            this.groupBox2.BackColor = LorveNia.FrmMain.pcMainBackColor;
            this.groupControl4.BackColor = LorveNia.FrmMain.pcMainBackColor;
            this.groupBox4.BackColor = LorveNia.FrmMain.pcMainBackColor;
            //
            // Set Grid View Fonts
            //
            LorveNia.FrmMain.SetGridViewFont(this.gridView3);
            LorveNia.FrmMain.SetGridViewFont(this.gridView5);
            LorveNia.FrmMain.SetGridViewFont(this.gridView15);
            LorveNia.FrmMain.SetGridViewFont(this.gridView33);
            LorveNia.FrmMain.SetGridViewFont(this.gridView12);
            LorveNia.FrmMain.SetGridViewFont(this.gridView21);
            LorveNia.FrmMain.SetGridViewFont(this.gridView10);
            LorveNia.FrmMain.SetGridViewFont(this.gridView4);
            LorveNia.FrmMain.SetGridViewFont(this.gridView22);
            this.repositoryItemLookUpEdit2.AppearanceDropDown.Font = LorveNia.FrmMain.pfFont;

            
            if (LorveNia.FrmMain.pbIsParallel)
            {
                this.pivotGridField17.Visible = true;
            }
            else
            {
                this.pivotGridField17.Visible = false;  
            }
            if (!LorveNia.FrmMain.pbIsInventory)
            {
                this.tabControl1.TabPages.RemoveAt(2);
            }

            if (LorveNia.FrmMain.pbIsCurrency)
            {
                this.txtExchangeRate.ReadOnly = false;
            }
            psMessage = StringPool.Get(318905);
            //
            // Set Start & End Date
            //
            GetPeriodSE cls = new GetPeriodSE();

            cls.Process(StringPool.Get(4624));
            this.dateEdit3.Value = cls.StartDate;
            cls.Process(StringPool.Get(4630));
            this.dateEdit1.Value = cls.EndDate;


          
            DateTime dtTmp = FrmMain.pdDate.AddMonths(-3);
            dtTmp = dtTmp.AddDays((dtTmp.Day - 1) * -1);

            dateEdit4.Value = dtTmp;
            dateEdit2.Value = dateEdit1.Value.Date;
            //
            // Report 
            //
            report = new DevExpress.XtraReports.UI.XtraReport();
            //
            // Transaction Combo Box
            //
            this.function_prime.SetComboBoxRep(StringPool.Get(845701), htTransactionData);
            strAppCode = StringPool.Get(845701);
            htTransactionDataIMP = (ArrayList)htTransactionData.Clone();
            cboSalesVendor.DataSource = htTransactionData;

            string strPrintCaption = FrmMain.GetWord(StringPool.Get(30139));
            this.cboPeriod.Items.Add(strPrintCaption + StringPool.Get(30141));
            this.cboPeriod.Items.Add(strPrintCaption + StringPool.Get(30128));
            this.cboPeriod.Items.Add(strPrintCaption + StringPool.Get(30135));
            this.cboPeriod.Items.Add(strPrintCaption + StringPool.Get(30122));
            this.cboPeriod.Items.Add(strPrintCaption + StringPool.Get(30121));
            this.cboPeriod.SelectedIndex = 0;


            this.cmdPurchase.Connection = FrmMain.ConnectionStd;
            this.cmdSales.Connection = FrmMain.ConnectionStd;

            if (FrmMain.pbIsJob)
            {
                this.function_prime.SetComboBoxData(StringPool.Get(30124), htJob);
            }
            else
            {
                this.function_prime.SetComboBoxData(StringPool.Get(30115), htJob);
            }
            htJobR = (ArrayList)htJob.Clone();
            FrmSplash.piProgress = 30;
            wait.Refresh();

            FrmMain.SetComboBoxData(StringPool.Get(96672), htInspector);
            htAllocation = (ArrayList)FrmMain.parlAllocation.Clone();
            FrmMain.SetComboBoxData(StringPool.Get(30117), htCurrency);
            FrmMain.SetComboBoxData(StringPool.Get(18272), htDepartment);
            FrmMain.SetComboBoxData(StringPool.Get(4617), htLocation);
            FrmMain.SetComboBoxData(StringPool.Get(4617), htLocationFrom);
            FrmMain.SetComboBoxData(StringPool.Get(4617), htLocationTo);
            FrmMain.SetComboBoxData(StringPool.Get(4617), htWorksheetLocation);
            FrmMain.SetComboBoxData(StringPool.Get(96524), htAdjCode);
            FrmMain.SetComboBoxData(StringPool.Get(29784), htHandleCode);
            FrmMain.SetComboBoxData(StringPool.Get(29778), htOtherCode);
            FrmMain.SetComboBoxData(StringPool.Get(29777), htShippingCode);
            FrmMain.SetComboBoxData(StringPool.Get(35232), htBatchRef);
            FrmMain.SetComboBoxData(StringPool.Get(35239), htBatchRef2);
            FrmMain.SetComboBoxData(StringPool.Get(34906), htAttentionTo);


            htDepartmentR = (ArrayList)htDepartment.Clone();
            htLocationR = (ArrayList)htLocation.Clone();
            htLocationFromR = (ArrayList)htLocationFrom.Clone();

            repositoryItemLookUpEdit3.DataSource = htAllocation;
            repositoryItemLookUpEdit4.DataSource = htJob;
            repositoryItemLookUpEdit11.DataSource = htCurrency;
            repositoryItemCheckedComboBoxEdit4.DataSource = htHandleCode;
            this.repositoryItemLookUpEdit16.DataSource = htLocationR;
            this.repositoryItemLookUpEdit17.DataSource = htLocationR;
            this.repositoryItemLookUpEdit21.DataSource = htJobR;
            this.repositoryItemLookUpEdit18.DataSource = htInspector;
            this.repositoryItemLookUpEdit22.DataSource = htOtherCode;
            this.repositoryItemLookUpEdit23.DataSource = htShippingCode;
            this.repositoryItemLookUpEdit10.DataSource = htBatchRef;
            this.repositoryItemLookUpEdit1.DataSource = htLocationTo;
            this.repositoryItemLookUpEdit7.DataSource = htDepartment;
            this.repositoryItemLookUpEdit6.DataSource = htDepartmentR;

            this.repositoryItemLookUpEdit19.DataSource = htBatchRef2;
            this.repositoryItemLookUpEdit20.DataSource = htAttentionTo;
            this.repositoryItemLookUpEdit15.DataSource = htLocationFromR;
      
            function_next();
            LoadLookupData();
            FrmSplash.piProgress = 40;
            wait.Refresh();

            if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
            { FrmMain.ConnectionStd.Open(); }

            FrmSplash.piProgress = 60;
            wait.Refresh();

              // Sales Rep
            if (FrmMain.psLanguage == StringPool.Get(4583))
            {
                cmdSales.CommandText = StringPool.Get(96515) + FrmMain.pszFalse + StringPool.Get(29698);
            }
            else
            {
                cmdSales.CommandText = StringPool.Get(96762) + FrmMain.pszFalse + StringPool.Get(29698);
            }
            readerSales = cmdSales.ExecuteReader();
            while (readerSales.Read())
            {
                try
                {
                    htSalesRep.Add(new AccTable(readerSales[0].ToString().Trim(), readerSales[1].ToString().Trim()));
                }
                catch { }
            }
            readerSales.Close();


            FrmSplash.piProgress = 70;
            wait.Refresh();

            cnPurchaseRTC = FrmMain.GetControl(StringPool.Get(576782));
            cbExchangeRate = FrmMain.GetControl(StringPool.Get(96672));
            cbZone = FrmMain.GetControl(StringPool.Get(96679));
            cnTerm = FrmMain.GetControl(StringPool.Get(34870));
            cnFreight = FrmMain.GetControl(StringPool.Get(17597));


            FrmSplash.piProgress = 75;
            wait.Refresh();
            //
            // Load Grid Row Data
            // 
            this.cboAccLinkSales.DataSource = htAdjCode;
            this.cboSalesRep.DataSource = htSalesRep;


            cmdSales.CommandText = StringPool.Get(29851);
            try { dsCommon.TaxTable.Load(cmdSales.ExecuteReader()); }
            catch { }
            FrmSplash.piProgress = 80;
            wait.Refresh();
       

            cmdSales.CommandText = StringPool.Get(96346) + FrmMain.pszFalse + StringPool.Get(96511);
            try { ds.Inventory.Load(cmdSales.ExecuteReader()); }
            catch { }


            if (ds.Inventory.Rows.Count < 40000 && FrmMain.pbIsInventory)
            {
                cmdInventory.Parameters[StringPool.Get(17979)].Value = FrmMain.pdDate;


                try { ds.InventoryR.Load(cmdInventory.ExecuteReader()); }
                catch { }

                if (FrmMain.psLanguage == StringPool.Get(4583))
                {
                    cmdSales.CommandText = StringPool.Get(62928) + FrmMain.pszFalse;
                }
                else
                {
                    cmdSales.CommandText = StringPool.Get(62639) + FrmMain.pszFalse;
                }


                try { ds.InventoryLocationR.Load(cmdSales.ExecuteReader()); }
                catch { }
            }


            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                cmdPurchase.CommandText = StringPool.Get(845753) + FrmMain.pszFalse +
                     StringPool.Get(843968);
            }
            else
            {
                cmdPurchase.CommandText = StringPool.Get(843930) + FrmMain.pszDepartmentNo +
                      StringPool.Get(513944) + FrmMain.pszFalse + StringPool.Get(843968);
            }

            try { ds.Purchase.Load(cmdPurchase.ExecuteReader()); }
            catch { }
            FrmMain.ConnectionStd.Close();

            function_prime.GetVendorTable(dsCommon.Vendor);

            wait.Refresh();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            if (htBillRefTo.Count > 0)
            {
                cboSalesRefNo.SelectedIndex = 0;
                SetEditState(true);
                function_location(cboSalesRefNo.Text);
                function_load_data();
            }
            else
            {
                function_default();
                SetEditState(false);
                dateTransaction.Value = FrmMain.pdDate;
                dateDue.Value = FrmMain.pdDate;
                dateShippingDate.Value = FrmMain.pdDate;
            }
            tabPageSearch.BringToFront();
            LoadSearchData();
            FrmSplash.piProgress = 100;
            wait.Refresh();
            pcBackColor = BackColor;
            pcChkColor = checkBox1.BackColor;
            journalStatus = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveEditRestoreWithPrint;
            MenuToolbarState(journalStatus);
            wait.Dispose();
            pbLoad = true;

            tabControl1.SelectedIndex = 1;
    
            tabControl1.SelectedIndex = 0;
       
            tabStrip1.SelectedTabPageIndex = 1;
          
            tabStrip1.SelectedTabPageIndex = 0;
            //
            // Form Size Function
            //
            this.SizeChanged += new System.EventHandler(FormSizeChanged);
            function_prime.GetFormState(this);            
            MenuButtonSetFalse(false);
            if (FrmMain.pbIsMaximized) 
            {FormSizeChanged(this, new System.EventArgs());}

            report.DesignerLoaded += new DesignerLoadedEventHandler(ReportDesignerLoaded);

            if (!FrmMain.pbIsUpdateAC)
            {               
                Purchase_Lock();
            }
            if (!FrmMain.pbIsCost)
            {
                gridColumn84.Visible = false;
                gridColumn87.Visible = false;
                
            }
            pbDataChanged = false;
        }

        private void Purchase_Lock()
        {
            cboAccLinkSales.Enabled = false;
            cboSalesRep.Enabled = false;
            gridColumn384.Visible = false;

        }
        public void LoadLabel()
        {

            this.label46.Text = FrmMain.GetWord(StringPool.Get(851555));
            this.label48.Text = FrmMain.GetWord(StringPool.Get(502715));
            this.label45.Text = FrmMain.GetWord(StringPool.Get(96446));
            this.label49.Text = FrmMain.GetWord(StringPool.Get(507010));
            this.label47.Text = FrmMain.GetWord(StringPool.Get(35121));
            this.label7.Text = FrmMain.GetWord(StringPool.Get(96426));
            this.label5.Text = FrmMain.GetWord(StringPool.Get(32687));
            this.label4.Text = FrmMain.GetWord(StringPool.Get(96428));
            this.btnQuit.Text = FrmMain.GetWord(StringPool.Get(96422));
            this.label3.Text = FrmMain.GetWord(StringPool.Get(32349));
            this.label51.Text = FrmMain.GetWord(StringPool.Get(32343));
            this.label50.Text = FrmMain.GetWord(StringPool.Get(32329));
            this.label44.Text = FrmMain.GetWord(StringPool.Get(32323));
            this.label43.Text = FrmMain.GetWord(StringPool.Get(32325));
            this.label42.Text = FrmMain.GetWord(StringPool.Get(32383));
            this.label41.Text = FrmMain.GetWord(StringPool.Get(32369));
            this.label40.Text = FrmMain.GetWord(StringPool.Get(97112));
            this.label39.Text = FrmMain.GetWord(StringPool.Get(32316));
            this.label38.Text = FrmMain.GetWord(StringPool.Get(32365));
            this.label37.Text = FrmMain.GetWord(StringPool.Get(32673));
            this.label36.Text = FrmMain.GetWord(StringPool.Get(48694));
            this.label30.Text = FrmMain.GetWord(StringPool.Get(97106));
            this.label52.Text = FrmMain.GetWord(StringPool.Get(97108));
            this.label53.Text = FrmMain.GetWord(StringPool.Get(32270));
            this.label54.Text = FrmMain.GetWord(StringPool.Get(97102));
            this.label55.Text = FrmMain.GetWord(StringPool.Get(32314));
            this.label19.Text = FrmMain.GetWord(StringPool.Get(32458));
            this.label17.Text = FrmMain.GetWord(StringPool.Get(32460));
            this.label15.Text = FrmMain.GetWord(StringPool.Get(745291));
            this.label2.Text = this.label19.Text;
            this.label1.Text = this.label17.Text;
            this.labelControl47.Text = FrmMain.GetWord(StringPool.Get(48676));
            this.label35.Text = FrmMain.GetWord(StringPool.Get(32290));
            this.label34.Text = FrmMain.GetWord(StringPool.Get(32292));
            this.label33.Text = FrmMain.GetWord(StringPool.Get(48848));
            this.label31.Text = FrmMain.GetWord(StringPool.Get(32464));
            this.labelControl39.Text = FrmMain.GetWord(StringPool.Get(979755));
            this.labelControl49.Text = FrmMain.GetWord(StringPool.Get(48842));
            this.labelControl48.Text = FrmMain.GetWord(StringPool.Get(48844));
            this.groupBox2.Text = FrmMain.GetWord(StringPool.Get(32454));
            this.groupControl4.Text = FrmMain.GetWord(StringPool.Get(97146));
            this.groupBox4.Text = FrmMain.GetWord(StringPool.Get(32498));
            this.checkBox1.Text = FrmMain.GetWord(StringPool.Get(32310));
            this.btnSearchAccuLinx.Text = FrmMain.GetWord(StringPool.Get(32296));
            this.labelControl34.Text = FrmMain.GetWord(StringPool.Get(71189));
            this.labelControl42.Text = FrmMain.GetWord(StringPool.Get(48888));
            this.labelControl36.Text = FrmMain.GetWord(StringPool.Get(97148));
            this.labelControl43.Text = FrmMain.GetWord(StringPool.Get(71391));
            this.labelControl46.Text = FrmMain.GetWord(StringPool.Get(979757));
            this.labelControl45.Text = FrmMain.GetWord(StringPool.Get(979751));
            //
            // Tooltip
            //
            toolTip1.SetToolTip(this.checkBox1, FrmMain.GetWord(StringPool.Get(48884)));
            toolTip1.SetToolTip(this.btnSearchAccuLinx, FrmMain.GetWord(StringPool.Get(48878)));
            toolTip1.SetToolTip(this.labelControl42, FrmMain.GetWord(StringPool.Get(48882)));
            toolTip1.SetToolTip(this.groupControl4, FrmMain.GetWord(StringPool.Get(32494)));
            toolTip1.SetToolTip(this.cboSalesVendor, FrmMain.GetWord(StringPool.Get(48864)));
            toolTip1.SetToolTip(this.labelControl44, FrmMain.GetWord(StringPool.Get(48794)));
            //
            // Search Columm
            //
            this.gridColumn187.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn188.Caption = FrmMain.GetWord(StringPool.Get(32412));
            this.gridColumn189.Caption = FrmMain.GetWord(StringPool.Get(48816));
            this.gridColumn190.Caption = FrmMain.GetWord(StringPool.Get(847136));
            this.gridColumn191.Caption = FrmMain.GetWord(StringPool.Get(48812));
            this.gridColumn84.Caption = FrmMain.GetWord(StringPool.Get(48806));
            this.gridColumn193.Caption = FrmMain.GetWord(StringPool.Get(847322));
            this.gridColumn194.Caption = FrmMain.GetWord(StringPool.Get(847324));
            this.gridColumn87.Caption = FrmMain.GetWord(StringPool.Get(47448));
            this.gridColumn196.Caption = FrmMain.GetWord(StringPool.Get(47442));
            this.gridColumn197.Caption = FrmMain.GetWord(StringPool.Get(31060));
            this.gridColumn199.Caption = FrmMain.GetWord(StringPool.Get(31054));
            this.gridColumn201.Caption = FrmMain.GetWord(StringPool.Get(47444));
            this.gridColumn186.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn200.Caption = FrmMain.GetWord(StringPool.Get(48816));
            this.gridColumn198.Caption = FrmMain.GetWord(StringPool.Get(31175));
            this.gridColumn214.Caption = this.label49.Text;
            this.gridColumn215.Caption = this.label47.Text;
            this.gridColumn216.Caption = FrmMain.GetWord(StringPool.Get(31181));
            this.gridColumn217.Caption = FrmMain.GetWord(StringPool.Get(32446));
            this.gridColumn218.Caption = FrmMain.GetWord(StringPool.Get(319148));
            this.gridColumn234.Caption = this.label46.Text;
            this.gridColumn235.Caption = this.label45.Text;
            this.gridColumn236.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn237.Caption = FrmMain.GetWord(StringPool.Get(32412));
            this.gridColumn238.Caption = FrmMain.GetWord(StringPool.Get(31076));
            this.gridColumn239.Caption = FrmMain.GetWord(StringPool.Get(31006));
            this.gridColumn240.Caption = FrmMain.GetWord(StringPool.Get(32446));
            this.gridColumn241.Caption = FrmMain.GetWord(StringPool.Get(32422));
            this.gridColumn242.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn243.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn244.Caption = FrmMain.GetWord(StringPool.Get(32412));
            this.gridColumn245.Caption = FrmMain.GetWord(StringPool.Get(31076));
            this.gridColumn246.Caption = FrmMain.GetWord(StringPool.Get(31006));
            this.gridColumn247.Caption = FrmMain.GetWord(StringPool.Get(32446));
            this.gridColumn248.Caption = this.label49.Text;
            this.gridColumn249.Caption = this.label47.Text;
            this.gridColumn250.Caption = FrmMain.GetWord(StringPool.Get(621509));
            this.gridColumn251.Caption = FrmMain.GetWord(StringPool.Get(71391));
            this.gridColumn252.Caption = this.label45.Text;
            this.labelControl40.Text = FrmMain.GetWord(StringPool.Get(48676));
            this.gridColumn294.Caption = FrmMain.GetWord(StringPool.Get(47482));
            this.gridColumn298.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn296.Caption = FrmMain.GetWord(StringPool.Get(47448));
            this.gridColumn297.Caption = FrmMain.GetWord(StringPool.Get(47484));
            this.gridColumn295.Caption = FrmMain.GetWord(StringPool.Get(31221));
            this.xtraTabPage2.Text = FrmMain.GetWord(StringPool.Get(847318));
            this.gridColumn153.Caption = FrmMain.GetWord(StringPool.Get(47438));
            this.gridColumn154.Caption = FrmMain.GetWord(StringPool.Get(47424));
            this.gridColumn155.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn156.Caption = FrmMain.GetWord(StringPool.Get(31076));
            this.searchLookup.CodeColumn.Caption = FrmMain.GetWord(StringPool.Get(30986));
            this.searchLookup.DescriptionColumn.Caption = FrmMain.GetWord(StringPool.Get(30988));
            this.itemLookUp.Repository.Columns[0].Caption = FrmMain.GetWord(StringPool.Get(47464));
            this.itemLookUp.Repository.Columns[1].Caption = FrmMain.GetWord(StringPool.Get(32426));
            this.itemLookUp.Repository.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit16.Columns[0].Caption = FrmMain.GetWord(StringPool.Get(30986));
            this.repositoryItemLookUpEdit16.Columns[1].Caption = FrmMain.GetWord(StringPool.Get(30988));
            this.repositoryItemLookUpEdit16.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit17.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit17.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit17.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit18.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit18.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit18.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit21.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit21.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit21.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit6.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit6.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit6.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit19.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit19.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit20.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit20.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit15.Columns[0].Caption = this.repositoryItemLookUpEdit16.Columns[0].Caption;
            this.repositoryItemLookUpEdit15.Columns[1].Caption = this.repositoryItemLookUpEdit16.Columns[1].Caption;
            this.repositoryItemLookUpEdit19.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit20.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit15.AppearanceDropDown.Font = FrmMain.pfFont;
            //
            // Tab Page 1
            //
            string s1 = FrmMain.GetWord(StringPool.Get(30982));
            if (string.IsNullOrEmpty(s1)) { s1 = StringPool.Get(31032); }
            this.xtraTabPage1.Text = s1;
            s1 = FrmMain.GetWord(StringPool.Get(31019));
            if (string.IsNullOrEmpty(s1)) { s1 = StringPool.Get(31021); }
            this.tabPage1.Text = s1;
            //
            // Search Column
            //
            this.gridColumn322.Caption = FrmMain.GetWord(StringPool.Get(32410));
            this.gridColumn317.Caption = FrmMain.GetWord(StringPool.Get(31181));
            this.gridColumn320.Caption = FrmMain.GetWord(StringPool.Get(31076));
            this.gridColumn323.Caption = FrmMain.GetWord(StringPool.Get(31006));
            this.gridColumn329.Caption = FrmMain.GetWord(StringPool.Get(30992));
            this.pivotGridField17.Caption = FrmMain.GetWord(StringPool.Get(31175));
            this.gridColumn305.Caption = FrmMain.GetWord(StringPool.Get(32383));
            this.gridColumn327.Caption = FrmMain.GetWord(StringPool.Get(31225));

            this.gridColumn331.Caption = FrmMain.GetWord(StringPool.Get(97124));
            this.gridColumn333.Caption = FrmMain.GetWord(StringPool.Get(31098));
            this.gridColumn335.Caption = FrmMain.GetWord(StringPool.Get(32369));
            this.gridColumn340.Caption = FrmMain.GetWord(StringPool.Get(31219));
            

            this.gridColumn341.Caption = FrmMain.GetWord(StringPool.Get(31221));
            this.gridColumn345.Caption = FrmMain.GetWord(StringPool.Get(31215));
            this.gridColumn379.Caption = this.gridColumn322.Caption;
            this.gridColumn380.Caption = this.gridColumn305.Caption;
            this.gridColumn381.Caption = this.gridColumn327.Caption;
            this.gridColumn382.Caption = this.gridColumn331.Caption;
            this.gridColumn383.Caption = this.gridColumn333.Caption;
            this.gridColumn385.Caption = this.gridColumn335.Caption;
            this.gridColumn386.Caption = this.gridColumn340.Caption;
            this.gridColumn387.Caption = this.gridColumn341.Caption;
            this.gridColumn388.Caption = this.gridColumn345.Caption;
            this.gridColumn349.Caption = FrmMain.GetWord(StringPool.Get(32365));
            this.gridColumn353.Caption = FrmMain.GetWord(StringPool.Get(32386));
            this.gridColumn355.Caption = FrmMain.GetWord(StringPool.Get(97054));
            this.gridColumn384.Caption = FrmMain.GetWord(StringPool.Get(31201));

            if (FrmMain.pbFontChange)
            {
                function_prime.ControlsSizeSave(this, controlSizeList, controlPositionList);
            }
        }


#if false // repeats FrmPurchaseRTCS_VisibleChanged of FrmPurchaseRTCS.Toolbar.cs, which is kept
        #region Visible Function

        private void FrmPurchaseRTCS_VisibleChanged(object sender, System.EventArgs e)
        {
            RefreshFormLayout(sender, e);
            if (this.pbIsMaximized && !FrmMain.pbIsMaximized)
            {
                this.pbIsMaximized = false;
                FormSizeChanged(sender, e);
            }
            if (this.tabControl1.Visible == false)
            {
                this.tabControl1.Visible = true;
            }
            this.cboSalesRefNo.Select();
        }
        #endregion
#endif
    }
}
