/*
 * Builds an inventory and receivables report form that loads its lookup data when it opens,
 * localises its captions and keeps grid layouts between sessions. The Load handler opens the
 * shared connection and reads MiscTable code lists into ArrayLists and typed dataset tables. It
 * then closes the connection, binds the repository lookup editors, presets the period dates and
 * fills the report combo. Each grid view's current layout is copied into an in-memory stream
 * before the saved registry layouts are applied, so the Restore_Layout menu item can later replay
 * those stream copies. Closing writes the layouts back to the registry and disposes the form.
 */
namespace LorveNia
{
    using DevExpress.Data.Filtering;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Menu;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPivotGrid;
    using DevExpress.XtraTab;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmInventoryReportsM : MDIForm
    {
        /// <summary>
        /// Load handler that fills every lookup source before the editors are bound to them, so the
        /// order of the blocks below matters. The layout snapshot and registry restore in
        /// EnableRefreshAll(false) run near the end, after fonts and data sources are set.
        /// </summary>
        private void FrmArappMinvoice_Load(object sender, EventArgs e)
        {
            // Both commands share FrmMain.ConnectionDb. dbCommand is reused for each lookup query
            // below, and DbSqlcommand only gets its date parameters in SetSqlcommand.
            this.dbCommand = this.dbComm.GetCommand();
            this.dbCommand.Connection = FrmMain.ConnectionDb;
            this.DbSqlcommand = this.dbComm.GetCommand();
            this.DbSqlcommand.Connection = FrmMain.ConnectionDb;
            this.ucInvoices.GridControl1.DataSource = this.Ar_InvoicesBindingSource;
            // Two columns of the embedded invoice grid are hidden before the grid is shown.
            this.ucInvoices.gridColumn20.Visible = false;
            this.ucInvoices.gridColumn77.Visible = false;
            FrmMain.SetGridViewFont(this.ucInvoices.GridView1);
            FrmMain.SetPivotGridFont(this.pivotGridControl1);
            FrmMain.SetGridViewFont(this.GridView2);
            FrmMain.SetGridViewFont(this.GridView3);
            FrmMain.SetGridViewFont(this.GridView4);
            FrmMain.SetGridViewFont(this.GridView5);
            FrmMain.SetGridViewFont(this.GridView8);
            FrmMain.SetGridViewFont(this.GridView9);
            FrmMain.SetGridViewFont(this.GridView10);
            FrmMain.SetGridViewFont(this.GridView11);
            FrmMain.SetGridViewFont(this.GridView14);
            // Fills cbxGroupC through the shared GeneralPurpose helper. This has to happen before
            // cbxGroupC is assigned as the data source of RepositoryItemLookUpEdit79 further down.
            this.gp.SetComboBoxData("6", this.cbxGroupC);
           
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }

            //SE.
            dbCommand.CommandText = "SELECT MainCode , SubCode  FROM MiscTable  WHERE MTableName = 'SE' order by MainCode " ;
            // Rows are read one at a time and turned into MiscTable entries. The reader is closed
            // before the same command runs its next ExecuteReader on the same connection.
            DbDataReader reader = dbCommand.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    // Each entry is built from trimmed MainCode and SubCode strings, ordered by
                    // MainCode. Any exception for one row is caught, that row is left out, and
                    // reading continues with the next row.
                    this.alSE.Add(new MiscTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            reader.Close();
            // ArrayList.Clone gives a shallow copy: a separate list holding the same MiscTable
            // references. Adding or removing items in alSE does not change alSECp, which feeds a
            // different lookup editor (63) than alSE (66).
            this.alSECp = (ArrayList)this.alSE.Clone();

            //GT.
            dbCommand.CommandText = "SELECT MainCode , SubCode  FROM MiscTable  WHERE MTableName = 'GT' order by MainCode ";
            reader = dbCommand.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    // Same row handling as the SE list; alGT is filled here but not bound to any
                    // editor in this method.
                    this.alGT.Add(new MiscTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            reader.Close();

            // From here the typed dataset tables are loaded with DataTable.Load. Each load is
            // wrapped separately, so a failing query leaves that table as it stands and the next
            // query still runs.
            dbCommand.CommandText = "SELECT * FROM MiscTable WHERE (MTableName = 'C1')";
            try
            {
                this.ardsInvoices1.MiscTable.Load(dbCommand.ExecuteReader());
            }
            catch
            {
            }

            dbCommand.CommandText = "SELECT * FROM Customer";
            try
            {
                this.ardsInvoices1.Customer.Load(dbCommand.ExecuteReader());
            }
            catch
            {
            }

            dbCommand.CommandText = "SELECT * FROM ProjectMaster";
            try
            {
                this.ardsInvoices1.ProjectMaster.Load(dbCommand.ExecuteReader());
            }
            catch
            {
            }

            dbCommand.CommandText = "SELECT * FROM Inventory";
            try
            {
                this.invsInventoryReports1.Inventory.Load(dbCommand.ExecuteReader());
            }
            catch
            {
            }
            // The connection is closed once the dataset tables are loaded; the BindparentGrid
            // calls that follow get only query text and a target.
            FrmMain.ConnectionDb.Close();

            // ** Customer. **
            this.BindparentGrid("SELECT  SubCode ,  MainCode  FROM  MiscTable  WHERE  MTableName = 'C1'" , this.arCustomer);

            this.BindparentGrid("SELECT  MainCode ,  SubCode  FROM  MiscTable  WHERE MTableName = 'TC'", this.arTaxClass);

            //Sales Employee.
            this.BindparentGrid("SELECT  MainCode ,  SubCode  FROM  MiscTable  WHERE MTableName = 'SE'", this.arSalesEmployee);

            //Ship Via.
            this.BindparentGrid("SELECT  MainCode ,  SubCode  FROM  MiscTable  WHERE MTableName = 'SV'", this.arShipVia);

            this.BindparentGrid("[LOOKUP_QUERY1]", this.arLookup1);
            this.BindparentGrid("[LOOKUP_QUERY2]", this.arLookup2);

            // The same lookup lists are shared by several repository editors. For example,
            // arCustomer backs both editor 3 and editor 23, and arTaxClass backs 9 and 21.
            this.RepositoryItemLookUpEdit3.DataSource = this.arCustomer;
            this.RepositoryItemLookUpEdit9.DataSource = this.arTaxClass;
            this.RepositoryItemLookUpEdit12.DataSource = this.arSalesEmployee;
            this.RepositoryItemLookUpEdit14.DataSource = this.arShipVia;

            this.RepositoryItemLookUpEdit21.DataSource = this.arTaxClass;
            this.RepositoryItemLookUpEdit23.DataSource = this.arCustomer;
            this.RepositoryItemLookUpEdit32.DataSource = this.arSalesEmployee;
            this.RepositoryItemLookUpEdit34.DataSource = this.arShipVia;
            this.RepositoryItemLookUpEdit39.DataSource = this.arLookup1;

            // Editor 63 gets the cloned SE list while editor 66 gets the original, so the two
            // editors do not share one list instance.
            this.RepositoryItemLookUpEdit63.DataSource = this.alSECp;
            this.RepositoryItemLookUpEdit66.DataSource = this.alSE;
            this.RepositoryItemLookUpEdit69.DataSource = this.arLookup2;

            this.RepositoryItemLookUpEdit79.DataSource = this.cbxGroupC;

            //Period.
            GetPeriodSE gtSE = new GetPeriodSE();
            // Process is called again before each property read: StartDate is taken after the
            // first call and EndDate after the second, and they preset dateEdit1 and dateEdit2.
            gtSE.Process("[CURRENTPERIOD]");
            this.dateEdit1.Value = gtSE.StartDate;
            gtSE.Process("[CURRENTPERIOD]");
            this.dateEdit2.Value = gtSE.EndDate;

            //cbxReport
            this.cbxReport.Items.Add(FrmMain.GetWord("Aging_Report_by_Invoice_Date"));
            this.cbxReport.Items.Add(FrmMain.GetWord("Customer_Listing"));
            this.cbxReport.Items.Add(FrmMain.GetWord("DetailedReport"));
            this.cbxReport.Items.Add(FrmMain.GetWord("Invnetory_No_Payment"));
            this.cbxReport.Items.Add(FrmMain.GetWord("Invnetory_Payment"));
            this.cbxReport.Items.Add(FrmMain.GetWord("Invnetory_Payment_Summary"));
            // Only this last entry has a fallback. When the lookup returns null or empty, the
            // literal "INVOICES" is added; the earlier items are added exactly as GetWord returns
            // them.
            string temp = FrmMain.GetWord("INVOICES_Label");
            if (string.IsNullOrEmpty(temp))
            {
                temp = "INVOICES";
            }
            this.cbxReport.Items.Add(temp);

 

            // Registers the @FromD and @ToD DateTime parameters on DbSqlcommand.
            this.SetSqlcommand();

            Cursor.Current = Cursors.Default;

            // The form's starting back colour is kept in oldBackColor.
            this.oldBackColor = this.BackColor;
            // The bottom toolbar is set to the print-and-Excel state and redrawn through
            // RefreshTbrState.
            this.ButtomToolbarState = LorveNiaEnum.RefreshToolbarText.PrintOnlyAndExcel;
            this.RefreshTbrState(this.ButtomToolbarState);
            // The resize handler is attached only after loading. When the main window is maximized
            // it is also invoked once directly, because attaching it does not raise the event by
            // itself.
            this.SizeChanged += new EventHandler(this.FrmArappMinvoice_SizeChanged);
            this.gp.GetFormState(this);
            // With false, each grid view's current layout is first copied into its stream and only
            // then are registry layouts applied. The stream copy is therefore the layout as it was
            // before any saved user layout, and it is what Restore_Layout returns to.
            this.EnableRefreshAll(false);
            if (FrmMain.pbIsMaximized)
            {
                this.FrmArappMinvoice_SizeChanged(this, new EventArgs());
            }
            // IsLoaded is set only after every step above has finished.
            this.IsLoaded = true;
        }

        /// <summary>
        /// Localises tab, group box, label and column captions through FrmMain.GetWord. Many
        /// columns copy the caption of a column set earlier instead of calling GetWord again, so
        /// moving a line above its source would copy the old caption.
        /// </summary>
        public void LoadLabel()
        {
            this.xtraTabPage2.Text = FrmMain.GetWord("Invetory_report_B_inventoryreport");
            this.xtraTabPage1.Text = FrmMain.GetWord("Label_24");
            string word = FrmMain.GetWord("FilterBy");
            // Group box titles are replaced only when a non-empty word comes back, so their
            // designer text stays as a fallback. Other captions take whatever GetWord returns.
            if (!string.IsNullOrEmpty(word))
            {
                this.GroupBox1.Text = word;
            }
            word = FrmMain.GetWord("SortBy");
            if (!string.IsNullOrEmpty(word))
            {
                this.GroupBox2.Text = word;
            }
            word = FrmMain.GetWord("SubTotalBy");
            if (!string.IsNullOrEmpty(word))
            {
                this.GroupBox3.Text = word;
            }
            word = FrmMain.GetWord("ByPeriod");
            if (!string.IsNullOrEmpty(word))
            {
                this.GroupBox4.Text = word;
            }
            this.checkBox1.Text = FrmMain.GetWord("Details");
            this.label53.Text = FrmMain.GetWord("G_Fields");
            this.lblSortDESC.Text = FrmMain.GetWord("S_DESC");
            this.label29.Text = FrmMain.GetWord("S_ASC");
            this.label7.Text = FrmMain.GetWord("FROM");
            this.toolTipController1.SetToolTip(this.label7, FrmMain.GetWord("FROM_Tip"));
            this.ucInvoices.colSoNo.Caption = FrmMain.GetWord("SoNo");
            this.ucInvoices.colSORowNo.Caption = FrmMain.GetWord("order_SORowNo");
            this.ucInvoices.colCustomerID.Caption = FrmMain.GetWord("CustomerID");
            this.gridColumn19.Caption = FrmMain.GetWord("Aging_N_Label_11");
            this.gridColumn1.Caption = FrmMain.GetWord("Aging_Label_11");
            this.gridColumn2.Caption = FrmMain.GetWord("Company_Name");
            this.gridColumn3.Caption = FrmMain.GetWord("Invoice_Date");
            this.gridColumn4.Caption = FrmMain.GetWord("Customer_ID");
            this.gridColumn5.Caption = FrmMain.GetWord("MasterCo");
            this.gridColumn6.Caption = FrmMain.GetWord("Customer_Name");
            this.gridColumn7.Caption = FrmMain.GetWord("CMP_Invoice_No");
            this.gridColumn8.Caption = FrmMain.GetWord("Total");
            this.gridColumn9.Caption = FrmMain.GetWord("Sales_Employee");
            this.gridColumn10.Caption = FrmMain.GetWord("Due_Date");
            this.gridColumn15.Caption = FrmMain.GetWord("Aging_C");
            this.gridColumn16.Caption = FrmMain.GetWord("Label_3");
            this.gridColumn17.Caption = FrmMain.GetWord("Label_79");
            this.gridColumn18.Caption = FrmMain.GetWord("Branch");
            this.gridColumn11.Caption = FrmMain.GetWord("Label_1181");
            // Copies the caption already assigned to gridColumn2, so this line has to stay after
            // that assignment.
            this.gridColumn12.Caption = this.gridColumn2.Caption;
            this.gridColumn13.Caption = this.gridColumn6.Caption;
            this.gridColumn14.Caption = this.gridColumn19.Caption;
            this.gridColumn20.Caption = FrmMain.GetWord("Aging_N_Label_11");
            this.gridColumn21.Caption = FrmMain.GetWord("Description");
            this.gridColumn22.Caption = FrmMain.GetWord("SoNo");
            this.gridColumn23.Caption = FrmMain.GetWord("order_SORowNo");
            this.gridColumn24.Caption = FrmMain.GetWord("CustomerID");
            this.gridColumn25.Caption = FrmMain.GetWord("Category");
            this.gridColumn26.Caption = FrmMain.GetWord("Send_Date");
            this.gridColumn27.Caption = FrmMain.GetWord("G_Date");
            this.gridColumn28.Caption = FrmMain.GetWord("BranchList");
            this.gridColumn29.Caption = this.gridColumn6.Caption;
            this.gridColumn30.Caption = FrmMain.GetWord("Label_82");
            this.gridColumn31.Caption = FrmMain.GetWord("LineTotal");
            this.gridColumn32.Caption = this.gridColumn18.Caption;
            this.gridColumn33.Caption = this.gridColumn11.Caption;
            this.gridColumn34.Caption = FrmMain.GetWord("Employee_ID");
            this.gridColumn35.Caption = FrmMain.GetWord("Paid");
            this.gridColumn36.Caption = FrmMain.GetWord("Check_Details");
            this.gridColumn37.Caption = FrmMain.GetWord("Total_Sales_Amount");
            this.gridColumn38.Caption = FrmMain.GetWord("Invoice_Listing");
            this.gridColumn39.Caption = FrmMain.GetWord("Payment_Listing");
            this.gridColumn40.Caption = FrmMain.GetWord("G_ID");
            this.gridColumn41.Caption = FrmMain.GetWord("inventory_Description_Col");
            // Start of a chain: gridColumn42 copies gridColumn20 (set from Aging_N_Label_11), and
            // pivotGridField11 later copies gridColumn42, so all three show the same text.
            this.gridColumn42.Caption = this.gridColumn20.Caption;
            this.gridColumn43.Caption = this.gridColumn21.Caption;
            this.gridColumn44.Caption = this.gridColumn22.Caption;
            this.gridColumn45.Caption = this.gridColumn23.Caption;
            this.gridColumn46.Caption = this.gridColumn24.Caption;
            this.gridColumn47.Caption = this.gridColumn25.Caption;
            this.gridColumn48.Caption = this.gridColumn26.Caption;
            this.gridColumn49.Caption = FrmMain.GetWord("Invetory_Sale_Qty");
            this.gridColumn50.Caption = FrmMain.GetWord("Amount");
            this.gridColumn51.Caption = this.gridColumn29.Caption;
            this.gridColumn52.Caption = FrmMain.GetWord("Customer_ID");
            this.gridColumn53.Caption = FrmMain.GetWord("Total_Cost");
            this.gridColumn54.Caption = this.gridColumn11.Caption;
            this.gridColumn55.Caption = FrmMain.GetWord("Employee_ID");
            this.gridColumn58.Caption = FrmMain.GetWord("Receive_Tot");
            this.gridColumn59.Caption = FrmMain.GetWord("Label_85");
            this.gridColumn56.Caption = this.gridColumn37.Caption;
            this.gridColumn57.Caption = this.gridColumn38.Caption;
            this.gridColumn60.Caption = FrmMain.GetWord("Diff");
            this.gridColumn61.Caption = this.gridColumn40.Caption;
            this.gridColumn62.Caption = FrmMain.GetWord("Label_62");
            this.gridColumn63.Caption = this.gridColumn41.Caption;
            this.gridColumn64.Caption = FrmMain.GetWord("GROUP_PRICE");
            this.gridColumn65.Caption = this.gridColumn9.Caption;
            this.gridColumn109.Caption = this.gridColumn10.Caption;
            this.gridColumn66.Caption = FrmMain.GetWord("Qty");
            this.gridColumn67.Caption = FrmMain.GetWord("W_padding");
            this.gridColumn68.Caption = FrmMain.GetWord("Caption_Key_1");
            this.gridColumn69.Caption = FrmMain.GetWord("Caption_Key_2");
            this.gridColumn70.Caption = FrmMain.GetWord("Caption_Key_3");
            this.gridColumn71.Caption = FrmMain.GetWord("Caption_Key_4");
            this.gridColumn72.Caption = FrmMain.GetWord("Caption_Key_5");
            this.gridColumn73.Caption = FrmMain.GetWord("Caption_Key_6");
            this.gridColumn74.Caption = FrmMain.GetWord("Caption_Key_7");
            this.gridColumn75.Caption = FrmMain.GetWord("Caption_Key_8");
            this.gridColumn76.Caption = FrmMain.GetWord("Label_1181");
            this.gridColumn77.Caption = FrmMain.GetWord("Employee_ID");
            this.gridColumn78.Caption = FrmMain.GetWord("Caption_Key_9");
            this.gridColumn79.Caption = FrmMain.GetWord("Aging_Label_11");
            this.gridColumn80.Caption = FrmMain.GetWord("SoNo");
            this.gridColumn81.Caption = FrmMain.GetWord("Caption_Key_10");
            this.gridColumn82.Caption = FrmMain.GetWord("Caption_Key_11");
            this.gridColumn83.Caption = FrmMain.GetWord("Branch");
            this.gridColumn84.Caption = FrmMain.GetWord("Customer_Name");
            this.gridColumn85.Caption = this.gridColumn66.Caption;
            this.gridColumn86.Caption = this.gridColumn67.Caption;
            this.gridColumn87.Caption = this.gridColumn76.Caption;
            this.gridColumn107.Caption = this.gridColumn9.Caption;
            this.gridColumn108.Caption = this.gridColumn10.Caption;
            this.gridColumn88.Caption = this.gridColumn66.Caption;
            this.gridColumn89.Caption = this.gridColumn67.Caption;
            this.gridColumn90.Caption = this.gridColumn68.Caption;
            this.gridColumn91.Caption = this.gridColumn70.Caption;
            this.gridColumn92.Caption = this.gridColumn71.Caption;
            this.gridColumn93.Caption = FrmMain.GetWord("G_ID");
            this.gridColumn94.Caption = this.gridColumn74.Caption;
            this.gridColumn95.Caption = this.gridColumn75.Caption;
            this.gridColumn96.Caption = this.gridColumn76.Caption;
            this.gridColumn97.Caption = this.gridColumn78.Caption;
            this.gridColumn98.Caption = this.gridColumn79.Caption;
            this.gridColumn99.Caption = this.gridColumn80.Caption;
            this.gridColumn100.Caption = this.gridColumn81.Caption;
            this.gridColumn101.Caption = this.gridColumn82.Caption;
            this.gridColumn102.Caption = this.gridColumn83.Caption;
            this.gridColumn103.Caption = this.gridColumn84.Caption;
            this.gridColumn104.Caption = this.gridColumn85.Caption;
            this.gridColumn105.Caption = this.gridColumn86.Caption;
            this.gridColumn106.Caption = this.gridColumn87.Caption;
            // The pivot fields copy captions from grid columns 42 and 43, which were themselves
            // copied from columns 20 and 21 above.
            this.pivotGridField11.Caption = this.gridColumn42.Caption;
            this.pivotGridField12.Caption = this.gridColumn43.Caption;
            this.gridColumn110.Caption = FrmMain.GetWord("Caption_Key_12");
            this.gridColumn111.Caption = FrmMain.GetWord("Caption_Key_13");
            this.gridColumn112.Caption = this.gridColumn20.Caption;
            this.gridColumn113.Caption = this.gridColumn21.Caption;
            this.gridColumn114.Caption = this.gridColumn22.Caption;
            this.gridColumn115.Caption = this.gridColumn29.Caption;
            this.gridColumn116.Caption = this.gridColumn23.Caption;
            this.gridColumn117.Caption = this.gridColumn24.Caption;
            this.gridColumn118.Caption = this.gridColumn26.Caption;
            // Captions are built by appending a fixed suffix to another column's caption, for
            // example gridColumn24's text followed by the suffix.
            this.gridColumn119.Caption = this.gridColumn24.Caption + "[SUFFIX1]";
            this.gridColumn120.Caption = this.gridColumn22.Caption + "[SUFFIX2]";
            this.gridColumn121.Caption = this.gridColumn29.Caption + "[SUFFIX2]";
            this.gridColumn122.Caption = this.gridColumn23.Caption;
            this.gridColumn123.Caption = this.gridColumn24.Caption;
            this.gridColumn124.Caption = this.gridColumn26.Caption;
            this.gridColumn125.Caption = this.gridColumn24.Caption + "[SUFFIX1]";
            this.gridColumn126.Caption = this.gridColumn32.Caption;
            this.gridColumn127.Caption = this.gridColumn9.Caption;
            this.gridColumn128.Caption = this.gridColumn10.Caption;
            this.gridColumn129.Caption = this.gridColumn15.Caption;
            this.gridColumn130.Caption = "[CAPTION1]";
            this.gridColumn131.Caption = this.gridColumn110.Caption + "[SUFFIX1]";
            this.gridColumn132.Caption = this.gridColumn11.Caption;
            // gridColumn135 is assigned first because gridColumn133, 134 and 136 copy its caption
            // immediately afterwards.
            this.gridColumn135.Caption = FrmMain.GetWord("Caption_Key_14");
            this.gridColumn133.Caption = this.gridColumn135.Caption;
            this.gridColumn134.Caption = this.gridColumn135.Caption;
            this.gridColumn136.Caption = this.gridColumn135.Caption;
            // Columns 143 and 144 are set before columns 137 to 142, which alternate between
            // copying them.
            this.gridColumn143.Caption = FrmMain.GetWord("Caption_Key_15");
            this.gridColumn144.Caption = FrmMain.GetWord("Caption_Key_16");
            this.gridColumn137.Caption = this.gridColumn143.Caption;
            this.gridColumn138.Caption = this.gridColumn144.Caption;
            this.gridColumn139.Caption = this.gridColumn143.Caption;
            this.gridColumn140.Caption = this.gridColumn144.Caption;
            this.gridColumn141.Caption = this.gridColumn143.Caption;
            this.gridColumn142.Caption = this.gridColumn144.Caption;
            this.gridColumn145.Caption = FrmMain.GetWord("Caption_Key_10");
            this.gridColumn146.Caption = FrmMain.GetWord("Caption_Key_17");

            // When the application font has changed, control sizes are saved first. Each control
            // in the top panel then gets the new font and a Tag of its bounds joined with '@'; a
            // control at left 10, top 20, width 100 and height 24 gets "10@20@100@24".
            if (FrmMain.pbFontChange)
            {
                this.gp.ControlsSizeSave(this, this.intFormWidth, this.intFormHeight);

                foreach (Control control1 in this.splitContainerControl3.Panel1.Controls)
                {
                    control1.Font = FrmMain.pfFont;
                    control1.Tag = control1.Left + "@" + control1.Top + "@" + control1.Width + "@" + control1.Height;
                }
            }
        }

        /// <summary>
        /// Redraws the toolbar for the current state and shows the alInventory count in the main
        /// status bar, formatted with FrmMain.pszNumberF.
        /// </summary>
        private void FrmArappMinvoice_RefreshBindingContext(object sender, EventArgs e)
        {
            this.RefreshTbrState(this.ButtomToolbarState);
            FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ":" + this.alInventory.Count.ToString(FrmMain.pszNumberF);
        }

        private void SetSqlcommand()
        {
            // Both parameters are typed as DbType.DateTime on DbSqlcommand.
            this.dbComm.SetParameter(this.DbSqlcommand, "@FromD", DbType.DateTime, 0);
            this.dbComm.SetParameter(this.DbSqlcommand, "@ToD", DbType.DateTime, 0);
        }

        private void RefreshTbrState(LorveNiaEnum.RefreshToolbarText Btn)
        {
            // Delegates to GeneralPurpose.RefreshColor with an empty third argument.
            this.gp.RefreshColor(this, Btn, "");
        }

        //测试locl方法.
        private void RepaintParent()
        {
            // Sets the parent's back colour to AliceBlue and straight back to the saved value. The
            // net colour is unchanged, but the property is assigned twice.
            Color GetBackColor_0 = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = GetBackColor_0;
        }

        /// <summary>
        /// Closing handler: saves the form state, writes layouts to the registry, sets the main
        /// form's menu and toolbar refresh flags, and repaints the parent before disposing.
        /// </summary>
        private void FrmInventoryReportsM_Closing(object sender, CancelEventArgs e)
        {
            GeneralPurpose gp = this.gp;
           
            // Form state is saved with the width and height kept in intFormWidth and
            // intFormHeight.
            gp.SaveFormState(this, this.intFormWidth, this.intFormHeight);
            {
                // True selects the registry-save branch of EnableRefreshAll, which stores the
                // pivot grid and all nine grid views.
                this.EnableRefreshAll(true);
                FrmMain.pbMenu = true;
                FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionProductsRM;
                FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
                this.RepaintParent();
                // Dispose runs inside the Closing handler, after the flags for the main form have
                // been set.
                base.Dispose();
            }
        }

        /// <summary>
        /// Switches between saving and restoring. With true it writes each layout to a registry
        /// key; with false it snapshots each grid view into its stream and then loads the registry
        /// layouts. The pivot grid is never copied into a stream, so Restore_Layout does not affect
        /// it.
        /// </summary>
        private void EnableRefreshAll(bool isSaveState)
        {
            if (isSaveState)
            {
                this.pivotGridControl1.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.pivotGridControl1.Name);
                this.GridView2.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView2.Name);
                this.GridView3.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView3.Name);
                this.GridView4.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView4.Name);
                this.GridView5.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView5.Name); 
                this.GridView8.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView8.Name);
                this.GridView9.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView9.Name);
                this.GridView10.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView10.Name);
                this.GridView11.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView11.Name);
                this.GridView14.SaveLayoutToRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView14.Name);
            }
            else
            {
                // Each stream is rewound before saving so the snapshot is written from the start.
                // It is rewound again afterwards so a later RestoreLayoutFromStream reads it from
                // the beginning.
                this.gridView2LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView2.SaveLayoutToStream(this.gridView2LayoutStream);
                this.gridView2LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView3LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView3.SaveLayoutToStream(this.gridView3LayoutStream);
                this.gridView3LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView4LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView4.SaveLayoutToStream(this.gridView4LayoutStream);
                this.gridView4LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView5LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView5.SaveLayoutToStream(this.gridView5LayoutStream);
                this.gridView5LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView8LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView8.SaveLayoutToStream(this.gridView8LayoutStream);
                this.gridView8LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView9LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView9.SaveLayoutToStream(this.gridView9LayoutStream);
                this.gridView9LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView10LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView10.SaveLayoutToStream(this.gridView10LayoutStream);
                this.gridView10LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView11LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView11.SaveLayoutToStream(this.gridView11LayoutStream);
                this.gridView11LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.gridView14LayoutStream.Seek(0L, SeekOrigin.Begin);
                this.GridView14.SaveLayoutToStream(this.gridView14LayoutStream);
                this.gridView14LayoutStream.Seek(0L, SeekOrigin.Begin);
                // The registry keys are built as "SOFTWARE/TORSATEC/AR/" + form Text + control
                // Name, with no separator between Text and Name. The key therefore depends on the
                // form caption: if the caption changes, a different key is read and the earlier
                // saved layout is not picked up.
                this.pivotGridControl1.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.pivotGridControl1.Name);
                
                this.GridView2.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView2.Name);
                this.GridView3.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView3.Name);
                this.GridView4.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView4.Name);
                this.GridView5.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView5.Name);
                this.GridView8.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView8.Name);
                this.GridView9.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView9.Name);
                this.GridView10.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView10.Name);
                this.GridView11.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView11.Name);
                this.GridView14.RestoreLayoutFromRegistry(@"SOFTWARE/TORSATEC/AR/" + this.Text + this.GridView14.Name);
            }
        }

        /// <summary>
        /// Adds a Restore_Layout item only to the group panel menu (GridMenuType.Group); other menu
        /// types are left unchanged. The menu object is stored in the item's Tag.
        /// </summary>
        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType == GridMenuType.Group)
            {
                GridViewGroupPanelMenu Menu = e.Menu as GridViewGroupPanelMenu;
                DXMenuItem item = new DXMenuItem("Restore_Layout", new EventHandler(this.RestoreMenuItem));
                item.Tag = e.Menu;
                Menu.Items.Add(item);
            }
        }


        //还原
        
        private void RestoreMenuItem(object sender, EventArgs e)
        {
            // The Tag is read, but the replay below covers all nine grid views, not just the one
            // whose menu was opened.
            DXMenuItem item = sender as DXMenuItem;
            object ob = item.Tag;
            // Each stream is rewound before RestoreLayoutFromStream reads the snapshot taken at
            // load. It is rewound again afterwards so the menu item can be used repeatedly and
            // still replay the same layout.
            this.gridView2LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView2.RestoreLayoutFromStream(this.gridView2LayoutStream);
            this.gridView2LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView3LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView3.RestoreLayoutFromStream(this.gridView3LayoutStream);
            this.gridView3LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView4LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView4.RestoreLayoutFromStream(this.gridView4LayoutStream);
            this.gridView4LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView5LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView5.RestoreLayoutFromStream(this.gridView5LayoutStream);
            this.gridView5LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView8LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView8.RestoreLayoutFromStream(this.gridView8LayoutStream);
            this.gridView8LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView9LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView9.RestoreLayoutFromStream(this.gridView9LayoutStream);
            this.gridView9LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView10LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView10.RestoreLayoutFromStream(this.gridView10LayoutStream);
            this.gridView10LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView11LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView11.RestoreLayoutFromStream(this.gridView11LayoutStream);
            this.gridView11LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.gridView14LayoutStream.Seek(0L, SeekOrigin.Begin);
            this.GridView14.RestoreLayoutFromStream(this.gridView14LayoutStream);
            this.gridView14LayoutStream.Seek(0L, SeekOrigin.Begin);
        }
    }
}
