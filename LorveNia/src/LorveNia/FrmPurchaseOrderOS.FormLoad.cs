/*
 * Loads and prepares the purchase-order form: it fills vendor and inventory tables, styles
 * controls from FrmMain's colours, and creates six commands that all share FrmMain.ConnectionDb.
 * It then fills the lookup lists and binds them to grid editors, opens the shared connection once,
 * and reads standard charges, tax rates, last purchase prices and purchase rows. After closing the
 * connection it binds the data and selects the first document. The boolLoad flag stops
 * cmPONo_SelectedIndexChanged from loading a document until the load has finished. ToolbarClick
 * acts on every second call and sends navigation, print, preview, report, Excel and attach
 * commands to the active view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;


using System.IO;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;

using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using AxShockwaveFlashObjects;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPivotGrid;
using DevExpress.PivotGrid;
using DevExpress.XtraCharts;
using DevExpress.Data;

using static LorveNia.LorveNiaEnum;

namespace LorveNia
{
    public partial class FrmPurchaseOrderOS : MDIForm
    {
        /// <summary>
        /// Order matters here. The commands are created before PrepareCommands sets their texts,
        /// the connection is opened before the readers run, the SizeChanged handler is attached
        /// only after the splash screen is gone, and boolLoad is set only after the first document
        /// has been selected.
        /// </summary>
        private void FrmPurchaseOrderOS_Load(object sender, System.EventArgs e)
        {
            // Fills ds.Vendor and _dsInventory.Inventory through gp before any grid or combo that
            // may show them is bound.
            this.gp.GetVendorTable(this.ds.Vendor);

            this.gp.GetInventoryPI(this._dsInventory.Inventory);

            // The four accumulator controls take the shared button colours and the three group
            // boxes take the main background colour, so the form matches FrmMain's colour scheme.
            this.accDLCN.BackColor = FrmMain.pcButtonColor;
            this.accFlag.BackColor = FrmMain.pcButtonColor;
            this.accDLG.BackColor = FrmMain.pcButtonColor;
            this.accTax.BackColor = FrmMain.pcButtonColor;
            this.accDLCN.ForeColor = FrmMain.pcForeColor;
            this.accFlag.ForeColor = FrmMain.pcForeColor;
            this.accDLG.ForeColor = FrmMain.pcForeColor;
            this.accTax.ForeColor = FrmMain.pcForeColor;
            this.groupBox2.BackColor = FrmMain.pcMainBackColor;
            this.groupBox3.BackColor = FrmMain.pcMainBackColor;
            this.groupBox4.BackColor = FrmMain.pcMainBackColor;

            // Each command comes from dbHelper and is attached to FrmMain.ConnectionDb, so all six
            // run on the one shared connection. PrepareCommands fills in their texts further down.
            this.cmdGeneral = this.dbHelper.GetCommand();
            this.cmdDocument = this.dbHelper.GetCommand();
            this.cmdDocument2 = this.dbHelper.GetCommand();
            this.cmdPurchase = this.dbHelper.GetCommand();
            this.cmdPurchaseList = this.dbHelper.GetCommand();
            this.cmdOutstanding = this.dbHelper.GetCommand();
            this.cmdGeneral.Connection = FrmMain.ConnectionDb;
            this.cmdDocument.Connection = FrmMain.ConnectionDb;
            this.cmdDocument2.Connection = FrmMain.ConnectionDb;
            this.cmdPurchase.Connection = FrmMain.ConnectionDb;
            this.cmdPurchaseList.Connection = FrmMain.ConnectionDb;
            this.cmdOutstanding.Connection = FrmMain.ConnectionDb;

            // Applies FrmMain's font setting to each of the six grid views on the form.
            FrmMain.SetGridViewFont(this.GridView1);
            FrmMain.SetGridViewFont(this.advBandedGridView1);
            FrmMain.SetGridViewFont(this.GridView8);
            FrmMain.SetGridViewFont(this.GridView2);
            FrmMain.SetGridViewFont(this.GridView3);
            FrmMain.SetGridViewFont(this.GridView4);

            // DataTable.Clone copies only the schema of SalesDetail1, so dtDetail starts with no
            // rows. dvDetail views this empty copy rather than the shared dataset table.
            this.dtDetail = this._dsInventory.SalesDetail1.Clone();
            this.dvDetail.Table = this.dtDetail;

            // lblWeight is shown only when FrmMain.pbIsParallel is set.
            if (FrmMain.pbIsParallel)
                this.lblWeight.Visible = true;
            else
                this.lblWeight.Visible = false;
// Set period;
            FrmSplash.piProgress = 30;
            // Splash progress rises through 30, 40, 60, 70, 75, 80 and 100 as loading moves on.
            // Each value is followed by Refresh so the splash form redraws while the form thread
            // is busy.
            this.gppSplashForm.Refresh();
        
	 	// One GetPeriodSE object serves both dates. StartDate is read after the DATEWEEK call and
	 	// before Process runs again with DATEMONTH. So uDateFrom gets the start of the week period
	 	// and uDateTo gets the end of the month period.
	 	GetPeriodSE dl = new GetPeriodSE();
            dl.Process("DATEWEEK");
            this.uDateFrom.Value = dl.StartDate;
            dl.Process("DATEMONTH");
            this.uDateTo.Value = dl.EndDate;


		// Creates an empty XtraReport and stores it in defaultReport.
		defaultReport = new XtraReport();

	      // Combo Report Section;

            this.gp.SetComboBoxRep(AppliesToPOT.PMT_POA , this.cmReport);
	      // reportType records which report group cmReport was filled for. alCmReport is a shallow
	      // copy of that list, taken after it was filled; it is later handed to gp.DeleteReport
	      // together with cmReport.
	      reportType = AppliesToPOT.PMT_POA; 
            alCmReport = (ArrayList)this.cmReport.Clone();
            this.uCrpReports.DataSource = cmReport;
 
            // The five report options all share the translated "Standard" word as a prefix, and
            // the first option is preselected.
            string dataresult = FrmMain.GetWord("Standard");

            this.uCrpOption.Items.Add(dataresult + " Standard");
            this.uCrpOption.Items.Add(dataresult + " X Report");
            this.uCrpOption.Items.Add(dataresult + " Z Report");
            this.uCrpOption.Items.Add(dataresult + " Data Grid");
            this.uCrpOption.Items.Add(dataresult + " Pivot Grid");
            this.uCrpOption.SelectedIndex = 0;
            
           // Combo Customer Section ;

           FrmMain.SetComboBoxData(RepEngineText.Cust, this.cmbCustomer);  
            
           // Combo Inventory Section ;

            if (FrmMain.pbIsJob)
                this.gp.SetComboBoxData(RepEngineText.Job, cmbLookup);
            else
                this.gp.SetComboBoxData(RepEngineText.Item, cmbLookup);

            // ArrayList.Clone makes a new list holding the same entries. Adding to or removing
            // from cmbLookup later does not change alCmLookup, which ReplCmLookup is bound to,
            // while repLiInv stays bound to cmbLookup itself.
            alCmLookup = (ArrayList)this.cmbLookup.Clone();
            
            // Combo Payment Term Section ;           
            FrmMain.SetComboBoxData(RepEngineText.PaymentTerm, cmbPaymentTerm);
            
            // Combo Sale Person Section ;            
            FrmMain.SetComboBoxData(RepEngineText.SalePerson, cmbSalePerson);           
            // The same sales-person data fills four more combos, one for each grid or page that
            // shows an employee.
            FrmMain.SetComboBoxData(RepEngineText.SalePerson, cmbEmployee);
            FrmMain.SetComboBoxData(RepEngineText.SalePerson, cmbLEmployee);
            FrmMain.SetComboBoxData(RepEngineText.SalePerson, cmbREmployee);
            FrmMain.SetComboBoxData(RepEngineText.SalePerson, cmbSEmployee);

            // Combo Period ;
            FrmMain.SetComboBoxData(RepEngineText.Period, cmbPeriod);
            // Period data fills three separate combos. The repoPeriod editors bind only to
            // cmbPeriod.
            FrmMain.SetComboBoxData(RepEngineText.Period, cmbLPeriod);
            FrmMain.SetComboBoxData(RepEngineText.Period, cmbSPeriod);

            // Combo Status;
            FrmMain.SetComboBoxData(RepEngineText.Status, cmbStatus);
            // cmbSelect is filled with inventory data here; grp2SC is bound to it further down.
            FrmMain.SetComboBoxData(RepEngineText.Inventory, cmbSelect);

            // PI Status;
            FrmMain.SetComboBoxData(RepEngineText.PI_Status, cmbPIStatus);

            // SO Status;
            FrmMain.SetComboBoxData(RepEngineText.SO_Status, cmbSOStatus);

            // The form works on its own shallow copy of the global allocation list, so adding or
            // removing entries in cmAllocation leaves FrmMain.parlAllocation as it was.
            cmAllocation = (ArrayList)FrmMain.parlAllocation.Clone();

            // Bind Data Section;
            this.repLiInv.DataSource = this.cmbLookup;
            // Binds each grid lookup editor to the list it shows. Several editors share one list;
            // for example, repoSales1, repoSales2 and repoSales3 all read cmbLEmployee, so a
            // change to that list shows in all three.
            this.repLiCust.DataSource = this.cmbPaymentTerm;
            this.lkAllocation.DataSource = this.cmAllocation;
            this.lkStatus.DataSource = this.cmbStatus;
            this.repoSales1.DataSource = this.cmbLEmployee;
            this.repoSales2.DataSource = this.cmbLEmployee;
            this.ReplCmLookup.DataSource = this.alCmLookup;
            this.ReplCmCust.DataSource = this.cmbCustomer;
            this.repoPeriod1.DataSource = this.cmbPeriod;
            this.repoStatus.DataSource = this.cmbStatus;
            this.repoPeriod2.DataSource = this.cmbPeriod;
            this.repoPeriod3.DataSource = this.cmbPeriod;
            this.repoSales3.DataSource = this.cmbLEmployee;
            this.repoPIStatus1.DataSource = this.cmbPIStatus;
            this.repoSOStatus1.DataSource = this.cmbSOStatus;
            this.repoPIStatus2.DataSource = this.cmbPIStatus;
            this.repoSOStatus2.DataSource = this.cmbSOStatus;

            // PrepareCommands needs the commands that were created and attached to the connection
            // above.
            this.PrepareCommands();

            FrmSplash.piProgress = 40;
            this.gppSplashForm.Refresh();

            // The connection is opened only if it is closed, and it is closed again after the
            // purchase rows are read. Every reader below runs inside this window.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed) FrmMain.ConnectionDb.Open();

            FrmSplash.piProgress = 60;
            this.gppSplashForm.Refresh();

            // Set Standard Charge;
            if (FrmMain.psLanguage == "TH")
                this.cmdGeneral.CommandText = "SELECT Char_Tag,Code from F554 WHERE USR=" + FrmMain.pszFalse + " AND Category = 'SC' ORDER BY Code";
            else
                this.cmdGeneral.CommandText = "SELECT Char_Tag_E,Code from F554 WHERE USR=" + FrmMain.pszFalse + " AND Category = 'SC' ORDER BY Code";

            // A language setting of "TH" reads Char_Tag as the display text; any other setting
            // reads Char_Tag_E. Both queries read only category 'SC' rows ordered by Code.
            DbDataReader drSC = this.cmdGeneral.ExecuteReader();

            while (drSC.Read())
            {
                try
                {
                    // Each row becomes an AccTable built from the text and the code, both trimmed.
                    // An exception while building a row is swallowed, so that row is skipped and
                    // the loop goes on with the next one.
                    alSELECT.Add(new AccTable(drSC[0].ToString().Trim(), drSC[1].ToString().Trim()));
                }
                catch { }
            }

            // The reader is closed before cmdGeneral gets a new CommandText and runs again on the
            // same connection.
            drSC.Close();

            FrmSplash.piProgress = 70;
            this.gppSplashForm.Refresh();

            // Set LookUp edit;
            FrmSplash.piProgress = 75;
            this.gppSplashForm.Refresh();

            // grp2SC shows the inventory list in cmbSelect, and grp1SC shows the standard charges
            // just read into alSELECT.
            this.grp2SC.DataSource = this.cmbSelect;
            this.grp1SC.DataSource = this.alSELECT;

            // Tax rows go straight into ds.TaxTable. If the query or load throws, the table is
            // left as it is and loading carries on.
            this.cmdGeneral.CommandText = "SELECT PK,TaxRate ,ATax,TY from REFTax";

            try
            {
                this.ds.TaxTable.Load(this.cmdGeneral.ExecuteReader());
            }
            catch { }

            // Set Last Price;
             this.cmdGeneral.CommandText = "SELECT VerKey,LineOrder,Barcode,Code,DateTime,Reference,LastPrice, InventoryPriceKey FROM LastPurPrice";
            // Last purchase prices are loaded into _dsInventory.LastPrice. As with tax, any
            // exception here is swallowed.
            try
            {
                this._dsInventory.LastPrice.Load(this.cmdGeneral.ExecuteReader());
            }
            catch { }


            // Set Purchase Order - Path Database;
            FrmSplash.piProgress = 80;
            this.gppSplashForm.Refresh();

            // This separate command reads the purchase rows. Its text depends on two things: the
            // database mode (piDatabase) and whether the user is limited to a department.
            DbCommand SQLcmd = this.dbHelper.GetCommand();
            SQLcmd.Connection = FrmMain.ConnectionDb;

            if (FrmMain.piDatabase == 1)
            {
                // A user sees every department when pbDepartmentNo is off or pbIsSupervisor is on.
                // Otherwise the query is filtered on DPT equal to pszDepartmentNo. In mode 1 both
                // variants take at most 1000000 rows, newest PK first.
                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    SQLcmd.CommandText = "SELECT TOP(1000000) * FROM FinPurchase ORDER BY PK DESC";
                else
                    SQLcmd.CommandText = "SELECT TOP(1000000) * FROM FinPurchase WHERE DPT = '" + FrmMain.pszDepartmentNo + "'  ORDER BY PK DESC";
            }
            else
            {
                // In the other mode the unfiltered query has no TOP and no ORDER BY, while the
                // department-filtered one keeps TOP(1000000) without any ordering.
                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    SQLcmd.CommandText = "SELECT * FROM FinPurchase";
                else
                    SQLcmd.CommandText = "SELECT TOP(1000000) * FROM FinPurchase WHERE DPT = '" + FrmMain.pszDepartmentNo + "'";
            }

            // Adds a DateTime parameter named DateStart, valued 30 days before FrmMain.pdDate.
            this.dbHelper.SetParameter(SQLcmd, "DateStart", DbType.DateTime, 0);
            SQLcmd.Parameters["DateStart"].Value = FrmMain.pdDate.AddDays(-30);

            try
            {
                // The purchase rows fill _dsInventory.Purchase, which BindingData presumably
                // exposes through dataSource. A failure is swallowed, leaving the table as it was.
                this._dsInventory.Purchase.Load(SQLcmd.ExecuteReader());
            }
            catch {}

            // Closes the shared connection that was opened above.
            FrmMain.ConnectionDb.Close();
          
            // Bind Data to source
            this.BindingData();

            // The stored toolbar state is applied further down by RefreshToolbar, once the splash
            // screen has reached 100.
            this.updateToolbarStatus = RefreshToolbarText.DisableAllExceptNavigatorAttach;
            this.gppSplashForm.Refresh();

            System.Windows.Forms.Cursor.Current = Cursors.Default;

            // cmPONo.SelectedIndex is set while boolLoad is still false, so the selection-changed
            // handler does not call LoadDocument. ShowControls shows the first document instead.
            // With no purchase rows, ShowControlsNoData runs.
            if (this.dataSource.Count > 0)
            {
                this.cmPONo.SelectedIndex = 0;
                this.ShowControls();
            }
            else
                this.ShowControlsNoData();

            // From here on, a change in cmPONo loads the chosen document.
            this.boolLoad = true;
          
            // Post Load;
            this.pnlProductGrid.BringToFront();

            FrmSplash.piProgress = 100;
            this.gppSplashForm.Refresh();
            // Change Form Color;
            this.colorform = this.BackColor;
            this.RefreshToolbar(this.updateToolbarStatus);

            // The splash form is disposed here and not used again in this method.
            this.gppSplashForm.Dispose();

            // Selecting page 1 and then page 0 leaves the grid tabs on the first page after page 1
            // has been selected once.
            this.tabGrd.SelectedTabPageIndex = 1;
            this.tabGrd.SelectedTabPageIndex = 0;
            // The size handler is attached only now, so size changes made during loading do not
            // call it. When FrmMain.pbIsMaximized is set it is called once by hand after the form
            // state and lookup page are set.
            this.SizeChanged += new System.EventHandler(this.FrmPurchaseOrderOS_SizeChanged);

            // Change Font;
            this.gp.GetFormState(this);
            this.LookUpPage(false);
            if (FrmMain.pbIsMaximized)
                this.FrmPurchaseOrderOS_SizeChanged(this, new System.EventArgs());

            this.boolLookUp = false;
            // When prices are hidden, 15 price, tax, discount and unit columns are hidden and also
            // removed from the customization form, so the user cannot show them again from the
            // column chooser. Eight acc controls are hidden as well.
            if (FrmMain.pbIsHidePrice)
            {
                grdTxtcDisc.Visible = false;
                grdTxtcPriceStatus.Visible = false;
                grdTxtcTax.Visible = false;
                grdTxtcUnitPrice.Visible = false;
                grdTxcPS.Visible = false;
                gvTxtAmount.Visible = false;
                gvTxtTaxName.Visible = false;
                gvTxtPriceStatus.Visible = false;
                gvTxtcDisc.Visible = false;
                gv4071.Visible = false;
                gv01053.Visible = false;
                gv01054.Visible = false;
                gv12104.Visible = false;
                gv4067.Visible = false;
                gvTxtcUnit.Visible = false;
                grdTxtcDisc.OptionsColumn.ShowInCustomizationForm = false;
                grdTxtcPriceStatus.OptionsColumn.ShowInCustomizationForm = false;
                grdTxtcTax.OptionsColumn.ShowInCustomizationForm = false;
                grdTxtcUnitPrice.OptionsColumn.ShowInCustomizationForm = false;
                grdTxcPS.OptionsColumn.ShowInCustomizationForm = false;
                gvTxtAmount.OptionsColumn.ShowInCustomizationForm = false;
                gvTxtTaxName.OptionsColumn.ShowInCustomizationForm = false;
                gvTxtPriceStatus.OptionsColumn.ShowInCustomizationForm = false;
                gvTxtcDisc.OptionsColumn.ShowInCustomizationForm = false;
                gv4071.OptionsColumn.ShowInCustomizationForm = false;
                gv01053.OptionsColumn.ShowInCustomizationForm = false;
                gv01054.OptionsColumn.ShowInCustomizationForm = false;
                gv12104.OptionsColumn.ShowInCustomizationForm = false;
                gv4067.OptionsColumn.ShowInCustomizationForm = false;
                gvTxtcUnit.OptionsColumn.ShowInCustomizationForm = false;

                accDLCN.Visible = false;
                accFlag.Visible = false;
                accDLG.Visible = false;
                accTax.Visible = false;
                accDLCI.Visible = false;
                accSelect.Visible = false;
                accDLSel.Visible = false;
                accDLCSO.Visible = false;
            }
        }

        /// <summary>
        /// Sets the texts of labels, group boxes, tooltips, tab pages, grid columns and
        /// lookup-editor columns from FrmMain.GetWord. Many captions are copied from a caption set
        /// earlier in this method, so each source has to be set before the lines that copy it.
        /// </summary>
        public void LoadLabel()
        {
            this.lblHeader1.Text = FrmMain.GetWord("");
            this.lblHeader2.Text = FrmMain.GetWord("");
            this.lblHeader3.Text = FrmMain.GetWord("");
            this.accDLCN.Text = FrmMain.GetWord("");
            this.accFlag.Text = FrmMain.GetWord("");
            this.accDLG.Text = FrmMain.GetWord("");
            this.accTax.Text = FrmMain.GetWord("");
            this.label1.Text = FrmMain.GetWord("");
            this.label2.Text = FrmMain.GetWord("");
            this.label3.Text = FrmMain.GetWord("");
            this.label4.Text = FrmMain.GetWord("");
            this.label5.Text = FrmMain.GetWord("");
            this.label6.Text = FrmMain.GetWord("");
            this.label7.Text = FrmMain.GetWord("");
            this.label8.Text = FrmMain.GetWord("");
            this.label9.Text = FrmMain.GetWord("");
            this.label10.Text = FrmMain.GetWord("");
            this.label11.Text = FrmMain.GetWord("");
            this.label12.Text = FrmMain.GetWord("");
            this.label13.Text = FrmMain.GetWord("");
            this.label14.Text = FrmMain.GetWord("");
            this.label15.Text = FrmMain.GetWord("");
            this.label16.Text = FrmMain.GetWord("");
            this.label17.Text = FrmMain.GetWord("");
            this.checkBox1.Text = FrmMain.GetWord("");
            this.checkBox2.Text = FrmMain.GetWord("");
            this.label18.Text = FrmMain.GetWord("");
            this.label19.Text = FrmMain.GetWord("");
            this.lblTitle.Text = FrmMain.GetWord("");
            this.lblDocument.Text = FrmMain.GetWord("");
            this.label20.Text = FrmMain.GetWord("");
            this.label21.Text = FrmMain.GetWord("");
            this.groupBox2.Text = FrmMain.GetWord("");
            this.groupBox3.Text = FrmMain.GetWord("");
            this.groupBox4.Text = FrmMain.GetWord("");
            this.toolTip1.SetToolTip(this.lblHeader2, FrmMain.GetWord(""));
            this.toolTip1.SetToolTip(this.groupBox3, FrmMain.GetWord(""));

            this.colA01.Caption = FrmMain.GetWord("");
            this.colA02.Caption = FrmMain.GetWord("");
            this.colA03.Caption = FrmMain.GetWord("");
            this.colA04.Caption = FrmMain.GetWord("");
            this.colA05.Caption = FrmMain.GetWord("");
            this.gvTxtcDisc.Caption = FrmMain.GetWord("");
            // colA07 copies lblHeader1's text, which was set at the top of this method.
            this.colA07.Caption = this.lblHeader1.Text;
            this.colA08.Caption = FrmMain.GetWord("");
            this.colA09.Caption = FrmMain.GetWord("");
            this.colA10.Caption = FrmMain.GetWord("");
            this.colA11.Caption = FrmMain.GetWord("");
            this.colA12.Caption = FrmMain.GetWord("");
            this.colA13.Caption = FrmMain.GetWord("");
            this.colA14.Caption = FrmMain.GetWord("");
            this.colA15.Caption = FrmMain.GetWord("");

            // The colB and colC captions reuse the colA captions set just above, so matching
            // columns in different grids carry the same heading.
            this.colB01.Caption = this.lblHeader1.Text;
            this.colB02.Caption = this.colA09.Caption;
            this.colB03.Caption = this.colA10.Caption;
            this.gv4071.Caption = FrmMain.GetWord("");
            this.colB05.Caption = FrmMain.GetWord("");
            this.colB06.Caption = FrmMain.GetWord("");
            this.colB07.Caption = this.colA01.Caption;
            this.colB08.Caption = this.colA02.Caption;
            this.colB09.Caption = FrmMain.GetWord("");
            this.gv01053.Caption = FrmMain.GetWord("");
            this.gv01054.Caption = FrmMain.GetWord("");
            this.colB12.Caption = this.colA11.Caption;
            this.colB13.Caption = FrmMain.GetWord("");

            this.colC01.Caption = this.colA01.Caption;
            this.colC02.Caption = this.colA02.Caption;
            this.colC03.Caption = this.colA03.Caption;
            this.colC04.Caption = this.colA04.Caption;
            this.colC05.Caption = this.colA05.Caption;
            this.gv12104.Caption = this.gvTxtcDisc.Caption;
            this.colC07.Caption = this.colA07.Caption;
            this.colC08.Caption = this.colA08.Caption;
            this.colC09.Caption = this.colA09.Caption;
            this.colC10.Caption = this.colA10.Caption;
            this.colC11.Caption = this.colA11.Caption;
            this.colC12.Caption = this.colA12.Caption;
            this.colC13.Caption = this.colA13.Caption;
            this.colC14.Caption = this.colA14.Caption;
            this.colC15.Caption = this.colA15.Caption;
            this.colC16.Caption = FrmMain.GetWord("");

            this.colD01.Caption = FrmMain.GetWord("");
            this.colD02.Caption = this.colD01.Caption;
            this.gv4067.Caption = FrmMain.GetWord("");
            this.gvTxtcUnit.Caption = this.gv4067.Caption;
            this.colD03.Caption = FrmMain.GetWord("");
            this.colD04.Caption = FrmMain.GetWord("");

            // The two captions of repoSales1 are reused for repoSales2, ReplCmCust and
            // ReplCmLookup.
            this.repoSales1.Columns[0].Caption = FrmMain.GetWord("");
            this.repoSales1.Columns[1].Caption = FrmMain.GetWord("");
            this.repoSales2.Columns[0].Caption = this.repoSales1.Columns[0].Caption;
            this.repoSales2.Columns[1].Caption = this.repoSales1.Columns[1].Caption;
            this.ReplCmCust.Columns[0].Caption = this.repoSales1.Columns[0].Caption;
            this.ReplCmCust.Columns[1].Caption = this.repoSales1.Columns[1].Caption;
            this.ReplCmLookup.Columns[0].Caption = this.repoSales1.Columns[0].Caption;
            this.ReplCmLookup.Columns[1].Caption = this.repoSales1.Columns[1].Caption;

            string pageText = FrmMain.GetWord("");
            // If GetWord returns null or an empty string, the tab page text falls back to a fixed
            // string. The same check is done for xtraTabPage2.
            if (string.IsNullOrEmpty(pageText))
                pageText = "";
            this.xtraTabPage1.Text = pageText;

            pageText = FrmMain.GetWord("");
            if (string.IsNullOrEmpty(pageText))
                pageText = "";
            this.xtraTabPage2.Text = pageText;

            // Both document tab pages build their text from lblDocument, which was set earlier in
            // this method.
            this.xtraTabPage3.Text = this.lblDocument.Text + "";
            this.xtraTabPage4.Text = this.lblDocument.Text + "";

            this.colE01.Caption = FrmMain.GetWord("");
            this.colE02.Caption = FrmMain.GetWord("");
            this.colE03.Caption = FrmMain.GetWord("");
            this.grdTxtcDisc.Caption = FrmMain.GetWord("");
            this.grdTxtcPriceStatus.Caption = FrmMain.GetWord("");
            this.lblWeight.Caption = FrmMain.GetWord("");
            this.grdTxtcTax.Caption = FrmMain.GetWord("");
            this.grdTxtcUnitPrice.Caption = FrmMain.GetWord("");
            this.colE04.Caption = FrmMain.GetWord("");
            this.colE05.Caption = FrmMain.GetWord("");
            this.colE06.Caption = FrmMain.GetWord("");
            this.grdTxcPS.Caption = FrmMain.GetWord("");
            this.colE07.Caption = FrmMain.GetWord("");
            this.colE08.Caption = FrmMain.GetWord("");

            // The colF captions copy the colE and grd captions set in the block above, so that
            // block must run first.
            this.colF01.Caption = this.colE02.Caption + "";
            this.colC17.Caption = this.colA12.Caption;
            this.colF02.Caption = this.colE01.Caption;
            this.gvTxtAmount.Caption = this.grdTxtcTax.Caption;
            this.gvTxtTaxName.Caption = this.grdTxtcUnitPrice.Caption;
            this.colF03.Caption = this.colE04.Caption;
            this.colF04.Caption = this.colE05.Caption;
            this.colF05.Caption = this.colE06.Caption;
            this.gvTxtPriceStatus.Caption = this.grdTxcPS.Caption;
            this.colF06.Caption = this.colE07.Caption;
            this.colF07.Caption = this.colE08.Caption;
            this.colF08.Caption = FrmMain.GetWord("");
            this.colF09.Caption = FrmMain.GetWord("");
            this.colF10.Caption = FrmMain.GetWord("");
            this.colF11.Caption = FrmMain.GetWord("");
            this.colC18.Caption = this.colA12.Caption;
            this.colF12.Caption = this.colF06.Caption;
            this.colF13.Caption = this.colF07.Caption;

            // When FrmMain.pbFontChange is set, gp saves the sizes and fonts of the controls into
            // controlSizes and controlFonts, after all texts have been set.
            if (FrmMain.pbFontChange)
                this.gp.ControlsSizeSave(this, this.controlSizes, this.controlFonts);
        }

        /// <summary>
        /// FormActivate runs first. After that, a resize flagged by boolResize is replayed through
        /// the size handler once, and only when the form is not maximized; the flag is cleared
        /// before the call, so later activations do not repeat it.
        /// </summary>
        private void FrmPurchaseOrderOS_Activated(object sender, System.EventArgs e)
        {
            this.FormActivate(sender, e);

            if (this.boolResize && !FrmMain.pbIsMaximized)
            {
                this.boolResize = false;
                this.FrmPurchaseOrderOS_SizeChanged(sender, e);
            }

            // cmbViewMode is made visible whenever the form is activated.
            if (!this.cmbViewMode.Visible)
                this.cmbViewMode.Visible = true;
        }

        /// <summary>
        /// Sets the texts of the document, list, purchase and outstanding commands and adds their
        /// parameters. Each text depends on the database mode (piDatabase equal to 1 or not) and on
        /// the same department rule as the load query: users who are not limited see every
        /// department, and limited users get pszDepartmentNo in the text.
        /// </summary>
        private void PrepareCommands()
        {
            if (FrmMain.piDatabase == 1)
            {
                this.cmdDocument.CommandText = "";
                this.cmdDocument2.CommandText = "";

                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    this.cmdPurchaseList.CommandText = "";
                else
                    this.cmdPurchaseList.CommandText = "" + FrmMain.pszDepartmentNo + "";

                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    this.cmdPurchase.CommandText = "";
                else
                    this.cmdPurchase.CommandText = "" + FrmMain.pszDepartmentNo + "";
            }
            else
            {
                this.cmdDocument.CommandText = "";
                this.cmdDocument2.CommandText = "";

                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    this.cmdPurchaseList.CommandText = "";
                else
                    this.cmdPurchaseList.CommandText = "" + FrmMain.pszDepartmentNo + "";

                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    this.cmdPurchase.CommandText = "";
                else
                    this.cmdPurchase.CommandText = "" + FrmMain.pszDepartmentNo + "";
            }

            // Adds one String parameter of size 15 to each document command and two DateTime
            // parameters to each of cmdPurchaseList and cmdPurchase. A second call of this method
            // would add a second set of parameters.
            this.dbHelper.SetParameter(this.cmdDocument, "", DbType.String, 15);
            this.dbHelper.SetParameter(this.cmdDocument2, "", DbType.String, 15);
            this.dbHelper.SetParameter(this.cmdPurchaseList, "", DbType.DateTime, 0);
            this.dbHelper.SetParameter(this.cmdPurchaseList, "", DbType.DateTime, 0);
            this.dbHelper.SetParameter(this.cmdPurchase, "", DbType.DateTime, 0);
            this.dbHelper.SetParameter(this.cmdPurchase, "", DbType.DateTime, 0);

            // The outstanding command puts FrmMain.pszFalse into its text in every case, and adds
            // the department number only for users limited to a department.
            if (FrmMain.piDatabase == 1)
            {
                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    this.cmdOutstanding.CommandText = "" + FrmMain.pszFalse + "";
                else
                    this.cmdOutstanding.CommandText = "" + FrmMain.pszFalse + "" + FrmMain.pszDepartmentNo + "";
            }
            else
            {
                if ((!FrmMain.pbDepartmentNo) || (FrmMain.pbIsSupervisor))
                    this.cmdOutstanding.CommandText = "" + FrmMain.pszFalse + "";
                else
                    this.cmdOutstanding.CommandText = "" + FrmMain.pszFalse + "" + FrmMain.pszDepartmentNo + "";
            }

            // cmdOutstanding also takes two DateTime parameters.
            this.dbHelper.SetParameter(this.cmdOutstanding, "", DbType.DateTime, 0);
            this.dbHelper.SetParameter(this.cmdOutstanding, "", DbType.DateTime, 0);
        }

        /// <summary>
        /// Nothing loads until FrmPurchaseOrderOS_Load sets boolLoad. After that, each selection
        /// change loads the document whose number is the combo's text.
        /// </summary>
        private void cmPONo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.boolLoad)
                this.LoadDocument(this.cmPONo.Text);
        }

        /// <summary>
        /// Calls alternate. A call that finds boolToolbar false only sets it and returns, and the
        /// next call clears it and carries out FrmMain.pToolBar. Actions therefore run on every
        /// second call.
        /// </summary>
        private void ToolbarClick(object sender, System.EventArgs e)
        {
            if (!this.boolToolbar)
            {
                this.boolToolbar = true;
                return;
            }

            this.boolToolbar = false;
            this.BackColor = this.colorform;

            switch (FrmMain.pToolBar)
            {
                case TableMovementText.MoveFirst:
                    // Navigation moves the binding manager of dataSource. MoveLast uses Count
                    // minus 1; for example, 5 rows gives position 4.
                    this.BindingContext[this.dataSource].Position = 0;
                    break;
                case TableMovementText.MovePrevious:
                    this.BindingContext[this.dataSource].Position = this.BindingContext[this.dataSource].Position - 1;
                    break;
                case TableMovementText.MoveNext:
                    this.BindingContext[this.dataSource].Position = this.BindingContext[this.dataSource].Position + 1;
                    break;
                case TableMovementText.MoveLast:
                    this.BindingContext[this.dataSource].Position = this.BindingContext[this.dataSource].Count - 1;
                    break;
                // Print and Preview take the same route. View mode 2 uses gridReport, view mode 3
                // prints the visible pivot tab's grid, and any other mode prints the report list
                // if it is not empty. boolPrint and PrintGrid's flag tell a print from a preview.
                case TableMovementText.Print:
                    this.boolPrint = true;
                    if (this.cmbViewMode.SelectedIndex == 2)
                        this.gridReport.Print();
                    else if (this.cmbViewMode.SelectedIndex == 3)
                    {
                        if (this.tabPivot.SelectedTabPageIndex == 0)
                            this.PrintGrid(this.gridData1, true);
                        else
                            this.PrintGrid(this.gridData2, true);
                    }
                    else if (this.reportList.Count > 0)
                        this.PrintReport();
                    break;
                case TableMovementText.Preview:
                    this.boolPrint = false;
                    if (this.cmbViewMode.SelectedIndex == 2)
                        this.gridReport.ShowPrintPreview();
                    else if (this.cmbViewMode.SelectedIndex == 3)
                    {
                        if (this.tabPivot.SelectedTabPageIndex == 0)
                            this.PrintGrid(this.gridData1, false);
                        else
                            this.PrintGrid(this.gridData2, false);
                    }
                    else if (this.reportList.Count > 0)
                        this.PrintReport();
                    break;
                // A report can be edited only in view mode 2 and only when a report is selected,
                // that is, when the index is not -1.
                case TableMovementText.ReportEdit:
                    if (this.cmbViewMode.SelectedIndex == 2 && this.uCrpReports.SelectedIndex != -1)
                        this.EditReport();
                    break;
                case TableMovementText.ReportDelete:
                    // Deleting needs more than one report, so at least one report is always left.
                    // The user must also answer Yes in the confirmation box.
                    if (this.cmbViewMode.SelectedIndex == 2 && this.uCrpReports.Items.Count > 1)
                    {
                        this.dialogResult = this.gp.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_report);
                        if (this.dialogResult == System.Windows.Forms.DialogResult.Yes)
                            this.gp.DeleteReport(this.cmReport, this.alCmReport, this.uCrpReports);
                    }
                    break;
                // Excel export uses the title label for gridReport in mode 2 and the tab page text
                // for the visible pivot grid in mode 3. In other modes it does nothing.
                case TableMovementText.Excel:
                    if (this.cmbViewMode.SelectedIndex == 2)
                        FrmMain.ShowExcel(this.lblTitle.Text, this.gridReport, this);
                    else if (this.cmbViewMode.SelectedIndex == 3)
                    {
                        if (this.tabPivot.SelectedTabPageIndex == 0)
                            FrmMain.ShowExcel(this.xtraTabPage3.Text, this.gridData1, this);
                        else
                            FrmMain.ShowExcel(this.xtraTabPage4.Text, this.gridData2, this);
                    }
                    break;
                case TableMovementText.Attach:
                    // The worksheet dialog gets the current PO number and is shown modally. The
                    // using block disposes it once the dialog closes.
                    using (FrmWorkSheet frmWorkSheet = new FrmWorkSheet())
                    {
                        frmWorkSheet.LoadData(this.cmPONo.Text, RepEngineText.Inventory, true);
                        frmWorkSheet.ShowDialog(this);
                    }
                    break;
                default:
                    break;
            }
        }
	}
}
