/*
 * Runs a tax-report form. On load it fills the report-layout and tax-book lists, sets the date
 * range to the current accounting period, prepares the ODBC commands, and reads customers, periods
 * and tax rows. ClearJoinTax4211ReadIn is the central reload path: it queries tax rows for the
 * chosen range through olePP30, fixes names, signs and non-VAT rows, removes consecutive
 * duplicates, renumbers the rows and rebinds the group and detail grids. The toolbar handler sends
 * save, cancel, delete, print, preview, report edit, report delete and Excel export to different
 * methods depending on the selected tab; tabs 0 and 1 are the two grids and tab 5 is the tax-book
 * page. The shared FrmMain.ConnectionStd is opened only when it is closed, and is closed again
 * after each batch of reads. InitialSQLTax must run before the first reload, and GridLayout(false)
 * captures the default grid layouts that Reset Layout later restores.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraPrinting;


namespace LorveNia
{
    public partial class FrmAccTaxThai : MDIForm
    {
        #region << Event Handle Section >> 
        /// <summary>
        /// The order of steps matters here. The lists and commands are prepared before
        /// ClearJoinTax4211ReadIn reads rows, and GridLayout(false) runs near the end so the
        /// default layout is captured before any saved layout replaces it.
        /// </summary>
        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            FrmMain.SetGridViewFont(this.GridView1);
            FrmMain.SetGridViewFont(this.GridView2);
            FrmMain.SetGridViewFont(this.GridView4);
            // Outside the en-US culture four tab pages are dropped. Each RemoveAt(2) shifts the
            // later pages down by one, so the four calls remove the pages that sat at indexes 2
            // through 5 and keep the first two pages plus any after them.
            if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
            {
                this.tabControl.TabPages.RemoveAt(2);
                this.tabControl.TabPages.RemoveAt(2);
                this.tabControl.TabPages.RemoveAt(2);
                this.tabControl.TabPages.RemoveAt(2);
            }

            // Each layout combo is filled with the report layouts of one group key: Tax, Tax5,
            // Tax6 and Tax7. The toolbar handler later puts the matching key in pszTaxWhereItem
            // according to the tab.
            GeneralPurpose.SetComboBoxRep("Tax", this.alTax4211);
            this.cboLayout1.DataSource = this.alTax4211;
            GeneralPurpose.SetComboBoxRep("Tax5", this.alTax4222);
            this.cboLayout2.DataSource = this.alTax4222;
            GeneralPurpose.SetComboBoxRep("Tax6", this.alTax4223);
            this.cboLayout3.DataSource = this.alTax4223;
            GeneralPurpose.SetComboBoxRep("Tax7", this.alTax5605);
            this.cboLayout4.DataSource = this.alTax5605;

            // Starts on the Tax group. ArrayList.Clone is shallow, so alTaxTemp is a separate list
            // holding the same elements as alTax4211, and it is passed to DeleteReport.
            this.pszTaxWhereItem = "Tax";
            this.alTaxTemp = (ArrayList)this.alTax4211.Clone();

            // The tax-book combo gets a leading entry with an empty code and a localized caption,
            // followed by every tax book. Index 0 is therefore that leading entry, while the two
            // grid lookup editors use the plain list without it.
            FrmMain.SetComboBoxData("TaxBook", this.alTaxBook);
            arlTaxBook.Add(new MiscTable("", FrmMain.GetWord(34905)));

            for (int i = 0; i < this.alTaxBook.Count; i++)
            {
                arlTaxBook.Add(this.alTaxBook[i]);

            }
            this.cboTaxBook.DataSource = arlTaxBook;

            this.repositoryItemLookUpEdit5.DataSource = this.alTaxBook;
            this.repositoryItemLookUpEdit8.DataSource = this.alTaxBook;

            // Both commands use the shared connection, which is opened and closed around each
            // batch of reads rather than kept open.
            olePP30.Connection = FrmMain.ConnectionStd;
            oleInformation.Connection = FrmMain.ConnectionStd;
            // Selects the leading entry whenever the list is not empty.
            if (cboTaxBook.Items.Count > 0) cboTaxBook.SelectedIndex = 0;

            // Must run before ClearJoinTax4211ReadIn, which looks up olePP30's parameters by name
            // and executes the command.
            this.InitialSQLTax();

            // Sets both date pairs to the accounting period that contains today. If looking up or
            // processing the period throws, all four pickers fall back to FrmMain.pdDate, so the
            // range becomes a single day.
            int iAccPeriod = 0;
            try
            {
                GetPeriodSE objPeriod = new GetPeriodSE();
                iAccPeriod = FrmMain.GetAccountPeriodUL(System.DateTime.Today);
                objPeriod.Process(iAccPeriod.ToString());
                this.dtpDateFrom4211.Value = objPeriod.StartDate;
                this.dtpDateFrom5.Value = objPeriod.StartDate;
                this.dtpDateTo4211.Value = objPeriod.EndDate;
                this.dtpDateTo5.Value = objPeriod.EndDate;
            }
            catch
            {
                this.dtpDateFrom4211.Value = FrmMain.pdDate;
                this.dtpDateFrom5.Value = FrmMain.pdDate;
                this.dtpDateTo4211.Value = FrmMain.pdDate;
                this.dtpDateTo5.Value = FrmMain.pdDate;
            }

            // Three reads share oleInformation and each has its own empty catch. A failing query
            // leaves its table empty or partly loaded, and loading continues.
            this.oleInformation.CommandText = "SELECT PersonID, IfNull(Name,'') AS Name FROM Person WHERE PersonType = 'Customer' OR PersonType = 'Creditor' OR PersonType = '' " +
                "ORDER BY PersonID";
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try
            {
                this.dsCustomer1.Customer.Load(this.oleInformation.ExecuteReader());
            }
            catch
            {
            }

            this.oleInformation.CommandText = "SELECT AccPeriodID, StartDate, EndDate FROM AccInformation";
            try
            {
                this.dsTaxData1.AccInformation.Load(this.oleInformation.ExecuteReader());
            }
            catch
            {
            }
            this.oleInformation.CommandText = "SELECT * FROM TaxTable";
            try
            {
                this.dsCustomer1.TaxTable.Load(this.oleInformation.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();

            // Clears any sort on the tax-table view before the first reload of the grid rows.
            this.dvTaxTable.Sort = "";
            this.ClearJoinTax4211ReadIn();
            this.DisReadIn();

            // iAccPeriod is reused as zero, so all eight totals boxes start as 0 in the #,##0
            // thousands format.
            iAccPeriod = 0;
            txtC7Page1.Text = iAccPeriod.ToString("#,##0");
            txtC8Page1.Text = iAccPeriod.ToString("#,##0");
            txtP3P53Page1.Text = iAccPeriod.ToString("#,##0");
            txtP3P53P1Page1.Text = iAccPeriod.ToString("#,##0");
            txtC7Page2.Text = iAccPeriod.ToString("#,##0");
            txtC8Page2.Text = iAccPeriod.ToString("#,##0");
            txtP3P53Page2.Text = iAccPeriod.ToString("#,##0");
            txtP3P53P1Page2.Text = iAccPeriod.ToString("#,##0");

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            this.InitialToolbar();

            // Keeps the starting BackColor, which tbrTaxThai_ButtonClick restores on each click it
            // acts on.
            this.pbackColor = this.BackColor;
            this.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.PrintExcelAndDelete;
            this.RefreshColorTaxThai(this.pTbrRefresh);
            // Grid summaries are recalculated on every resize, and once right away when the main
            // window is maximized.
            this.SizeChanged+=new EventHandler(this.RefreshGridSummary);
            this.GeneralPurpose.GetFormState(this);
            this.GridLayout(false);
            if (FrmMain.pbIsMaximized)
            {
                this.RefreshGridSummary(this, new System.EventArgs());
            }


            // The Closing handler sets pbCancel back to true.
            this.pbCancel = false;
        }

        /// <summary>
        /// Sets localized captions. The second grid's columns copy the first grid's captions after
        /// those are set, so both grids show the same titles. The extra WhereID column gets the
        /// same text with a (2) suffix.
        /// </summary>
        public void LoadLabel()
        {
            this.colTaxGroup4211.Caption = FrmMain.GetWord(35121);
            this.colTaxDate.Caption = FrmMain.GetWord(35135);
            this.colNetAmount.Caption = FrmMain.GetWord(106123);
            this.colWhereID.Caption = FrmMain.GetWord(100832);
            this.colWhereDescription.Caption = FrmMain.GetWord(502697);
            this.colPrice.Caption = FrmMain.GetWord(319148);
            this.colTaxRate.Caption = FrmMain.GetWord(47390);
            this.colVat.Caption = FrmMain.GetWord(32412);
            this.colTaxBook.Caption = "Tax Book";
            this.colTaxForm.Caption = FrmMain.GetWord(762598);
            this.colPaidDate.Caption = FrmMain.GetWord(31098);

            this.gridColumn10.Caption = this.colTaxGroup4211.Caption;
            this.gridColumn12.Caption = this.colTaxDate.Caption;
            this.gridColumn14.Caption = this.colNetAmount.Caption;
            this.gridColumn6.Caption = this.colWhereID.Caption;
            this.gridColumn7.Caption = this.colWhereDescription.Caption;
            this.gridColumn8.Caption = this.colPrice.Caption;
            this.gridColumn9.Caption = this.colTaxRate.Caption;
            this.gridColumn11.Caption = this.colVat.Caption;
            this.gridColumn13.Caption = this.colTaxBook.Caption;
            this.gridColumn15.Caption = this.colTaxForm.Caption;
            this.gridColumn16.Caption = this.colPaidDate.Caption;
            this.gridColumn4211.Caption = this.gridColumn6.Caption + " (2)";

            // Tabs 5 and 6 reuse the titles of tabs 3 and 4.
            this.tabPage1.Text = FrmMain.GetWord(762520);
            this.tabPage2.Text = FrmMain.GetWord(605500);
            this.tabPage3.Text = FrmMain.GetWord(762514);
            this.tabPage4.Text = FrmMain.GetWord(594463);
            this.tabPage5.Text = this.tabPage3.Text;
            this.tabPage6.Text = this.tabPage4.Text;

            this.toolTip1.SetToolTip(this.btnDateFrom4211, FrmMain.GetWord(555991));
            this.toolTip1.SetToolTip(this.btnDate2, FrmMain.GetWord(555991));

            this.lblProject.Text = "Project";
            this.lblProject5.Text = "Project Code";
            this.lblProject6.Text = this.lblProject.Text;
            this.lblProject55.Text = this.lblProject.Text;
            // Lookup columns 0 and 1 of both tax-book editors get the same captions and the same
            // drop-down font.
            this.repositoryItemLookUpEdit5.Columns[0].Caption = FrmMain.GetWord(30986);
            this.repositoryItemLookUpEdit5.Columns[1].Caption = FrmMain.GetWord(30988);
            this.repositoryItemLookUpEdit5.AppearanceDropDown.Font = FrmMain.pfFont;
            this.repositoryItemLookUpEdit8.Columns[0].Caption = this.repositoryItemLookUpEdit5.Columns[0].Caption;
            this.repositoryItemLookUpEdit8.Columns[1].Caption = this.repositoryItemLookUpEdit5.Columns[1].Caption;
            this.repositoryItemLookUpEdit8.AppearanceDropDown.Font = FrmMain.pfFont;

            // Runs after every text is set, so the saved control sizes reflect the final labels.
            this.GeneralPurpose.ControlsSizeSave(this, this.intActualW, this.intActualH);
           
            return;
        }

        /// <summary>
        /// A click on the tab strip reruns the selection handler, so clicking the tab that is
        /// already selected still refreshes it.
        /// </summary>
        private void tabControl_Click(object sender, System.EventArgs e)
        {
            this.tabControl_SelectedIndexChanged(sender, e);
        }
        #endregion

        #region << Sub Section >>
        /// <summary>
        /// Prepares four ODBC commands on the shared connection. ODBC uses positional ? markers, so
        /// parameters bind in the order they are added, not by their names. This method must run
        /// only once per form, because each call appends another set of parameters.
        /// </summary>
        private void InitialSQLTax()
        {
            this.oleAltax.Connection = FrmMain.ConnectionStd;
            this.oleAltaxSelected.Connection = FrmMain.ConnectionStd;
            this.oleUpdTax.Connection = FrmMain.ConnectionStd;

            // Selects tax rows whose TaxDate lies in [@TaxDate1, @TaxDate2) and that are not
            // cancelled, excluding the TaxVAT and TaxCOS types. Left outer joins keep rows that
            // have no join entry, account or form. IfNull supplies a fixed fallback pay date and a
            // zero, and Name is built from the account ID and description.
            this.olePP30.CommandText = "SELECT AccNumber.AccNumberID, IfNull(AccNumber.Description,'') AS Description, TaxTable.TaxID, TaxTable.TaxDate,TaxTable.TaxBook, " +
                "TaxTable.Price, TaxTable.TaxRate, TaxTable.TaxBase, TaxTable.Vat, TaxTable.NonVat, JoinTaxTable.PaymentID, TaxTable.PPD_Aht1_PayDate, " +
                "TaxTable.PaidDate, TaxTable.PPD_Aht1, JoinTaxTable.PaymentDate, TaxTable.TaxForm, Forms.Description AS TaxFormDescription, IfNull(TaxTable.AccountID,'')+' '+IfNull(AccNumber.Description,'') AS Name, " +
                "IfNull(TaxTable.PPD_Aht1_PayDate2,'1999-01-01') AS PPD_Aht1_PayDate2, IfNull(TaxTable.PPD_Aht1_2,0) AS PPD_Aht1_2 " +
                "FROM TaxTable LEFT OUTER JOIN JoinTaxTable ON TaxTable.TaxID = JoinTaxTable.TaxID LEFT OUTER JOIN AccNumber ON TaxTable.AccountID = AccNumber.AccNumberID " +
                "LEFT OUTER JOIN Forms ON TaxTable.TaxBook = Forms.FormID " +
                "WHERE (TaxTable.TaxDate >= ? AND TaxTable.TaxDate < ?) AND (TaxTable.CancelFlag=" + FrmMain.pszFalse + ") AND " +
                " TaxTable.TaxType <> 'TaxVAT' AND TaxTable.TaxType <> 'TaxCOS' " +
                "ORDER BY TaxTable.TaxID";
            this.olePP30.Parameters.Add("@TaxDate1", OdbcType.DateTime);
            this.olePP30.Parameters.Add("@TaxDate2", OdbcType.DateTime);

            // Uses the same date window, plus a SelectFlag match, a cancel flag that is false or
            // null, and only VAT rows (NonVat false). AccountID is returned as an empty string.
            this.oleAltax.CommandText = "SELECT TaxTable.TaxID, TaxTable.TaxDate,TaxTable.TaxBook, TaxTable.Price, TaxTable.TaxRate, " +
                "TaxTable.TaxBase, TaxTable.Vat, '' AS AccountID, AccNumber.Description AS Name, TaxTable.CancelFlag, TaxTable.TaxForm, " +
                "Forms.Description AS TaxFormDescription, IfNull(TaxTable.PPD_Aht1_PayDate2,'1999-01-01') AS PPD_Aht1_PayDate2,TaxTable.PPD_Aht1_2 " +
                "FROM TaxTable LEFT OUTER JOIN AccNumber ON AccNumber.AccNumberID = TaxTable.AccountID LEFT OUTER JOIN Forms ON TaxTable.TaxBook = Forms.FormID " +
                "WHERE (TaxTable.SelectFlag = ?) AND (TaxTable.CancelFlag=" + FrmMain.pszFalse + " OR TaxTable.CancelFlag IS NULL) AND (TaxTable.TaxDate >= ? AND TaxTable.TaxDate < ?) " +
                "AND (TaxTable.TaxType <> 'TaxVAT') AND (TaxTable.TaxType <> 'TaxCOS') AND (TaxTable.NonVat=" + FrmMain.pszFalse + ") ORDER BY TaxTable.TaxID";
            this.oleAltax.Parameters.Add("@SelectFlag", OdbcType.Bit);
            this.oleAltax.Parameters.Add("@TaxDate1", OdbcType.DateTime);
            this.oleAltax.Parameters.Add("@TaxDate2", OdbcType.DateTime);

            // Returns raw tax rows by SelectFlag and date window, with no joins and no cancel
            // filter.
            this.oleAltaxSelected.CommandText = "SELECT TaxTable.TaxID, TaxTable.TaxDate, TaxTable.TaxBook, TaxTable.Price, TaxTable.TaxRate, " +
                "TaxTable.TaxBase, TaxTable.Vat, TaxTable.AccountID, TaxTable.TaxForm FROM TaxTable " +
                "WHERE (TaxTable.SelectFlag = ?) AND (TaxTable.TaxDate >= ? AND TaxTable.TaxDate < ?) ORDER BY TaxTable.TaxID";
            this.oleAltaxSelected.Parameters.Add("@SelectFlag", OdbcType.Bit);
            this.oleAltaxSelected.Parameters.Add("@TaxDate1", OdbcType.DateTime);
            this.oleAltaxSelected.Parameters.Add("@TaxDate2", OdbcType.DateTime);

            // The first five parameters fill the five markers in order: form, pay date, paid date,
            // book, and then the TaxID key.
            this.oleUpdTax.CommandText = "UPDATE TaxTable SET TaxTable.TaxForm = ?, TaxTable.PPD_Aht1_PayDate = ?, TaxTable.PaidDate = ?, TaxTable.TaxBook = ? WHERE (TaxTable.TaxID = ?)";
            this.oleUpdTax.Parameters.Add("@TaxForm", OdbcType.NVarChar, 10);
            this.oleUpdTax.Parameters.Add("@PPD_Aht1_PayDate", OdbcType.DateTime);
            this.oleUpdTax.Parameters.Add("@PaidDate", OdbcType.DateTime);
            this.oleUpdTax.Parameters.Add("@TaxBook", OdbcType.NVarChar, 15);
            this.oleUpdTax.Parameters.Add("@TaxID", OdbcType.NVarChar);
            this.oleUpdTax.Parameters.Add("@PPD_Aht1_PayDate2", OdbcType.DateTime);
            this.oleUpdTax.Parameters.Add("@PPD_Aht1", OdbcType.Int);
        }
       
        #region << Toolbar Section >>
        /// <summary>
        /// Runs while the form closes, and only when bOnLoad2 is set and the group view has rows.
        /// If rows were edited the user is asked: No reloads from the database through
        /// ClickCancelRecords, and any other answer saves. Without edits the rows are simply
        /// reloaded. The toolbar colors are refreshed in every case.
        /// </summary>
        private void SaveChangesOnClose()
        {
            if (this.bOnLoad2)
            {
                if (this.BindingContext[this.arlClearJoinTax4211].Count != 0)
                {
                    if (this.boolrecordedit4211)
                    {
                        this.pnValue = this.GeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
                        if (this.pnValue == DialogResult.No)
                        {
                            this.ClickCancelRecords();
                        }
                        else
                        {
                            this.ClickSaveRecords();
                        }
                    }
                    else
                    {
                        this.ClickCancelRecords();
                    }
                }
            }
            this.RefreshColorTaxThai(this.pTbrRefresh);
        }

        private void RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText eRefresh)
        {
            this.GeneralPurpose.RefreshColor(this, eRefresh, "TaxThai");
        }

        /// <summary>
        /// Assigning a different color and then the old one raises two BackColor changes on the
        /// parent, which makes it repaint while it ends with its original color.
        /// </summary>
        private void RefreshParentColor()
        {
            Color cOldColor = this.ParentForm.BackColor;
            this.ParentForm.BackColor = Color.AliceBlue;
            this.ParentForm.BackColor = cOldColor;
        }

        /// <summary>
        /// Close sequence: the window state and grid layouts are saved first, then pending changes
        /// are resolved. After that the main form is told to rebuild the tax menu and disable its
        /// toolbar, the parent is repainted, and this form is disposed.
        /// </summary>
        private void frmSelectDataDialogue_Closing(object sender, CancelEventArgs e)
        {
            GeneralPurpose objGeneralPurpose = this.GeneralPurpose;
            int iW = this.intActualW;
            int iH = this.intActualH;
            objGeneralPurpose.SaveFormState(this, iW, iH);
            this.pbCancel = true;
            this.GridLayout(true);
            this.SaveChangesOnClose();
            FrmMain.pbMenu = true;
            FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionTax;
            FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
            this.RefreshParentColor();
           
            base.Dispose();
            return;
        }

        /// <summary>
        /// With bSave true, both grid layouts are written to the registry under General + form
        /// caption + view name, so a different caption gives a different key. With bSave false, the
        /// current layouts are first copied into the memory streams that Reset Layout uses, and
        /// then any saved registry layout is applied.
        /// </summary>
        private void GridLayout(bool bSave)
        {
            if (bSave)
            {
                GridView dtTemp = this.GridView1;
                string szRegistry = "General" + this.Text + dtTemp.Name;
                dtTemp.SaveLayoutToRegistry(szRegistry);
                this.GridView2.SaveLayoutToRegistry("General" + this.Text + this.GridView2.Name);
                return;
            }

            // Each stream is rewound before writing and again after, so the next restore reads
            // from the start.
            this.inmLayoutValue2.Seek(0, SeekOrigin.Begin);
            this.GridView1.SaveLayoutToStream(this.inmLayoutValue2);
            this.inmLayoutValue2.Seek(0, SeekOrigin.Begin);
            this.inmLayoutValue4.Seek(0, SeekOrigin.Begin);
            this.GridView2.SaveLayoutToStream(this.inmLayoutValue4);
            this.inmLayoutValue4.Seek(0, SeekOrigin.Begin);

            this.GridView1.RestoreLayoutFromRegistry("General" + this.Text + this.GridView1.Name);
            this.GridView2.RestoreLayoutFromRegistry("General" + this.Text + this.GridView2.Name);
        }

        /// <summary>
        /// Only the group-panel menu gets a Reset Layout item; the other grid menus are left
        /// unchanged.
        /// </summary>
        private void grdView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.MenuType != GridMenuType.Group) return;
            GridViewGroupPanelMenu gridViewColumnMenu = e.Menu as GridViewGroupPanelMenu;
            DXMenuItem aViewColumnStyleMenuItem = new DXMenuItem("Reset Layout",
                new EventHandler(this.OnResetLayoutMenuItemClick));
            aViewColumnStyleMenuItem.Tag = e.Menu;
            gridViewColumnMenu.Items.Add(aViewColumnStyleMenuItem);

        }

        /// <summary>
        /// Restores the layout captured by GridLayout(false) for the grid on the current tab: tab 0
        /// uses GridView1 and tab 1 uses GridView2. Other tabs do nothing.
        /// </summary>
        private void OnResetLayoutMenuItemClick(object sender, EventArgs e)
        {
            DXMenuItem menuItem = sender as DXMenuItem;
            object objRow = menuItem.Tag;
            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    this.inmLayoutValue2.Seek(0, SeekOrigin.Begin);
                    this.GridView1.RestoreLayoutFromStream(this.inmLayoutValue2);
                    this.inmLayoutValue2.Seek(0, SeekOrigin.Begin);
                    break;
                case 1:
                    this.inmLayoutValue4.Seek(0, SeekOrigin.Begin);
                    this.GridView2.RestoreLayoutFromStream(this.inmLayoutValue4);
                    this.inmLayoutValue4.Seek(0, SeekOrigin.Begin);
                    break;
            }
        }

        /// <summary>
        /// Toolbar dispatcher; the command comes from FrmMain.pToolBar. Because of the bOnLoad
        /// toggle it acts on every second call: a call with bOnLoad false only sets the flag and
        /// returns, and the next call clears it and runs.
        /// </summary>
        private void tbrTaxThai_ButtonClick(object sender, System.EventArgs e)
        {
            ComboBox cboTemp;
            ArrayList arlTemp;
            bool baltaxbook;
            if (!this.bOnLoad)
            {
                this.bOnLoad = true;
                return;
            }
            this.bOnLoad = false;
            this.BackColor = this.pbackColor;
            // Restore, save and delete do not check the tab here; their own methods branch on it.
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordRestore)
            {
                this.ClickCancelRecords();
                return;
            }
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordSave)
            {
                this.ClickSaveRecords();
                return;
            }
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.RecordDelete)
            {
                this.ClickDeleteRecords();
                return;
            }
            // Print and Preview use the same tab dispatch and differ only in FirstPaint, which is
            // true for print and false for preview. Tabs 0 and 1 both use print2, and tabs above 4
            // do nothing.
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.Print)
            {
                this.FirstPaint = true;
                if (tabControl.SelectedIndex == 0 | tabControl.SelectedIndex == 1)
                {
                    this.print2();
                    return;
                }
                else if (tabControl.SelectedIndex == 2)
                {
                    this.print4();
                    return;
                }
                else if (tabControl.SelectedIndex == 3)
                {
                    this.print5();
                    return;
                }
                else if (tabControl.SelectedIndex == 4)
                {
                    this.print55();
                    return;
                }
                return;
            }
            if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.Preview)
            {
                this.FirstPaint = false;
                if (tabControl.SelectedIndex == 0 | tabControl.SelectedIndex == 1)
                {
                    this.print2();
                    return;
                }
                else if (tabControl.SelectedIndex == 2)
                {
                    this.print4();
                    return;
                }
                else if (tabControl.SelectedIndex == 3)
                {
                    this.print5();
                    return;
                }
                else if (tabControl.SelectedIndex == 4)
                {
                    this.print55();
                    return;
                }
                return;
            }
            else
            {
                // Report editing sets pszTaxWhereItem to the tab's layout group and goes ahead
                // only when that tab's layout combo has a selection. Tabs 0 and 1 use
                // EditReport4211; the others use the generic EditReport.
                if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.ReportEdit)
                {
                    if (tabControl.SelectedIndex == 0 | tabControl.SelectedIndex == 1)
                    {
                        this.pszTaxWhereItem = "Tax";
                        if (cboLayout1.SelectedIndex != -1)
                        {
                            this.EditReport4211();
                            return;
                        }
                    }
                    else if (tabControl.SelectedIndex == 2)
                    {
                        this.pszTaxWhereItem = "Tax5";
                        if (cboLayout2.SelectedIndex != -1)
                        {
                            this.EditReport();
                            return;
                        }
                    }
                    else if (tabControl.SelectedIndex == 3)
                    {
                        this.pszTaxWhereItem = "Tax6";
                        if (cboLayout3.SelectedIndex != -1)
                        {
                            this.EditReport();
                            return;
                        }
                    }
                    else if (tabControl.SelectedIndex == 4)
                    {
                        this.pszTaxWhereItem = "Tax7";
                        if (cboLayout4.SelectedIndex != -1)
                        {
                            this.EditReport();
                            return;
                        }
                    }
                }
                else
                {
                    if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.ReportDelete)
                    {
                        // cboTemp and arlTemp start as new empty objects and are replaced by the
                        // tab's combo and layout list only when a layout is selected. baltaxbook
                        // records that, so the confirmation and DeleteReport run only when a
                        // layout has been chosen.
                        baltaxbook = false;
                        cboTemp = new ComboBox();
                        arlTemp = new ArrayList();
                        if (tabControl.SelectedIndex == 0 | tabControl.SelectedIndex == 1)
                        {
                            this.pszTaxWhereItem = "Tax";
                            if (cboLayout1.SelectedIndex != -1)
                            {
                                cboTemp = this.cboLayout1;
                                arlTemp = this.alTax4211;
                                baltaxbook = true;
                            }
                        }
                        else if (tabControl.SelectedIndex == 2)
                        {
                            this.pszTaxWhereItem = "Tax5";
                            if (cboLayout2.SelectedIndex != -1)
                            {
                                cboTemp = this.cboLayout2;
                                arlTemp = this.alTax4222;
                                baltaxbook = true;
                            }
                        }
                        else if (tabControl.SelectedIndex == 3)
                        {
                            this.pszTaxWhereItem = "Tax6";
                            if (cboLayout3.SelectedIndex != -1)
                            {
                                cboTemp = this.cboLayout3;
                                arlTemp = this.alTax4223;
                                baltaxbook = true;
                            }
                        }
                        else if (tabControl.SelectedIndex == 4)
                        {
                            this.pszTaxWhereItem = "Tax7";
                            if (cboLayout4.SelectedIndex != -1)
                            {
                                cboTemp = this.cboLayout4;
                                arlTemp = this.alTax5605;
                                baltaxbook = true;
                            }
                        }
                        if (baltaxbook)
                        {
                            pnValue = this.GeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_report);
                            if (pnValue == DialogResult.Yes)
                            {
                                this.GeneralPurpose.DeleteReport(arlTemp, alTaxTemp, cboTemp);
                            }
                        }
                    }
                    else if (FrmMain.pToolBar == LorveNiaEnum.TableMovementText.Excel)
                    {
                        // Export covers only the two grids: tab 0 exports the group grid and tab 1
                        // the detail grid, each titled with its tab text.
                        if (tabControl.SelectedIndex == 0)
                        {
                            FrmMain.ShowExcel(this.tabPage1.Text, this.grdGroup4211, this);
                        }
                        else
                        {
                            if (tabControl.SelectedIndex == 1)
                            {
                                FrmMain.ShowExcel(this.tabPage2.Text, this.grdDetail4211, this);
                            }
                        }
                    }
                }
            }
        }
      
        /// <summary>
        /// Marks unsaved edits and switches the toolbar to save and restore only. Tabs 0 and 1 set
        /// the grid edit flag, and tab 5 sets the tax-book flag. bOnLoad2 is cleared on every tab.
        /// </summary>
        private void enableToolBarBtn()
        {
            this.bOnLoad2 = false;
            if (tabControl.SelectedIndex == 0 | tabControl.SelectedIndex == 1)
            {
                this.RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                this.boolrecordedit4211 = true;
            }
            else if (tabControl.SelectedIndex == 5)
            {
                this.RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
                this.boolrecordeditTaxBook = true;
            }
        }

        /// <summary>
        /// Removes the current row of the view bound to the active grid: the group view on tab 0
        /// and the detail view on tab 1, each only when that view has rows.
        /// </summary>
        private void ClickDeleteRecords()
        {
            if (this.tabControl.SelectedIndex == 0 & this.arlClearJoinTax4211.Count > 0)
            {
                this.BindingContext[this.arlClearJoinTax4211].RemoveAt(this.BindingContext[this.arlClearJoinTax4211].Position);
            }
            else
            {
                if (this.tabControl.SelectedIndex == 1 & this.arlClearJoinTax4211Temp.Count > 0)
                {
                    this.BindingContext[this.arlClearJoinTax4211Temp].RemoveAt(this.BindingContext[this.arlClearJoinTax4211Temp].Position);
                }
            }
            return;
        }

        /// <summary>
        /// Tab 5 saves tax books. Any other tab first commits the open cell editor and current row
        /// of both grids, then unbinds them, runs TaxDataReadIn and rebinds both views. The
        /// connection is opened if closed and closed at the end.
        /// </summary>
        private void ClickSaveRecords()
        {
            FrmMain.pdTimeStamp = this.GeneralPurpose.GetTimeStamp();
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            if (this.tabControl.SelectedIndex == 5)
            {
                this.ClickSaveRecord_TaxBook();
                this.boolrecordeditTaxBook = false;
                this.RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAll);
            }
            else
            {
                this.GridView1.CloseEditor();
                this.GridView1.UpdateCurrentRow();
                this.GridView2.CloseEditor();
                this.GridView2.UpdateCurrentRow();
                this.grdGroup4211.DataSource = null;
                this.grdDetail4211.DataSource = null;

                this.TaxDataReadIn();
                this.boolrecordedit4211 = false;
                this.RefreshColorTaxThai(this.pTbrRefresh);
                this.grdGroup4211.DataSource = this.arlClearJoinTax4211;
                this.grdDetail4211.DataSource = this.arlClearJoinTax4211Temp;
            }
            FrmMain.ConnectionStd.Close();

        }

        /// <summary>
        /// Tab 5 discards tax-book edits. Every other tab discards grid edits by querying the rows
        /// again through ClearJoinTax4211ReadIn.
        /// </summary>
        private void ClickCancelRecords()
        {
            int  iTabIndex = this.tabControl.SelectedIndex;
            int iTabSize = 5;
            if (iTabIndex == iTabSize)
            {
                this.ClickCancelRecord_TaxBook();
                this.boolrecordeditTaxBook = false;
                this.RefreshColorTaxThai(LorveNiaEnum.RefreshToolbarText.DisableAll);
                return;
            }
            this.ClearJoinTax4211ReadIn();
            this.boolrecordedit4211 = false;
            this.RefreshColorTaxThai(this.pTbrRefresh);
            return;
        }
        #endregion

        /// <summary>
        /// A date change queries the grid rows again and then reads the project data.
        /// </summary>
        private void dtpDateFrom4211_Changed(object sender, System.EventArgs e)
        {
            this.ClearJoinTax4211ReadIn();
            this.ProjectReadInControl();
        }

        /// <summary>
        /// Rebuilds the rows of both grids for the chosen date range. Row edits are made through
        /// the view arlClearJoinTax4211, and the AcceptChanges at the end commits them so they do
        /// not count as pending changes.
        /// </summary>
        private void ClearJoinTax4211ReadIn()
        {
            // Clearing first keeps rows from the previous range out of the table before the new
            // read.
            try
            {
                this.dsTaxData1.TaxData.Clear();
            }
            catch
            {
            }
            // Both bounds lose their time of day by a round trip through short-date text. The
            // lower bound is held in pdToTaxDate4211 and the upper bound in pdFromTaxDate4211. The
            // upper bound then moves one day forward, so TaxDate >= from and TaxDate < to+1
            // includes every time on the last day.
            DateTime pdToTaxDate4211 = this.dtpDateFrom4211.Value;
            pdToTaxDate4211 = System.DateTime.Parse(pdToTaxDate4211.ToShortDateString());
            DateTime pdFromTaxDate4211 = this.dtpDateTo4211.Value.Date;
            pdFromTaxDate4211 = System.DateTime.Parse(pdFromTaxDate4211.ToShortDateString());
            pdFromTaxDate4211 = pdFromTaxDate4211.AddDays(1);
            this.olePP30.Parameters["@TaxDate1"].Value = pdToTaxDate4211;
            this.olePP30.Parameters["@TaxDate2"].Value = pdFromTaxDate4211;
            // The grids are unbound while the table is reloaded and rewritten, and rebound at the
            // end.
            this.grdGroup4211.DataSource = null;
            this.grdDetail4211.DataSource = null;
            if (FrmMain.ConnectionStd.State == ConnectionState.Closed) FrmMain.ConnectionStd.Open();
            try
            {
                // A failed read is ignored and leaves the table empty.
                this.dsTaxData1.TaxData.Load(this.olePP30.ExecuteReader());
            }
            catch
            {
            }
            FrmMain.ConnectionStd.Close();
            // The first pass runs over all rows, with no filter and no sort.
            this.arlClearJoinTax4211.RowFilter = "";
            this.arlClearJoinTax4211.Sort = "";
            string szTaxIdTemp = "";
            double dbVatTemp = 0;
            double dbPriceTemp = 0;
            int i2 = 0;
            string szTemp2 = FrmMain.GetWord(764541);
            for (int i = 0; i < this.arlClearJoinTax4211.Count; i++)
            {
                // A blank Name is taken from the TaxID text after its first hyphen: INV-0042 gives
                // 0042. With no hyphen, IndexOf returns -1, so Substring(0, Length) keeps the
                // whole ID.
                if (string.IsNullOrEmpty(this.arlClearJoinTax4211[i]["Name"].ToString().Trim()))
                {
                    szTaxIdTemp = this.arlClearJoinTax4211[i]["TaxID"].ToString().Trim();
                    try
                    {
                        i2 = szTaxIdTemp.IndexOf("-", 0);
                        this.arlClearJoinTax4211[i]["Name"] = szTaxIdTemp.Substring(i2 + 1, szTaxIdTemp.Length - i2 - 1);
                    }
                    catch
                    {
                    }
                }
                // Temporary numbering; the rows are numbered again after duplicates are removed.
                this.arlClearJoinTax4211[i]["Number"] = i + 1;
                dbPriceTemp = (double)this.arlClearJoinTax4211[i]["Price"];
                // A negative price flips the sign of the VAT: Price -100 with Vat 7 becomes Vat
                // -7.
                if (dbPriceTemp < 0)
                {
                    dbVatTemp = (double)this.arlClearJoinTax4211[i]["Vat"];
                    this.arlClearJoinTax4211[i]["Vat"] = dbVatTemp * -1;
                }
                // Non-VAT rows stay in the table, but their VAT, rate and price are set to zero
                // and the localized label replaces their TaxID.
                if ((bool)this.arlClearJoinTax4211[i]["NonVat"])
                {
                    this.arlClearJoinTax4211[i]["Vat"] = 0;
                    this.arlClearJoinTax4211[i]["TaxRate"] = 0;
                    this.arlClearJoinTax4211[i]["Price"] = 0;
                    this.arlClearJoinTax4211[i]["TaxID"] = szTemp2;
                }
                this.arlClearJoinTax4211[i].EndEdit();
            }
            // Second pass, over rows with TaxBase 1 and CancelFlag 0 in Seq order. A row is
            // deleted when it has the same TaxID, Price and Vat as the previous row and is not
            // non-VAT. Deleting shifts the view's indexes, so the scan restarts at row 0 (i1 = -1
            // before the increment) with the tracked values cleared. For three equal rows A, B and
            // C, B is deleted first, and the rescan then deletes C.
            this.arlClearJoinTax4211.RowFilter = "TaxBase = 1 and CancelFlag = 0";
            this.arlClearJoinTax4211.Sort = "Seq";
            string szSortTemp = this.arlClearJoinTax4211.Sort;
            string szTaxIdTemp1 = "";
            double dbPriceTemp1 = 0;
            double dbVatTemp1 = 0;
            int i1 = 0;
            for (i1 = 0; i1 < this.arlClearJoinTax4211.Count; i1++)
            {
                if (this.arlClearJoinTax4211[i1]["TaxID"].ToString().Trim() == szTaxIdTemp1 && dbPriceTemp1 == (double)this.arlClearJoinTax4211[i1]["Price"]
                    & dbVatTemp1 == (double)this.arlClearJoinTax4211[i1]["Vat"] & !(bool)this.arlClearJoinTax4211[i1]["NonVat"])
                {
                    this.arlClearJoinTax4211[i1].Delete();
                    i1 = -1;
                    szTaxIdTemp1 = "";
                    dbPriceTemp1 = 0;
                    dbVatTemp1 = 0;
                }
                else
                {
                    szTaxIdTemp1 = this.arlClearJoinTax4211[i1]["TaxID"].ToString().Trim();
                    dbPriceTemp1 = (double)this.arlClearJoinTax4211[i1]["Price"];
                    dbVatTemp1 = (double)this.arlClearJoinTax4211[i1]["Vat"];
                }
            }
            // Numbers the remaining filtered rows 1 to n in Seq order.
            this.arlClearJoinTax4211.Sort = szSortTemp;
            for (int i = 0; i < this.arlClearJoinTax4211.Count; i++)
            {
                this.arlClearJoinTax4211[i]["Number"] = i + 1;
                this.arlClearJoinTax4211[i].EndEdit();
            }

            // Rows with TaxBase 0 take their Name from arlTaxTemp, found by TaxID; rows without a
            // match keep their Name.
            this.arlClearJoinTax4211.RowFilter = "TaxBase = 0 ";
            for (int i = 0; i < this.arlClearJoinTax4211.Count; i++)
            {
                int iFound = this.arlTaxTemp.Find(this.arlClearJoinTax4211[i]["TaxID"].ToString().Trim());
                if (iFound != -1)
                {
                    this.arlClearJoinTax4211[i]["Name"] = this.arlTaxTemp[iFound]["Description"];
                    this.arlClearJoinTax4211[i].EndEdit();
                }
            }
            // The filter is cleared so the grid shows all rows. AcceptChanges then commits the
            // edits and removes the deleted rows from the table before the detail view is built.
            this.arlClearJoinTax4211.RowFilter = "";
            this.arlClearJoinTax4211.Table.AcceptChanges();
            this.TaxDetailReadIn();
            this.grdGroup4211.DataSource = this.arlClearJoinTax4211;
            this.grdDetail4211.DataSource = this.arlClearJoinTax4211Temp;
        }

        /// <summary>
        /// Copies the start date, without its time, to the start pickers of the other tabs.
        /// </summary>
        private void dtpDateFrom4211_ValueChanged(object sender, System.EventArgs e)
        {
            this.dtpDateFrom5.Value = this.dtpDateFrom4211.Value.Date;
            this.dtpDateFrom55.Value = this.dtpDateFrom4211.Value.Date;
            this.dtpDateFrom6.Value = this.dtpDateFrom4211.Value.Date;
            this.dtpDateFrom7.Value = this.dtpDateFrom4211.Value.Date;
        }

        /// <summary>
        /// Copies the end date, without its time, to the end pickers of the other tabs.
        /// </summary>
        private void dtpDateTo4211_ValueChanged(object sender, System.EventArgs e)
        {
            this.dtpDateTo5.Value = this.dtpDateTo4211.Value.Date;
            this.dtpDateTo55.Value = this.dtpDateTo4211.Value.Date;
            this.dtpDateTo6.Value = this.dtpDateTo4211.Value.Date;
            this.dtpDateTo7.Value = this.dtpDateTo4211.Value.Date;
        }

        /// <summary>
        /// dtpDateFrom5 writes its date back to the main start picker. If both handlers are wired,
        /// the round trip ends once the values match, because assigning an equal Value raises no
        /// further ValueChanged.
        /// </summary>
        private void dtpDateFrom5_ValueChanged(object sender, System.EventArgs e)
        {
            this.dtpDateFrom4211.Value = this.dtpDateFrom5.Value.Date;
        }

        /// <summary>
        /// dtpDateTo5 writes its date back to the main end picker in the same way.
        /// </summary>
        private void dtpDateTo5_ValueChanged(object sender, System.EventArgs e)
        {
            this.dtpDateTo4211.Value = this.dtpDateTo5.Value.Date;
        }

    }
    #endregion
}
