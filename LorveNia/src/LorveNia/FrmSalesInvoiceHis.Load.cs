/*
 * Prepares the sales-invoice history form when it loads: it fills lookup lists and datasets,
 * builds the SQL commands, applies FrmMain's colours and localized captions, sets a default date
 * range and then fills the grid. The Load handler creates five commands on FrmMain.ConnectionDb.
 * It calls InitializeCommands to give them their SQL and parameters, opening that connection only
 * if it was closed and closing it again before UpdateGridView runs. InitializeCommands picks query
 * variants by database type and by whether rows are limited to the user's location or salesman.
 * LoadLabel sets captions and tooltips, with several controls copying text set just above them.
 * The style-changed handler re-runs the resize once after leaving a non-maximized state.
 */
namespace LorveNia {
   using System;
   using System.Data;
   using System.Data.Common;
   using System.Data.Odbc;
   using System.Windows.Forms;
   using System.Data.OleDb;
   using System.Collections;
   using System.Drawing.Drawing2D;
   using ICSharpCode.SharpZipLib.Zip;

   using DevExpress.XtraGrid.Views.Grid;
   using DevExpress.XtraGrid.Columns;
   using SpreadsheetGear;
   using SpreadsheetGear.Advanced.Cells;

   public partial class FrmSalesInvoiceHis : LorveNia.MDIForm {
      /// <summary>
      /// Steps run in a fixed order. The command objects are created and connected before
      /// InitializeCommands gives them text, the lookup lists are filled before they are bound, and
      /// boInitial is cleared only at the very end, after the resize and GeneralList have run.
      /// </summary>
      private void FrmSalesInvoiceHis_Load(object sender, System.EventArgs e) {
         // Customer and inventory lookup tables are filled into the form's datasets before any
         // control is bound to them.
         GeneralPurpose.GetCustomerTable(dsCommon.Buyer);
         GeneralPurpose.GetInventorySI(dsInventory.Inventory);
         // Header labels and the three group boxes take the colours held in FrmMain rather than
         // their designer colours.
         labelcontrol36.BackColor = FrmMain.pcButtonColor;
         labelcontrol37.BackColor = FrmMain.pcButtonColor;
         labelcontrol38.BackColor = FrmMain.pcButtonColor;
         labelcontrol1.BackColor = FrmMain.pcButtonColor;
         labelcontrol36.ForeColor = FrmMain.pcForeColor;
         labelcontrol37.ForeColor = FrmMain.pcForeColor;
         labelcontrol38.ForeColor = FrmMain.pcForeColor;
         labelcontrol1.ForeColor = FrmMain.pcForeColor;
         groupBox2.BackColor = FrmMain.pcMainBackColor;
         groupControl1.BackColor = FrmMain.pcMainBackColor;
         groupBox4.BackColor = FrmMain.pcMainBackColor;
         // All five commands come from cfgConfigPath.GetCommand and share FrmMain.ConnectionDb.
         // Their SQL and parameters are set later in InitializeCommands, so none of them may be
         // executed before that call, except cmdCustomerSql, whose text is assigned inline below.
         cmdCustomerSql = cfgConfigPath.GetCommand();
         cmdNormalSql = cfgConfigPath.GetCommand();
         cmdInventorySql = cfgConfigPath.GetCommand();
         cmdJobSql = cfgConfigPath.GetCommand();
         cmdMultiSql = cfgConfigPath.GetCommand();
         cmdCustomerSql.Connection = FrmMain.ConnectionDb;
         cmdNormalSql.Connection = FrmMain.ConnectionDb;
         cmdInventorySql.Connection = FrmMain.ConnectionDb;
         cmdJobSql.Connection = FrmMain.ConnectionDb;
         cmdMultiSql.Connection = FrmMain.ConnectionDb;
         // Clone copies only the schema of TaxData1, not its rows. The listed columns are then
         // dropped, leaving dtTax with TaxData1's remaining columns. Removing a name that is not
         // in the schema throws ArgumentException, so this list must track TaxData1.
         dtTax = dsCommon.TaxData1.Clone();
         dtTax.Columns.Remove("STOCK NO");
         dtTax.Columns.Remove("TAX NUMBER");
         dtTax.Columns.Remove("EXCISE NAME");
         dtTax.Columns.Remove("TAX FORMULA");
         dtTax.Columns.Remove("TAX VALUE");
         dtTax.Columns.Remove("EXCISE VALUE");
         dtTax.Columns.Remove("DISCOUNT RATIO");
         dtTax.Columns.Remove("TAX TYPE");
         dtTax.Columns.Remove("EXCISE TYPE");
         dtTax.Columns.Remove("G/L INDICATOR");
         dtTax.Columns.Remove("G/L NUMBER");
         dtTax.Columns.Remove("G/L COST CENTER");
         dtTax.Columns.Remove("G/L CAPTION");
         dtTax.Columns.Remove("TAX ROUNDING");
         // Each entry pairs a key with a localized caption. The first entry has an empty key,
         // followed by six keyed entries, and the list is bound to repositoryItemLookUpEdit1.
         miscList.Add(new MiscTable("", FrmMain.GetWord("70812")));
         miscList.Add(new MiscTable("1", FrmMain.GetWord("17658")));
         miscList.Add(new MiscTable("17278", FrmMain.GetWord("17644")));
         miscList.Add(new MiscTable("17276", FrmMain.GetWord("17638")));
         miscList.Add(new MiscTable("17282", FrmMain.GetWord("17640")));
         miscList.Add(new MiscTable("70814", FrmMain.GetWord("70804")));
         miscList.Add(new MiscTable("17280", FrmMain.GetWord("17698")));
         repositoryItemLookUpEdit1.DataSource = miscList;
         FrmMain.SetGridViewFont(gridView1);
         FrmMain.SetGridViewFont(gridView3);
         FrmMain.SetGridViewFont(gridView2);
         // The column is set explicitly in both branches, so its visibility follows
         // FrmMain.pbIsParallel and not the designer setting.
         if (FrmMain.pbIsParallel) {
            bandedGridColumn40.Visible = true;
         } else {
            bandedGridColumn40.Visible = false;
         }
         // Splash progress rises in steps up to 100 during the load, and the splash is disposed
         // once the grid has been filled.
         FrmSplash.piProgress = 30;
         FrmSplash.Refresh();
         rptReport = new DevExpress.XtraReports.UI.XtraReport();

         // Both option sets are given the same alColumnHeader list, which then becomes the data
         // source of comboBoxEdit2.
         GeneralPurpose.SetComboBoxRep("COLUMN HEADER", alColumnHeader);
         GeneralPurpose.SetComboBoxRep("REPORT COLUMN", alColumnHeader);
         comboBoxEdit2.DataSource = alColumnHeader;
         // Five entries are built from one localized word plus the suffixes "/ 1 " to "/ 5 ".
         // Index 0 is selected, so the first entry is the default.
         string lsWord = FrmMain.GetWord("40405");
         comboBoxEdit3.Items.Add(lsWord + "/ 1 ");
         comboBoxEdit3.Items.Add(lsWord + "/ 2 ");
         comboBoxEdit3.Items.Add(lsWord + "/ 3 ");
         comboBoxEdit3.Items.Add(lsWord + "/ 4 ");
         comboBoxEdit3.Items.Add(lsWord + "/ 5 ");
         comboBoxEdit3.SelectedIndex = 0;
         // alJob is filled from "JOB" data when FrmMain.pbIsJob is set and from "TERM" data
         // otherwise. alJob1 is a shallow ArrayList copy taken afterwards, so the two bindings
         // hold separate lists that share the same element objects.
         if (FrmMain.pbIsJob) {
            GeneralPurpose.SetComboBoxData("JOB", alJob);
         } else {
            GeneralPurpose.SetComboBoxData("TERM", alJob);
         }
         alJob1 = (ArrayList)alJob.Clone();
         // The connection is opened only if it is closed. It is closed again further down whatever
         // state it was found in.
         if (FrmMain.ConnectionDb.State == ConnectionState.Closed) {
            FrmMain.ConnectionDb.Open();
         }
         // Loads employees whose account-manager flag equals FrmMain.pszFalse, ordered by name. A
         // failing query is swallowed, leaving dsCommon.Employee as it was.
         cmdCustomerSql.CommandText = "SELECT [ID], [NAME] FROM [EMPLOYEE] WHERE [ACCOUNT MANAGER] = " + FrmMain.pszFalse + " ORDER BY [NAME]";
         try {
            dsCommon.Employee.Load(cmdCustomerSql.ExecuteReader());
         } catch {};
         // The "HEAD" source fills five separate level lists and "ATTENTION" fills three, so each
         // binding gets its own list.
         FrmMain.SetComboBoxData("CUSTOMER", alCompany);
         FrmMain.SetComboBoxData("GROUP", alGroup);
         FrmMain.SetComboBoxData("TRADE", alTrade);
         FrmMain.SetComboBoxData("HEAD", alLevel1);
         FrmMain.SetComboBoxData("HEAD", alLevel2);
         FrmMain.SetComboBoxData("HEAD", alLevel3);
         FrmMain.SetComboBoxData("HEAD", alLevel4);
         FrmMain.SetComboBoxData("HEAD", alLevel5);
         FrmMain.SetComboBoxData("ATTENTION", alAttention1);
         FrmMain.SetComboBoxData("ATTENTION", alAttention2);
         FrmMain.SetComboBoxData("ATTENTION", alAttention3);
         FrmMain.SetComboBoxData("LOCATION", alLocation);
         FrmMain.SetComboBoxData("ID", alCurrency);
         FrmMain.SetComboBoxData("BANK", alBank);
         FrmMain.SetComboBoxData("PAYMENT", alPayment);
         // A shallow copy, so the list bound to searchLookUpEdit3 can change without altering the
         // item set of FrmMain.parlAllocation.
         alSalesman = (ArrayList)FrmMain.parlAllocation.Clone();
         searchLookUpEdit3.DataSource = alSalesman;
         // The view is sorted on column "0" while miscTable is built, so entries go in order of
         // that column. It is then re-sorted on column "1" and left that way.
         dvYesNoList.Sort = "0";
         miscTable.Add(new MiscTable(string.Empty, FrmMain.GetWord("70811")));
         // Each row's column "1" becomes the key and its column "0" the caption, after the
         // empty-key entry added just above.
         for (int i = 0; i < dvYesNoList.Count; i++) {
            miscTable.Add(new MiscTable(dvYesNoList[i]["1"].ToString(), dvYesNoList[i]["0"].ToString()));
         }
         dvYesNoList.Sort = "1";
         comboBoxEdit7.DataSource = alJob;
         repositoryItemMemoEdit2.DataSource = alTrade;
         comboBoxEdit5.DataSource = alLocation;
         repositoryItemLookUpEdit4.DataSource = alLevel3;
         repositoryItemLookUpEdit3.DataSource = alLevel3;
         repositoryItemLookUpEdit5.DataSource = alJob1;
         repositoryItemLookUpEdit7.DataSource = alCompany;
         repositoryItemLookUpEdit8.DataSource = alGroup;
         // Must follow the command creation above, because it assigns the SQL text and parameters
         // of cmdNormalSql, cmdInventorySql, cmdJobSql and cmdMultiSql.
         this.InitializeCommands();
         FrmSplash.piProgress = 40;
         FrmSplash.Refresh();
         FrmSplash.piProgress = 60;
         FrmSplash.Refresh();
         // Every language except ZH_CN reads the [英] column, and ZH_CN reads [中]. Both alias it as
         // NAME and add a constant MANDATORY column equal to FrmMain.pszFalse.
         if (FrmMain.psLanguage != "ZH_CN") {
            cmdCustomerSql.CommandText = "SELECT [項目] AS [ITEM], [英] AS [NAME], " + FrmMain.pszFalse + " AS [MANDATORY] FROM [SALES INVOICE ITEM] ORDER BY [ITEM]";
         } else {
            cmdCustomerSql.CommandText = "SELECT [項目] AS [ITEM], [中] AS [NAME], " + FrmMain.pszFalse + " AS [MANDATORY] FROM [SALES INVOICE ITEM] ORDER BY [ITEM]";
         }
         // Each row becomes an AccTable of the trimmed item and name. A row that throws while
         // being converted or added is skipped silently, and the reader is closed before the
         // command is reused.
         DbDataReader loDataReader = cmdCustomerSql.ExecuteReader();
         while (loDataReader.Read()) {
            try {
               alLabel.Add(new AccTable(loDataReader[0].ToString().Trim(), loDataReader[1].ToString().Trim()));
            } catch {
            }
         }
         loDataReader.Close();
         // Misc rows whose system code starts with SA are appended after the entries already in
         // miscTable. comboBoxEdit6 therefore lists the empty entry, then the yes/no rows, then
         // these rows ordered by ID.
         cmdCustomerSql.CommandText = "SELECT [ID], [NAME] FROM [MISC] WHERE [SYSTEM CODE] LIKE 'SA%' ORDER BY 1";
         loDataReader = cmdCustomerSql.ExecuteReader();
         while (loDataReader.Read()) {
            try {
               miscTable.Add(new MiscTable(loDataReader[0].ToString().Trim(), loDataReader[1].ToString().Trim()));
            } catch {
            }
         }
         loDataReader.Close();
         comboBoxEdit6.DataSource = miscTable;
         FrmSplash.piProgress = 70;
         FrmSplash.Refresh();
         FrmSplash.piProgress = 75;
         FrmSplash.Refresh();
         comboBoxEdit1.DataSource = alCurrency;
         comboBoxEdit4.DataSource = alLabel;
         // The whole tax table is loaded into dsCommon.TaxTable, and any failure is ignored.
         cmdCustomerSql.CommandText = "SELECT * FROM [TAX TABLE]";
         try {
            dsCommon.TaxTable.Load(cmdCustomerSql.ExecuteReader());
         } catch {
         }
         FrmSplash.piProgress = 80;
         FrmSplash.Refresh();
         // The sort is set before the first grid update further down.
         dvOrder.Sort = "INVOICE NUMBER";
         FrmMain.ConnectionDb.Close();
         meTabPageRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptPrintAttach;
         FrmSplash.Refresh();
         System.Windows.Forms.Cursor.Current = Cursors.Default;
         boRefresh = true;
         // The default range starts on day 1 of the month three months before FrmMain.pdDate. From
         // day 20, AddMonths(-3) keeps day 20 and subtracting 19 days gives day 1. From day 31
         // into a 30-day month, AddMonths clamps to day 30, and subtracting 29 days gives day 1.
         DateTime loDate = FrmMain.pdDate.AddMonths(-3);
         loDate = loDate.AddDays((loDate.Day - 1) * -1);
         dEditFromDate.Value = loDate;
         dEditToDate.Value = FrmMain.pdDate;
         // The second pair of pickers gets the same range with the time part dropped.
         dEditFromDate2.Value = dEditFromDate.Value.Date;
         dEditToDate2.Value = dEditToDate.Value.Date;
         tcMain.BringToFront();
         UpdateGridView();
         FrmSplash.piProgress = 100;
         FrmSplash.Refresh();
         // Colours are captured only after the theme and layout steps above have been applied.
         pcBackColor = this.BackColor;
         pcBackColor2 = checkBox1.BackColor;
         RefreshToolbar(meTabPageRefresh);
         FrmSplash.Dispose();
         // Selecting page 1 and then page 0 visits the second page once before leaving the first
         // page active.
         xtraTabControl1.SelectedTabPageIndex = 1;
         xtraTabControl1.SelectedTabPageIndex = 0;
         // The handler is attached before GetFormState, so any size change made while the saved
         // state is restored already runs Form_Resize.
         this.SizeChanged += new System.EventHandler(this.Form_Resize);
         GeneralPurpose.GetFormState(this);
         RecordSelectProcess(false);
         // When the main window is maximized, Form_Resize is called directly once.
         if (FrmMain.pbIsMaximized) {
            Form_Resize(this, new EventArgs());
         }
         // Unless FrmMain.pbIsUpdateAC is set, the currency and label combos are disabled and two
         // bands are hidden.
         if (!FrmMain.pbIsUpdateAC) {
            GeneralList();
         }
         boInitial = false;
      }

      /// <summary>
      /// Switches the form to a reduced view. It disables the currency combo (comboBoxEdit1) and
      /// the label combo (comboBoxEdit4) and hides gridBand67 and gridBand69. Nothing in this file
      /// turns them back on.
      /// </summary>
      private void GeneralList() {
         this.comboBoxEdit1.Enabled = false;
         this.comboBoxEdit4.Enabled = false;
         gridBand67.Visible = false;
         this.gridBand69.Visible = false;
      }

      /// <summary>
      /// Sets texts, captions and tooltips from FrmMain.GetWord ids. Several controls copy the text
      /// of a control assigned earlier, so each source must stay above its copy. Public, and not
      /// called from this file.
      /// </summary>
      public void LoadLabel() {
         labelControl1.Text = FrmMain.GetWord("70761");
         labelControl2.Text = FrmMain.GetWord("70753");
         labelControl3.Text = FrmMain.GetWord("70749");
         memoEdit1.Text = FrmMain.GetWord("30804");
         // Copies labelControl1's text, so it depends on the assignment above.
         memoEdit2.Text = labelControl1.Text;
         labelcontrol30.Text = FrmMain.GetWord("70735");
         labelcontrol36.Text = FrmMain.GetWord("31150");
         labelcontrol37.Text = FrmMain.GetWord("31144");
         labelcontrol38.Text = FrmMain.GetWord("30804");
         labelcontrol1.Text = FrmMain.GetWord("30804");
         labelcontrol39.Text = FrmMain.GetWord("70770");
         labelcontrol2.Text = FrmMain.GetWord("30800");
         labelcontrol3.Text = FrmMain.GetWord("30786");
         labelcontrol4.Text = FrmMain.GetWord("30780");
         labelcontrol5.Text = FrmMain.GetWord("30782");
         labelcontrol6.Text = FrmMain.GetWord("30840");
         labelcontrol7.Text = FrmMain.GetWord("30826");
         labelcontrol8.Text = FrmMain.GetWord("30820");
         labelcontrol10.Text = FrmMain.GetWord("30822");
         labelcontrol9.Text = FrmMain.GetWord("30816");
         labelcontrol11.Text = FrmMain.GetWord("30804");
         labelcontrol12.Text = FrmMain.GetWord("30804") + " (LC)";
         labelcontrol13.Text = FrmMain.GetWord("30730");
         labelcontrol14.Text = FrmMain.GetWord("30732");
         labelcontrol15.Text = FrmMain.GetWord("30726");
         labelcontrol16.Text = FrmMain.GetWord("30712");
         labelcontrol18.Text = FrmMain.GetWord("30771");
         memoEdit3.Text = FrmMain.GetWord("4600");
         labelcontrol27.Text = memoEdit3.Text;
         memoEdit4.Text = FrmMain.GetWord("30753");
         labelcontrol35.Text = FrmMain.GetWord("30734");
         // These bands reuse label and memo texts assigned above instead of looking the words up
         // again.
         gridBand21.Caption = labelControl3.Text;
         gridBand22.Caption = labelcontrol30.Text;
         gridBand23.Caption = FrmMain.GetWord("30828");
         gridBand24.Caption = FrmMain.GetWord("30747");
         gridBand25.Caption = memoEdit1.Text;
         gridBand26.Caption = FrmMain.GetWord("30796");
         gridBand27.Caption = FrmMain.GetWord("31062");
         gridBand29.Caption = labelControl2.Text;
         gridBand30.Caption = FrmMain.GetWord("30853");
         gridBand31.Caption = FrmMain.GetWord("70989");
         gridBand32.Caption = FrmMain.GetWord("70975");
         gridBand33.Caption = FrmMain.GetWord("71377");
         gridBand34.Caption = FrmMain.GetWord("71371");
         gridBand35.Caption = FrmMain.GetWord("71391");
         gridBand36.Caption = FrmMain.GetWord("30840");
         gridBand38.Caption = FrmMain.GetWord("30786");
         gridBand45.Caption = labelcontrol9.Text;
         gridBand46.Caption = FrmMain.GetWord("71333");
         gridBand47.Caption = FrmMain.GetWord("71379");
         gridBand48.Caption = FrmMain.GetWord("71381");
         labelControl20.Text = FrmMain.GetWord("30742");
         labelControl21.Text = FrmMain.GetWord("30744");
         memoEdit5.Text = FrmMain.GetWord("30916");
         groupBox2.Text = FrmMain.GetWord("30906");
         groupControl1.Text = FrmMain.GetWord("30956");
         groupBox4.Text = FrmMain.GetWord("30950");
         labelcontrol46.Text = FrmMain.GetWord("71058");
         checkBox1.Text = FrmMain.GetWord("30722");
         simpleLabelItem2.Text = FrmMain.GetWord("71373");
         toolTipController1.SetToolTip(checkBox1, FrmMain.GetWord("71080"));
         toolTipController1.SetToolTip(simpleLabelItem1, FrmMain.GetWord("71074"));
         toolTipController1.SetToolTip(groupControl1, FrmMain.GetWord("30946"));
         toolTipController1.SetToolTip(comboBoxEdit2, FrmMain.GetWord("71060"));
         toolTipController1.SetToolTip(labelcontrol28, FrmMain.GetWord("30786"));
         toolTipController1.SetToolTip(labelcontrol31, FrmMain.GetWord("30786"));
         toolTipController1.SetToolTip(labelcontrol19, FrmMain.GetWord("97360") + " & " + memoEdit4.Text);
         toolTipController1.SetToolTip(labelcontrol27, FrmMain.GetWord("30804"));
         toolTipController1.SetToolTip(labelcontrol46, FrmMain.GetWord("30786"));
         // repositoryItemLookUpEdit4's two column captions are the source for the other four
         // lookups. Each lookup needs at least two columns, or the indexer throws.
         repositoryItemLookUpEdit4.Columns[0].Caption = FrmMain.GetWord("17124");
         repositoryItemLookUpEdit4.Columns[1].Caption = FrmMain.GetWord("17126");
         repositoryItemLookUpEdit3.Columns[0].Caption = repositoryItemLookUpEdit4.Columns[0].Caption;
         repositoryItemLookUpEdit3.Columns[1].Caption = repositoryItemLookUpEdit4.Columns[1].Caption;
         repositoryItemLookUpEdit7.Columns[0].Caption = repositoryItemLookUpEdit4.Columns[0].Caption;
         repositoryItemLookUpEdit7.Columns[1].Caption = repositoryItemLookUpEdit4.Columns[1].Caption;
         repositoryItemLookUpEdit8.Columns[0].Caption = repositoryItemLookUpEdit4.Columns[0].Caption;
         repositoryItemLookUpEdit8.Columns[1].Caption = repositoryItemLookUpEdit4.Columns[1].Caption;
         repositoryItemLookUpEdit5.Columns[0].Caption = repositoryItemLookUpEdit4.Columns[0].Caption;
         repositoryItemLookUpEdit5.Columns[1].Caption = repositoryItemLookUpEdit4.Columns[1].Caption;
         // GetWord returning null or empty falls back to a fixed English caption. Only these two
         // tab captions have such a fallback.
         string lsString = FrmMain.GetWord("17118");
         if (string.IsNullOrEmpty(lsString)) {
            lsString = "Coefficient 1";
         }
         xtraTabPage1.Text = lsString;
         lsString = FrmMain.GetWord("17137");
         if (string.IsNullOrEmpty(lsString)) {
            lsString = "Attention";
         }
         tabPage3.Text = lsString;
         gridBand1.Caption = FrmMain.GetWord("30908");
         gridBand3.Caption = FrmMain.GetWord("17283");
         gridBand5.Caption = FrmMain.GetWord("17170");
         gridBand7.Caption = FrmMain.GetWord("17125");
         gridBand9.Caption = FrmMain.GetWord("17106");
         bandedGridColumn40.Caption = FrmMain.GetWord("17208");
         gridBand13.Caption = FrmMain.GetWord("17122");
         gridBand15.Caption = FrmMain.GetWord("17288");
         gridBand17.Caption = FrmMain.GetWord("17112");
         gridBand19.Caption = FrmMain.GetWord("17290");
         gridBand61.Caption = FrmMain.GetWord("30826");
         gridBand62.Caption = FrmMain.GetWord("29676");
         gridBand63.Caption = FrmMain.GetWord("29678");
         gridBand64.Caption = FrmMain.GetWord("29672");
         gridBand65.Caption = memoEdit4.Text;
         // Built from gridBand3's caption plus " (Base)", so it must follow that assignment.
         gridBand66.Caption = gridBand3.Caption + " (Base)";
         // gridBand51 to gridBand60 mirror, in order, the captions of bands 1, 13, 15, 17, 19 and
         // 61 to 65 set above.
         gridBand51.Caption = gridBand1.Caption;
         gridBand52.Caption = gridBand13.Caption;
         gridBand53.Caption = gridBand15.Caption;
         gridBand54.Caption = gridBand17.Caption;
         gridBand55.Caption = gridBand19.Caption;
         gridBand56.Caption = gridBand61.Caption;
         gridBand57.Caption = gridBand62.Caption;
         gridBand58.Caption = gridBand63.Caption;
         gridBand59.Caption = gridBand64.Caption;
         gridBand60.Caption = gridBand65.Caption;
         gridBand20.Caption = FrmMain.GetWord("17140");
         gridBand16.Caption = FrmMain.GetWord("17135");
         gridBand18.Caption = FrmMain.GetWord("17137");
         gridBand67.Caption = FrmMain.GetWord("17326");
         gridBand68.Caption = FrmMain.GetWord("17268");
         gridBand69.Caption = FrmMain.GetWord("29590");
         // Control sizes are saved with dxValue1 and dyValue1 only when the font has been changed.
         if (FrmMain.pbFontChange) {
            GeneralPurpose.ControlsSizeSave(this, dxValue1, dyValue1);
         }
      }

      /// <summary>
      /// Runs the shared style handling. If boNoneMaximized is set and the main window is not
      /// maximized, it clears the flag and resizes once. It also makes sure groupBox3 is visible in
      /// every case.
      /// </summary>
      private void FrmSalesInvoiceHis_StyleChanged(object sender, System.EventArgs e) {
         Form_StyleChanged(sender, e);
         if (boNoneMaximized) {
            if (!FrmMain.pbIsMaximized) {
               boNoneMaximized = false;
               Form_Resize(sender, e);
            }
         }
         if (!groupBox3.Visible) {
            groupBox3.Visible = true;
         }
      }

      /// <summary>
      /// odbcCommand1 to odbcCommand4 use FrmMain.ConnectionStd, while the cmd* commands stay on
      /// ConnectionDb. Queries vary along two axes: piDatabase 1 versus any other value, and
      /// unrestricted versus filtered by lsTemp.
      /// </summary>
      private void InitializeCommands() {
         odbcCommand1.Connection = FrmMain.ConnectionStd;
         odbcCommand2.Connection = FrmMain.ConnectionStd;
         odbcCommand3.Connection = FrmMain.ConnectionStd;
         odbcCommand4.Connection = FrmMain.ConnectionStd;
         // Each discount total is quantity times price times its own discount value, and [DISCOUNT
         // TOTAL] uses [DISCOUNT VALUE4]. With quantity 10, price 5 and discount value 0.1,
         // [DISCOUNT TOTAL0] becomes 5. The single parameter is the invoice number.
         odbcCommand4.CommandText = "UPDATE [SALES INVOICE] SET [DISCOUNT TOTAL0] = [QUANTITY] * [PRICE] * [DISCOUNT VALUE], [DISCOUNT TOTAL1] = [QUANTITY] * [PRICE] * [DISCOUNT VALUE1], [DISCOUNT TOTAL2] = [QUANTITY] * [PRICE] * [DISCOUNT VALUE2], [DISCOUNT TOTAL3] = [QUANTITY] * [PRICE] * [DISCOUNT VALUE3], [DISCOUNT TOTAL] = [QUANTITY] * [PRICE] * [DISCOUNT VALUE4] WHERE [INVOICE NUMBER] = ?";
         odbcCommand4.Parameters.Add("INVOICE NUMBER", OdbcType.NVarChar, 15);
         string lsTemp = "";
         // Limits rows to the user's location when FrmMain.pbIsSOByLocation is set, otherwise to
         // the user's salesman id. The value is concatenated into the SQL inside single quotes.
         if (FrmMain.pbIsSOByLocation) {
            lsTemp = "[LOCATION] = '" + FrmMain.pszLocation + "'";
         } else {
            lsTemp = "[SALESMAN] = '" + FrmMain.psEmployee_id + "'";
         }
         if (FrmMain.piDatabase == 1) {
            // With no department restriction, or for a supervisor, rows are filtered by APPROVED
            // equal to FrmMain.pszSalesAuthority. Otherwise the approval test is dropped and the
            // lsTemp filter is used instead.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
               cmdNormalSql.CommandText = "SELECT [INVOICE DATE], [INVOICE NUMBER], [CURRENCY CODE], [EXCHANGE RATE], [SALESMAN], [BUYER ID], [REMARK 1], [REMARK 2], [NAME], [AMOUNT], [TAX TYPE], [TAX TOTAL], [NET TOTAL], [INVOICE STATUS], [FINISH], [REVISION], [TAX RATE], [REVISION NUMBER] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND [INVOICE DATE] >= ? AND [INVOICE DATE] <= ? AND [APPROVED] = " + FrmMain.pszSalesAuthority + " ORDER BY [INVOICE NUMBER]";
               cmdInventorySql.CommandText = "SELECT [INVOICE STATUS], [FINISH] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND [INVOICE NUMBER] = ? AND [APPROVED] = " + FrmMain.pszSalesAuthority;
               cmdJobSql.CommandText = "SELECT [JOB NUMBER], [JOB NAME], [JOB ID], [QUANTITY], [INVOICE NUMBER], [INVOICE DATE] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND [INVOICE DATE] >= ? AND [INVOICE DATE] <= ? AND [APPROVED] = " + FrmMain.pszSalesAuthority + " ORDER BY [INVOICE NUMBER]";
            } else {
               cmdNormalSql.CommandText = "SELECT [INVOICE DATE], [INVOICE NUMBER], [CURRENCY CODE], [EXCHANGE RATE], [SALESMAN], [BUYER ID], [REMARK 1], [REMARK 2], [NAME], [AMOUNT], [TAX TYPE], [TAX TOTAL], [NET TOTAL], [INVOICE STATUS], [FINISH], [REVISION], [TAX RATE], [REVISION NUMBER] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND " + lsTemp + " AND [INVOICE DATE] >= ? AND [INVOICE DATE] <= ? ORDER BY [INVOICE NUMBER]";
               // Reads status and finish for one invoice number, under the same location or
               // salesman filter.
               cmdInventorySql.CommandText = "SELECT [INVOICE STATUS], [FINISH] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + " AND " + lsTemp + ") AND [VOID] = " + FrmMain.pszFalse + " AND [INVOICE NUMBER] = ?";
               cmdJobSql.CommandText = "SELECT [JOB NUMBER], [JOB NAME], [JOB ID], [QUANTITY], [INVOICE NUMBER], [INVOICE DATE] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND (" + lsTemp + ") AND [INVOICE DATE] >= ? AND [INVOICE DATE] <= ? ORDER BY [INVOICE NUMBER]";
            }
            // The same in both database branches. It returns unfinished, undeleted, non-void multi
            // rows for one invoice number and item.
            cmdMultiSql.CommandText = "SELECT [JOB NUMBER], [JOB NAME], [JOB ID], [QUANTITY] FROM [SALES INVOICE MULTI] WHERE [DELETED] = " + FrmMain.pszFalse + " AND [VOID] = " + FrmMain.pszFalse + " AND [FINISH] = " + FrmMain.pszFalse + " AND [INVOICE NUMBER] = ? AND [ITEM] = ?";
         } else {
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
               // BETWEEN includes both ends, so these variants select the same date range as the
               // >= and <= form above.
               cmdNormalSql.CommandText = "SELECT [INVOICE DATE], [INVOICE NUMBER], [CURRENCY CODE], [EXCHANGE RATE], [SALESMAN], [BUYER ID], [REMARK 1], [REMARK 2], [NAME], [AMOUNT], [TAX TYPE], [TAX TOTAL], [NET TOTAL], [INVOICE STATUS], [FINISH], [REVISION], [TAX RATE], [REVISION NUMBER] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND ([INVOICE DATE] BETWEEN ? AND ?) AND [APPROVED] = " + FrmMain.pszSalesAuthority + " ORDER BY [INVOICE NUMBER]";
               cmdInventorySql.CommandText = "SELECT [INVOICE STATUS], [FINISH] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND [INVOICE NUMBER] = ? AND [APPROVED] = " + FrmMain.pszSalesAuthority;
               cmdJobSql.CommandText = "SELECT [JOB NUMBER], [JOB NAME], [JOB ID], [QUANTITY], [INVOICE NUMBER], [INVOICE DATE] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND ([INVOICE DATE] BETWEEN ? AND ?) AND [APPROVED] = " + FrmMain.pszSalesAuthority + " ORDER BY [INVOICE NUMBER]";
            } else {
               cmdNormalSql.CommandText = "SELECT [INVOICE DATE], [INVOICE NUMBER], [CURRENCY CODE], [EXCHANGE RATE], [SALESMAN], [BUYER ID], [REMARK 1], [REMARK 2], [NAME], [AMOUNT], [TAX TYPE], [TAX TOTAL], [NET TOTAL], [INVOICE STATUS], [FINISH], [REVISION], [TAX RATE], [REVISION NUMBER] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND " + lsTemp + " AND ([INVOICE DATE] BETWEEN ? AND ?) ORDER BY [INVOICE NUMBER]";
               cmdInventorySql.CommandText = "SELECT [INVOICE STATUS], [FINISH] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + " AND " + lsTemp + ") AND [VOID] = " + FrmMain.pszFalse + " AND [INVOICE NUMBER] = ?";
               cmdJobSql.CommandText = "SELECT [JOB NUMBER], [JOB NAME], [JOB ID], [QUANTITY], [INVOICE NUMBER], [INVOICE DATE] FROM [SALES INVOICE] WHERE ([DELETED] = " + FrmMain.pszFalse + ") AND [VOID] = " + FrmMain.pszFalse + " AND (" + lsTemp + ") AND ([INVOICE DATE] BETWEEN ? AND ?) ORDER BY [INVOICE NUMBER]";
            }
            cmdMultiSql.CommandText = "SELECT [JOB NUMBER], [JOB NAME], [JOB ID], [QUANTITY] FROM [SALES INVOICE MULTI] WHERE [DELETED] = " + FrmMain.pszFalse + " AND [VOID] = " + FrmMain.pszFalse + " AND [FINISH] = " + FrmMain.pszFalse + " AND [INVOICE NUMBER] = ? AND [ITEM] = ?";
         }
         // Both tax-table commands take a single invoice-number parameter.
         odbcCommand2.CommandText = "DELETE FROM [TAX TABLE] WHERE [INVOICE NUMBER] = ?";
         odbcCommand3.CommandText = "SELECT * FROM [TAX TABLE] WHERE [INVOICE NUMBER] = ? ORDER BY ID";
         // Placeholders are positional "?", so the order of these calls must match the
         // placeholders: date from before date to, and invoice number before item.
         cfgConfigPath.SetParameter(cmdNormalSql, "Invoice Date From", DbType.DateTime, 0);
         cfgConfigPath.SetParameter(cmdNormalSql, "Invoice Date To", DbType.DateTime, 0);
         cfgConfigPath.SetParameter(cmdInventorySql, "Invoice Number", DbType.String, 25);
         cfgConfigPath.SetParameter(cmdJobSql, "Invoice Date From", DbType.DateTime, 0);
         cfgConfigPath.SetParameter(cmdJobSql, "Invoice Date To", DbType.DateTime, 0);
         cfgConfigPath.SetParameter(cmdMultiSql, "Invoice Number", DbType.String, 25);
         cfgConfigPath.SetParameter(cmdMultiSql, "Item", DbType.String, 15);

         // These ODBC parameters also bind by position, not by name.
         odbcCommand2.Parameters.Add("Invoice Number", OdbcType.NVarChar, 15);
         odbcCommand3.Parameters.Add("Invoice3", OdbcType.NVarChar, 15);

         // Parameters bind in order: invoice number, then note, then item. The third parameter,
         // named "G/L COST CENTER", is the one that fills [ITEM], as an Int.
         odbcCommand1.CommandText = "INSERT INTO [SALES INVOICE NOTE] ([INVOICE NUMBER], [NOTE], [ITEM]) VALUES (?, ?, ?)";
         odbcCommand1.Parameters.Add("Invoice1", OdbcType.NVarChar, 15);
         odbcCommand1.Parameters.Add("Note", OdbcType.NVarChar, 5000);
         odbcCommand1.Parameters.Add("G/L COST CENTER", OdbcType.Int);
      }
   }
}
