/*
 * Sets up the sales invoice form when it loads. It applies FrmMain's theme colours and fonts,
 * fills the lookup lists behind the combo boxes and grid editors, and prepares the database
 * commands. It then reads account, tax and last-price data over FrmMain.ConnectionDb and shows
 * either the first invoice in dvInvoice or a new one, moving FrmSplash progress from 30 to 100 on
 * the way. InitializeCommands binds odbcCommand1 to odbcCommand12 to FrmMain.ConnectionStd and
 * declares their parameters; it also builds the customer queries from department and supervisor
 * settings. LoadLabel fills captions and tooltips through FrmMain.GetWord, and the Activated
 * handler replays a deferred resize.
 */
namespace LorveNia
{
    using DevExpress.XtraReports.UserDesigner;
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmSalesInvoiceOnlyC : MDIForm
    {
        /// <summary>
        /// The order of steps matters. Lists are filled and bound first, and then commands are
        /// configured. ConnectionDb is opened only for the reads and closed again before
        /// GetCustomerTable. isLoaded turns true before the first invoice is shown, while isLoading
        /// is cleared only as the very last step.
        /// </summary>
        private void FrmSalesInvoiceOnlyC_Load(object e, EventArgs g)
        {
            this.label29.BackColor = FrmMain.pcButtonColor;
            this.label30.BackColor = FrmMain.pcButtonColor;
            this.label31.BackColor = FrmMain.pcButtonColor;
            this.label32.BackColor = FrmMain.pcButtonColor;
            this.label29.ForeColor = FrmMain.pcForeColor;
            this.label30.ForeColor = FrmMain.pcForeColor;
            this.label31.ForeColor = FrmMain.pcForeColor;
            this.label32.ForeColor = FrmMain.pcForeColor;
            this.groupBox2.BackColor = FrmMain.pcMainBackColor;
            this.groupBox3.BackColor = FrmMain.pcMainBackColor;
            this.groupBox4.BackColor = FrmMain.pcMainBackColor;
            // These three commands come from dataAccess and share FrmMain.ConnectionDb, whereas
            // InitializeCommands binds the numbered ODBC commands to FrmMain.ConnectionStd
            // instead.
            this.cmdSelect = this.dataAccess.GetCommand();
            this.cmdSelect.Connection = FrmMain.ConnectionDb;
            this.cmdCustomer = this.dataAccess.GetCommand();
            this.cmdCustomer.Connection = FrmMain.ConnectionDb;
            this.cmdCustomerList = this.dataAccess.GetCommand();
            this.cmdCustomerList.Connection = FrmMain.ConnectionDb;
            this.detailGrid.gridView.Appearance.EvenRow.BackColor = FrmMain.pcGridBackColor;
            this.detailGrid.gridView.Appearance.GroupPanel.Font = (Font)FrmMain.pfFont;
            this.detailGrid.gridView.Appearance.HeaderPanel.Font = (Font)FrmMain.pfFont;
            this.detailGrid.gridView.Appearance.Row.Font = (Font)FrmMain.pfFont;
            this.detailGrid.gridControl.DataSource = this.detailList;
            FrmMain.SetGridViewFont(this.detailGrid.gridView);
            FrmMain.SetGridViewFont(this.gridView1);
            FrmMain.SetGridViewFont(this.gridView2);
            // The gridColumn4 column is shown only when pbIsParallel is set and is hidden
            // explicitly otherwise, so the designer's setting never survives.
            if (FrmMain.pbIsParallel)
            {
                this.gridColumn4.Visible = true;
            }
            else
            {
                this.gridColumn4.Visible = false;
            }
            // RemoveAt works by position: it drops whichever page is third at this moment and
            // throws if the control has fewer than three pages, so reordering tabs in the designer
            // changes which page disappears.
            if (!FrmMain.pbIsInventory)
            {
                this.tabControl1.TabPages.RemoveAt(2);
            }
            // Only the true case is handled here; without pbIsCurrency the exchange rate box keeps
            // whatever ReadOnly value the designer gave it.
            if (FrmMain.pbIsCurrency)
            {
                this.txtExchangeRate.ReadOnly = false;
            }
            // Each splash update sets the shared static progress value first and then repaints the
            // splash form so the new value is drawn.
            FrmSplash.piProgress = 30;
            this.splashForm.Refresh();
            this.report = new DevExpress.XtraReports.UI.XtraReport();
            this.SetReportLayout(true);
            // The five entries all start with the same translated word, and index 0 is selected so
            // the box never starts without a choice.
            string word = FrmMain.GetWord(StringStore.Get(30139));
            this.comboBox3.Items.Add(word + StringStore.Get(30141));
            this.comboBox3.Items.Add(word + StringStore.Get(30128));
            this.comboBox3.Items.Add(word + StringStore.Get(30135));
            this.comboBox3.Items.Add(word + StringStore.Get(30122));
            this.comboBox3.Items.Add(word + StringStore.Get(30121));
            this.comboBox3.SelectedIndex = 0;
            // Filling arlJob in place matters because lookUpEdit2 binds that very list instance
            // below, and arlJobCopy is cloned from it on the next line.
            if (FrmMain.pbIsJob)
            {
                this.formFunctions.SetComboBoxData(StringStore.Get(30124), this.arlJob);
            }
            else
            {
                this.formFunctions.SetComboBoxData(StringStore.Get(30115), this.arlJob);
            }
            // ArrayList.Clone is shallow, so repositoryItemLookUpEdit3 gets its own list object
            // while sharing the job entries with arlJob and lookUpEdit2.
            this.arlJobCopy = (ArrayList)this.arlJob.Clone();
            // Several lists load from the same key (arlList4 to arlList8, and arlList9 to
            // arlList11), yet each remains a separate instance; only some of these lists are bound
            // in this method.
            FrmMain.SetComboBoxData(StringStore.Get(17597), this.arlList1);
            FrmMain.SetComboBoxData(StringStore.Get(30118), this.arlList2);
            FrmMain.SetComboBoxData(StringStore.Get(30117), this.arlList3);
            FrmMain.SetComboBoxData(StringStore.Get(18272), this.arlList4);
            FrmMain.SetComboBoxData(StringStore.Get(18272), this.arlList5);
            FrmMain.SetComboBoxData(StringStore.Get(18272), this.arlList6);
            FrmMain.SetComboBoxData(StringStore.Get(18272), this.arlList7);
            FrmMain.SetComboBoxData(StringStore.Get(18272), this.arlList8);
            FrmMain.SetComboBoxData(StringStore.Get(4617), this.arlList9);
            FrmMain.SetComboBoxData(StringStore.Get(4617), this.arlList10);
            FrmMain.SetComboBoxData(StringStore.Get(4617), this.arlList11);
            FrmMain.SetComboBoxData(StringStore.Get(29784), this.arlList12);
            FrmMain.SetComboBoxData(StringStore.Get(29778), this.arlList13);
            FrmMain.SetComboBoxData(StringStore.Get(29777), this.arlList14);
            FrmMain.SetComboBoxData(StringStore.Get(35232), this.arlList15);
            FrmMain.SetComboBoxData(StringStore.Get(29791), this.arlList16);
            // Cloning keeps additions or removals in arlAllocation away from
            // FrmMain.parlAllocation, but the entries themselves stay shared because the copy is
            // shallow.
            this.arlAllocation = (ArrayList)FrmMain.parlAllocation.Clone();
            this.lookUpEdit1.DataSource = this.arlAllocation;
            // Unlike arlList1 to arlList16, arlList17 is filled through formFunctions rather than
            // FrmMain before lookUpEdit4 binds to it.
            this.formFunctions.SetComboBoxData(StringStore.Get(29780), this.arlList17);
            this.lookUpEdit2.DataSource = this.arlJob;
            this.lookUpEdit3.DataSource = this.arlList3;
            this.lookUpEdit4.DataSource = this.arlList17;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) this.repositoryItemLookUpEdit1).DataSource = this.arlList6;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) this.repositoryItemLookUpEdit2).DataSource = this.arlList6;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) this.repositoryItemLookUpEdit3).DataSource = this.arlJobCopy;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) this.repositoryItemLookUpEdit4).DataSource = this.arlList1;
            ((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase) this.repositoryItemLookUpEdit5).DataSource = this.arlList2;
            // Editors can share one list: repositoryItemLookUpEdit1 and 2 both use arlList6, and 6
            // and 7 both use arlList12, so a change to either list shows in both editors.
            this.repositoryItemLookUpEdit6.DataSource = this.arlList12;
            this.repositoryItemLookUpEdit7.DataSource = this.arlList12;
            // InitializeCommands only sets connections, command text and parameters and executes
            // nothing, so it can run before any connection is opened.
            this.InitializeCommands();
            // All four pickers start at FrmMain.pdDate; the empty-view branch further down sets
            // three of them again after NewInvoice.
            this.dateTimePicker1.Value = FrmMain.pdDate;
            this.dateTimePicker2.Value = FrmMain.pdDate;
            this.dateTimePicker3.Value = FrmMain.pdDate;
            this.dateTimePicker4.Value = FrmMain.pdDate;
            FrmSplash.piProgress = 40;
            this.splashForm.Refresh();
            // The connection is opened only when closed, but it is closed again after the reads
            // regardless of the state it had on entry.
            if (FrmMain.ConnectionDb.State == ConnectionState.Closed)
            {
                FrmMain.ConnectionDb.Open();
            }
            FrmSplash.piProgress = 60;
            this.splashForm.Refresh();
            // The language check only switches the leading text; both variants embed pszFalse and
            // end with the same trailing part.
            if (FrmMain.psLanguage == StringStore.Get(4583))
            {
                this.cmdSelect.CommandText = StringStore.Get(29771) + FrmMain.pszFalse + StringStore.Get(29698);
            }
            else
            {
                this.cmdSelect.CommandText = StringStore.Get(29744) + FrmMain.pszFalse + StringStore.Get(29698);
            }
            // Each row becomes an AccTable built from its first two columns, trimmed. A row whose
            // conversion throws is skipped and reading goes on, and the reader is closed before
            // cmdSelect gets new text.
            IDataReader reader = this.cmdSelect.ExecuteReader();
            while (reader.Read())
            {
                try
                {
                    this.arlAccTable.Add(new AccTable(reader[0].ToString().Trim(), reader[1].ToString().Trim()));
                }
                catch
                {
                }
            }
            reader.Close();
            FrmSplash.piProgress = 70;
            this.splashForm.Refresh();
            // Six lookup controls are fetched from FrmMain by key and stored for use elsewhere in
            // the form.
            this.lookupControl1 = FrmMain.GetControl(StringStore.Get(30118));
            this.lookupControl2 = FrmMain.GetControl(StringStore.Get(34876));
            this.lookupControl3 = FrmMain.GetControl(StringStore.Get(34867));
            this.lookupControl4 = FrmMain.GetControl(StringStore.Get(34870));
            this.lookupControl5 = FrmMain.GetControl(StringStore.Get(17597));
            this.lookupControl6 = FrmMain.GetControl(StringStore.Get(34869));
            FrmSplash.piProgress = 75;
            this.splashForm.Refresh();
            // The comboBox5 box is bound to arlAccTable only after the reader loop, so it shows
            // the rows just read.
            this.comboBox4.DataSource = this.arlList16;
            this.comboBox5.DataSource = this.arlAccTable;
            // cmdSelect is reused for two further queries; if either throws, that table keeps its
            // current rows and loading continues.
            this.cmdSelect.CommandText = StringStore.Get(29851);
            try
            {
                this.dsSales.TaxTable.Load(this.cmdSelect.ExecuteReader());
            }
            catch
            {
            }
            this.cmdSelect.CommandText = StringStore.Get(30559);
            try
            {
                this.dsInventory.LastPrice.Load(this.cmdSelect.ExecuteReader());
            }
            catch
            {
            }
            FrmSplash.piProgress = 80;
            this.splashForm.Refresh();
            // Inventory is loaded while ConnectionDb is still open, and the customer table only
            // after it is closed again.
            this.formFunctions.GetInventorySI(this.dsInventory.Inventory);
            // The view is sorted before its Count decides below between showing an invoice and
            // starting a new one.
            this.dvInvoice.Sort = StringStore.Get(4345);
            // The state is only stored here; RefreshToolbar applies it later, after
            // ApplyUserRights has run.
            this.toolbarState = LorveNiaEnum.RefreshToolbarText.DisableAllExceptDeletePrintAttach;
            FrmMain.ConnectionDb.Close();
            this.formFunctions.GetCustomerTable(this.dsSales.Buyer);
            // The form opens read-only whichever branch below is taken.
            this.SetEditable(false);
            this.splashForm.Refresh();
            Cursor.Current = Cursors.Default;
            this.isLoaded = true;
            // With at least one invoice in the view, the invoice named by txtInvoiceNo.Text is
            // shown with its details. With none, NewInvoice runs and three pickers are reset to
            // pdDate afterwards, overriding any value NewInvoice gave them; dateTimePicker4 keeps
            // the value set earlier.
            if (this.dvInvoice.Count > 0)
            {
                this.ShowInvoice(this.txtInvoiceNo.Text);
                this.ShowDetails();
            }
            else
            {
                this.NewInvoice();
                this.dateTimePicker2.Value = FrmMain.pdDate;
                this.dateTimePicker3.Value = FrmMain.pdDate;
                this.dateTimePicker1.Value = FrmMain.pdDate;
            }
            this.pnlCover.BringToFront();
            this.ApplyUserRights();
            FrmSplash.piProgress = 100;
            this.splashForm.Refresh();
            // Both colours are captured only after the theme colours above were applied, so the
            // stored values are the themed ones.
            this.formBackColor = base.BackColor;
            this.checkBoxBackColor = this.checkBox1.BackColor;
            this.RefreshToolbar(this.toolbarState);
            // The splash form is disposed here, and no further splash refresh follows in this
            // method.
            this.splashForm.Dispose();
            // Each tab control selects its second page and then returns to the first, so both end
            // on page one after the second page has been selected once.
            this.tabControl1.SelectedIndex = 1;
            this.tabControl1.SelectedIndex = 0;
            this.xtraTabControl1.SelectedTabPageIndex = 1;
            this.xtraTabControl1.SelectedTabPageIndex = 0;
            // SizeChanged is subscribed only now, so resizing during the earlier setup never
            // reached this handler.
            this.SizeChanged += new EventHandler(this.FrmSalesInvoiceOnlyC_SizeChanged);
            this.formFunctions.GetFormState(this);
            // The key is the form's current caption plus a fixed suffix, so any caption change
            // alters which saved layout is used.
            this.formFunctions.SetGridSize(this.Text + StringStore.Get(48660), this.gridViewMain);
            // The grids' layouts saved at closing are restored last among the setup steps.
            this.SetChanged(false);
            // When the main window is maximized, the size handler is called directly once, since
            // no SizeChanged event may follow the subscription.
            if (FrmMain.pbIsMaximized)
            {
                this.FrmSalesInvoiceOnlyC_SizeChanged(this, new EventArgs());
            }
            // The designer hook is attached to the report object that was created before
            // SetReportLayout at the start of Load.
            this.report.DesignerLoaded += new DesignerLoadedEventHandler(this.Report_DesignerLoaded);
            if (!FrmMain.pbIsUpdateAC)
            {
                this.HideUpdateControls();
            }
            // Clearing isLoading is the final step, after every control value above has been set.
            this.isLoading = false;
        }

        /// <summary>
        /// This disables the two combo boxes bound during Load and hides two grid columns, button2
        /// and dateTimePicker1. The picker still holds pdDate, and LoadLabel still sets button2's
        /// text and tooltip.
        /// </summary>
        private void HideUpdateControls()
        {
            this.comboBox4.Enabled = false;
            this.comboBox5.Enabled = false;
            this.gridColumn26.Visible = false;
            this.gridColumn28.Visible = false;
            this.button2.Visible = false;
            this.dateTimePicker1.Visible = false;
        }

        /// <summary>
        /// Public and independent of Load: it only writes display texts through GetWord, and it
        /// snapshots control sizes at the end when fonts change.
        /// </summary>
        public void LoadLabel()
        {
            this.label1.Text = FrmMain.GetWord(StringStore.Get(48654));
            this.label2.Text = FrmMain.GetWord(StringStore.Get(35135));
            this.label3.Text = FrmMain.GetWord(StringStore.Get(32647));
            this.label4.Text = FrmMain.GetWord(StringStore.Get(35121));
            this.label29.Text = FrmMain.GetWord(StringStore.Get(32693));
            this.label30.Text = FrmMain.GetWord(StringStore.Get(32687));
            this.label31.Text = FrmMain.GetWord(StringStore.Get(32673));
            this.label32.Text = FrmMain.GetWord(StringStore.Get(32347));
            this.label5.Text = FrmMain.GetWord(StringStore.Get(331941));
            this.label6.Text = FrmMain.GetWord(StringStore.Get(32343));
            this.label7.Text = FrmMain.GetWord(StringStore.Get(32329));
            this.label8.Text = FrmMain.GetWord(StringStore.Get(32323));
            this.label9.Text = FrmMain.GetWord(StringStore.Get(32325));
            this.label10.Text = FrmMain.GetWord(StringStore.Get(32383));
            this.label11.Text = FrmMain.GetWord(StringStore.Get(32369));
            this.label12.Text = FrmMain.GetWord(StringStore.Get(32363));
            this.label13.Text = FrmMain.GetWord(StringStore.Get(32365));
            this.label14.Text = FrmMain.GetWord(StringStore.Get(32359));
            this.label15.Text = FrmMain.GetWord(StringStore.Get(32673));
            // The label15 and label31 labels use the same key, and label16 adds a fixed suffix to
            // that same word.
            this.label16.Text = FrmMain.GetWord(StringStore.Get(32673)) + StringStore.Get(32281);
            this.label17.Text = FrmMain.GetWord(StringStore.Get(32274));
            this.label18.Text = FrmMain.GetWord(StringStore.Get(32276));
            this.label19.Text = FrmMain.GetWord(StringStore.Get(32270));
            this.label20.Text = FrmMain.GetWord(StringStore.Get(32256));
            this.label21.Text = FrmMain.GetWord(StringStore.Get(32314));
            this.button1.Text = FrmMain.GetWord(StringStore.Get(48700));
            this.button2.Text = FrmMain.GetWord(StringStore.Get(48698));
            this.label22.Text = FrmMain.GetWord(StringStore.Get(32316));
            this.label23.Text = FrmMain.GetWord(StringStore.Get(48680));
            this.label24.Text = FrmMain.GetWord(StringStore.Get(48674));
            this.label25.Text = FrmMain.GetWord(StringStore.Get(32290));
            this.label26.Text = FrmMain.GetWord(StringStore.Get(32292));
            this.label27.Text = FrmMain.GetWord(StringStore.Get(48842));
            this.label28.Text = FrmMain.GetWord(StringStore.Get(48844));
            this.groupBox2.Text = FrmMain.GetWord(StringStore.Get(32454));
            this.groupBox3.Text = FrmMain.GetWord(StringStore.Get(32504));
            this.groupBox4.Text = FrmMain.GetWord(StringStore.Get(32498));
            this.checkBox1.Text = FrmMain.GetWord(StringStore.Get(32310));
            this.toolTip1.SetToolTip(this.checkBox1, FrmMain.GetWord(StringStore.Get(48884)));
            this.toolTip1.SetToolTip(this.button3, FrmMain.GetWord(StringStore.Get(48878)));
            this.toolTip1.SetToolTip(this.groupBox3, FrmMain.GetWord(StringStore.Get(32494)));
            this.toolTip1.SetToolTip(this.button4, FrmMain.GetWord(StringStore.Get(48864)));
            this.toolTip1.SetToolTip(this.button5, FrmMain.GetWord(StringStore.Get(48794)));
            this.toolTip1.SetToolTip(this.button2, FrmMain.GetWord(StringStore.Get(48698)));
            this.toolTip1.SetToolTip(this.button1, FrmMain.GetWord(StringStore.Get(48700)));
            // The two tab page captions fall back to fixed strings when GetWord returns null or
            // empty, whereas label33 keeps its existing text in that case.
            string str = FrmMain.GetWord(StringStore.Get(30982));
            if (string.IsNullOrEmpty(str))
            {
                str = StringStore.Get(31032);
            }
            this.xtraTabPage1.Text = str;
            str = FrmMain.GetWord(StringStore.Get(31019));
            if (string.IsNullOrEmpty(str))
            {
                str = StringStore.Get(31021);
            }
            this.xtraTabPage2.Text = str;
            str = FrmMain.GetWord(StringStore.Get(1286059));
            if (!string.IsNullOrEmpty(str))
            {
                this.label33.Text = str;
            }
            this.gridColumn1.Caption = FrmMain.GetWord(StringStore.Get(32410));
            this.gridColumn2.Caption = FrmMain.GetWord(StringStore.Get(31181));
            this.gridColumn3.Caption = FrmMain.GetWord(StringStore.Get(31076));
            this.gridColumn5.Caption = FrmMain.GetWord(StringStore.Get(31006));
            this.gridColumn6.Caption = FrmMain.GetWord(StringStore.Get(30992));
            this.gridColumn4.Caption = FrmMain.GetWord(StringStore.Get(31175));
            this.gridColumn7.Caption = FrmMain.GetWord(StringStore.Get(32383));
            this.gridColumn8.Caption = FrmMain.GetWord(StringStore.Get(31225));
            this.gridColumn9.Caption = FrmMain.GetWord(StringStore.Get(32422));
            this.gridColumn10.Caption = FrmMain.GetWord(StringStore.Get(31098));
            this.gridColumn11.Caption = FrmMain.GetWord(StringStore.Get(32369));
            this.gridColumn12.Caption = FrmMain.GetWord(StringStore.Get(31219));
            this.gridColumn13.Caption = FrmMain.GetWord(StringStore.Get(31215));
            this.gridColumn14.Caption = FrmMain.GetWord(StringStore.Get(32697));
            // Columns 15 to 22 copy captions from columns 1 and 7 to 13, so they must stay after
            // those assignments or they would copy stale text.
            this.gridColumn15.Caption = this.gridColumn1.Caption;
            this.gridColumn16.Caption = this.gridColumn7.Caption;
            this.gridColumn17.Caption = this.gridColumn8.Caption;
            this.gridColumn18.Caption = this.gridColumn9.Caption;
            this.gridColumn19.Caption = this.gridColumn10.Caption;
            this.gridColumn20.Caption = this.gridColumn11.Caption;
            this.gridColumn21.Caption = this.gridColumn12.Caption;
            this.gridColumn22.Caption = this.gridColumn13.Caption;
            this.gridColumn23.Caption = FrmMain.GetWord(StringStore.Get(32365));
            this.gridColumn24.Caption = FrmMain.GetWord(StringStore.Get(32386));
            this.gridColumn25.Caption = FrmMain.GetWord(StringStore.Get(32388));
            this.gridColumn26.Caption = FrmMain.GetWord(StringStore.Get(31201));
            this.gridColumn27.Caption = FrmMain.GetWord(StringStore.Get(31131));
            this.gridColumn28.Caption = FrmMain.GetWord(StringStore.Get(31133));
            // The detail grid's first two captions copy label1 and label3, which depends on those
            // labels having been set above.
            this.detailGrid.colFirst.Caption = this.label1.Text;
            this.detailGrid.colSecond.Caption = this.label3.Text;
            this.detailGrid.colThird.Caption = FrmMain.GetWord(StringStore.Get(32428));
            // Sizes and locations are saved last, after every text is in place, so the snapshot
            // reflects the final captions.
            if (FrmMain.pbFontChange)
            {
                this.formFunctions.ControlsSizeSave(this, this.savedSizes, this.savedLocations);
            }
        }

        /// <summary>
        /// UpdateFormState runs first. A pending resize is replayed only when the main window is
        /// not maximized, and the flag is cleared before the call so the replay happens once.
        /// </summary>
        private void FrmSalesInvoiceOnlyC_Activated(object e, EventArgs g)
        {
            this.UpdateFormState(e, g);
            if (this.resizePending && !FrmMain.pbIsMaximized)
            {
                this.resizePending = false;
                this.FrmSalesInvoiceOnlyC_SizeChanged(e, g);
            }
            if (!this.tabControl1.Visible)
            {
                this.tabControl1.Visible = true;
            }
        }

        /// <summary>
        /// Configures commands without executing them. odbcCommand12 is the only one whose
        /// parameter receives a value here.
        /// </summary>
        private void InitializeCommands()
        {
            this.odbcCommand1.Connection = FrmMain.ConnectionStd;
            this.odbcCommand2.Connection = FrmMain.ConnectionStd;
            this.odbcCommand3.Connection = FrmMain.ConnectionStd;
            this.odbcCommand4.Connection = FrmMain.ConnectionStd;
            this.odbcCommand5.Connection = FrmMain.ConnectionStd;
            this.odbcCommand6.Connection = FrmMain.ConnectionStd;
            this.odbcCommand7.Connection = FrmMain.ConnectionStd;
            this.odbcCommand8.Connection = FrmMain.ConnectionStd;
            this.odbcCommand9.Connection = FrmMain.ConnectionStd;
            this.odbcCommand10.Connection = FrmMain.ConnectionStd;
            this.odbcCommand11.Connection = FrmMain.ConnectionStd;
            this.odbcCommand12.Connection = FrmMain.ConnectionStd;
            // The odbcCommand6 and odbcCommand10 commands are set up through formFunctions by key,
            // unlike the others, whose text is assigned directly.
            this.formFunctions.SetInsertCommand(StringStore.Get(42904), this.odbcCommand6);
            this.formFunctions.SetInsertCommand(StringStore.Get(42899), this.odbcCommand10);
            // The same condition drives both customer queries. When there is no department
            // restriction or the user is a supervisor, pszSalesAuthority is embedded; otherwise
            // psEmployee_id is, for example when pbDepartmentNo is true and pbIsSupervisor is
            // false.
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                this.cmdCustomerList.CommandText = StringStore.Get(1286061) + FrmMain.pszDistinctCustomer + StringStore.Get(1284873) + FrmMain.pszSalesAuthority + StringStore.Get(28776);
            }
            else
            {
                this.cmdCustomerList.CommandText = StringStore.Get(1286061) + FrmMain.pszDistinctCustomer + StringStore.Get(1285026) + FrmMain.psEmployee_id + StringStore.Get(791256);
            }
            if (!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor)
            {
                this.cmdCustomer.CommandText = StringStore.Get(1284855) + FrmMain.pszDistinctCustomer + StringStore.Get(1279570) + FrmMain.pszSalesAuthority + StringStore.Get(28776);
            }
            else
            {
                this.cmdCustomer.CommandText = StringStore.Get(1284855) + FrmMain.pszDistinctCustomer + StringStore.Get(1279724) + FrmMain.psEmployee_id + StringStore.Get(791256);
            }
            // Only the final part of the text depends on piDatabase equal to 1; the leading parts
            // and the two pszFalse insertions are shared.
            if (FrmMain.piDatabase == 1)
            {
                this.odbcCommand12.CommandText = StringStore.Get(42660) + FrmMain.pszFalse + StringStore.Get(41241) + FrmMain.pszFalse + StringStore.Get(41265);
            }
            else
            {
                this.odbcCommand12.CommandText = StringStore.Get(42660) + FrmMain.pszFalse + StringStore.Get(41241) + FrmMain.pszFalse + StringStore.Get(41010);
            }
            // The cutoff is pdDate minus exactly 365 days, so when a leap day lies in between it
            // lands one calendar day later than the same date a year before.
            this.odbcCommand12.Parameters.Add(StringStore.Get(41169), OdbcType.DateTime, 0).Value = FrmMain.pdDate.AddDays(-365.0);
            // OdbcCommand binds parameters by position, not by name, so the order of each Add must
            // follow the placeholders in its command text; the size caps NVarChar length, for
            // example 15 here and 40 for odbcCommand3 and odbcCommand4.
            this.odbcCommand1.CommandText = StringStore.Get(1232187);
            this.odbcCommand1.Parameters.Add(StringStore.Get(18031), OdbcType.NVarChar, 15);
            this.odbcCommand2.CommandText = StringStore.Get(1278254);
            this.odbcCommand2.Parameters.Add(StringStore.Get(18031), OdbcType.NVarChar, 15);
            this.odbcCommand3.CommandText = StringStore.Get(1232743);
            this.odbcCommand3.Parameters.Add(StringStore.Get(4542), OdbcType.NVarChar, 40);
            this.odbcCommand4.CommandText = StringStore.Get(54771);
            this.odbcCommand4.Parameters.Add(StringStore.Get(4542), OdbcType.NVarChar, 40);
            // The odbcCommand7 command gets six parameters here and no command text. Its first is
            // a 10-character NVarChar and its last two are a DateTime and an Int, the same pattern
            // as odbcCommand11.
            this.odbcCommand7.Parameters.Add(StringStore.Get(36834), OdbcType.NVarChar, 10);
            this.odbcCommand7.Parameters.Add(StringStore.Get(51013), OdbcType.NVarChar, 15);
            this.odbcCommand7.Parameters.Add(StringStore.Get(51068), OdbcType.Double);
            this.odbcCommand7.Parameters.Add(StringStore.Get(51048), OdbcType.Double);
            this.odbcCommand7.Parameters.Add(StringStore.Get(36750), OdbcType.DateTime);
            this.odbcCommand7.Parameters.Add(StringStore.Get(36886), OdbcType.Int);
            // The odbcCommand8 command declares 26 parameters. Inserting or removing one shifts
            // every later placeholder, so any change has to match the command text position by
            // position.
            this.odbcCommand8.CommandText = StringStore.Get(1278817);
            this.odbcCommand8.Parameters.Add(StringStore.Get(36834), OdbcType.NVarChar, 10);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50112), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50172), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(18157), OdbcType.NVarChar, 13);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50154), OdbcType.DateTime, 0);
            this.odbcCommand8.Parameters.Add(StringStore.Get(36464), OdbcType.NVarChar, 100);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50144), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(18336), OdbcType.Double);
            this.odbcCommand8.Parameters.Add(StringStore.Get(19628), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50072), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(53507), OdbcType.NVarChar, 2);
            this.odbcCommand8.Parameters.Add(StringStore.Get(36219), OdbcType.Bit);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50058), OdbcType.Double);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50050), OdbcType.Double);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50108), OdbcType.Double);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50100), OdbcType.Double);
            this.odbcCommand8.Parameters.Add(StringStore.Get(50093), OdbcType.Double);
            this.odbcCommand8.Parameters.Add(StringStore.Get(49753), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(49751), OdbcType.NVarChar, 20);
            this.odbcCommand8.Parameters.Add(StringStore.Get(49728), OdbcType.NVarChar, 20);
            this.odbcCommand8.Parameters.Add(StringStore.Get(49787), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(49783), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(42904), OdbcType.NVarChar, 15);
            this.odbcCommand8.Parameters.Add(StringStore.Get(18224), OdbcType.NVarChar, 1);
            this.odbcCommand8.Parameters.Add(StringStore.Get(49694), OdbcType.NVarChar, 2);
            this.odbcCommand8.Parameters.Add(StringStore.Get(36750), OdbcType.DateTime);
            // The odbcCommand9 command takes nine parameters. Like odbcCommand7, odbcCommand8 and
            // odbcCommand11, it begins with the same 10-character key and ends with a DateTime
            // parameter from the same key.
            this.odbcCommand9.CommandText = StringStore.Get(49681);
            this.odbcCommand9.Parameters.Add(StringStore.Get(36834), OdbcType.NVarChar, 10);
            this.odbcCommand9.Parameters.Add(StringStore.Get(42904), OdbcType.NVarChar, 15);
            this.odbcCommand9.Parameters.Add(StringStore.Get(4525), OdbcType.NVarChar, 100);
            this.odbcCommand9.Parameters.Add(StringStore.Get(51048), OdbcType.Double);
            this.odbcCommand9.Parameters.Add(StringStore.Get(18336), OdbcType.Double);
            this.odbcCommand9.Parameters.Add(StringStore.Get(53507), OdbcType.NVarChar, 2);
            this.odbcCommand9.Parameters.Add(StringStore.Get(49854), OdbcType.NVarChar, 25);
            this.odbcCommand9.Parameters.Add(StringStore.Get(16723), OdbcType.Double);
            this.odbcCommand9.Parameters.Add(StringStore.Get(36750), OdbcType.DateTime);
            // The odbcCommand11 command takes seven parameters, including a Bit flag that shares
            // its key with odbcCommand8 and a closing Int, matching the end of odbcCommand7's
            // list.
            this.odbcCommand11.CommandText = StringStore.Get(1231158);
            this.odbcCommand11.Parameters.Add(StringStore.Get(36834), OdbcType.NVarChar, 10);
            this.odbcCommand11.Parameters.Add(StringStore.Get(53559), OdbcType.NVarChar, 1);
            this.odbcCommand11.Parameters.Add(StringStore.Get(36219), OdbcType.Bit);
            this.odbcCommand11.Parameters.Add(StringStore.Get(53548), OdbcType.NVarChar, 25);
            this.odbcCommand11.Parameters.Add(StringStore.Get(52465), OdbcType.Double);
            this.odbcCommand11.Parameters.Add(StringStore.Get(36750), OdbcType.DateTime);
            this.odbcCommand11.Parameters.Add(StringStore.Get(36886), OdbcType.Int);
        }
    }
}
