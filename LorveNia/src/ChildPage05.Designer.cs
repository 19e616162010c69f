using System;

public partial class ChildPage05 : BaseForm {
    private void HandleFormLoad(object sender, EventArgs e) {
        connection = dataAccess.GetConnection();
        clonedTable = MovementView.Table.Clone();
        workTable = reportDataSet.fitz.Clone();
        sourceView.Table = workTable;
        detailView.Table = clonedTable;
        detailView.Sort = StringTable.Lookup(24433);
        headerCommand = dataAccess.GetCommand();
        headerCommand.Connection = connection;
        deleteCommand = dataAccess.GetCommand();
        deleteCommand.Connection = connection;
        filterCommandB = dataAccess.GetCommand();
        filterCommandB.Connection = connection;
        auxFillCommand = dataAccess.GetCommand();
        auxFillCommand.Connection = connection;
        itemTypeCommand = dataAccess.GetCommand();
        itemTypeCommand.Connection = connection;
        allItemTypesCommand = dataAccess.GetCommand();
        allItemTypesCommand.Connection = connection;
        secondaryCommand = dataAccess.GetCommand();
        secondaryCommand.Connection = connection;
        lookupCommand = dataAccess.GetCommand();
        lookupCommand.Connection = connection;
        loadCommand = dataAccess.GetCommand();
        loadCommand.Connection = connection;
        LorveNia.GetPeriodSE range = new LorveNia.GetPeriodSE();
        range.Process(StringTable.Lookup(687596));
        dateTimePicker1.Value = range.StartDate;
        defaultDate = range.StartDate;
        range.Process(StringTable.Lookup(672103));
        dateTimePicker2.Value = range.EndDate;
        dataHelper.LoadReportList(StringTable.Lookup(1012069), selectedItems);
        addedItems = (System.Collections.ArrayList)selectedItems.Clone();
        reportName = StringTable.Lookup(1012069);
        comboBox4.DataSource = selectedItems;
        dataHelper.FillComboFromTable(StringTable.Lookup(707091), logEntries);
        loadCommand.CommandText = StringTable.Lookup(773505);
        if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
        try {
            commonDataSet.euil.Load(loadCommand.ExecuteReader());
        } catch { }
        loadCommand.CommandText = StringTable.Lookup(869542);
        try {
            commonDataSet.eugm.Load(loadCommand.ExecuteReader());
        } catch { }
        loadCommand.CommandText = StringTable.Lookup(1012073) + MainForm.SelectedCode;
        try {
            inventoryDataSet.fawc.Load(loadCommand.ExecuteReader());
        }
        catch { }
        connection.Close();
        MainForm.FillFilteredItems(StringTable.Lookup(752642), categoryOptions);
        MainForm.FillFilteredItems(StringTable.Lookup(698000), warnings);
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(349389), MainForm.LookupString(StringTable.Lookup(681632))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(687596), MainForm.LookupString(StringTable.Lookup(914396))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(675816), MainForm.LookupString(StringTable.Lookup(913442))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(707129), MainForm.LookupString(StringTable.Lookup(913448))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(707131), MainForm.LookupString(StringTable.Lookup(913454))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(707075), MainForm.LookupString(StringTable.Lookup(913460))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(707083), MainForm.LookupString(StringTable.Lookup(913466))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(817730), MainForm.LookupString(StringTable.Lookup(913408))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(817739), MainForm.LookupString(StringTable.Lookup(913414))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(817744), MainForm.LookupString(StringTable.Lookup(913420))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(864472), MainForm.LookupString(StringTable.Lookup(913426))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(864477), MainForm.LookupString(StringTable.Lookup(913432))));
        errors.Add(new LorveNia.MiscTable(StringTable.Lookup(721462), MainForm.LookupString(StringTable.Lookup(913438))));
        comboBox1.DataSource = categoryOptions;
        comboBox5.DataSource = errors;
        comboBox6.DataSource = warnings;
        PrepareCommands();
        for (int id = 0; id <= 11; id++) {
            DateTime rq = ((DateTime)commonDataSet.euje[StringTable.Lookup(32143)].DefaultView[id][StringTable.Lookup(28640)]);
        }
        if (firstItemView.Count > 0) {
            fromTextBox.EditValue = firstItemView[0][StringTable.Lookup(24433)].ToString();
            toTextBox.EditValue = bottomLookupSource[bottomLookupSource.Count - 1][StringTable.Lookup(24433)].ToString();
        }
        if (comboBox5.Items.Count > 0) comboBox5.SelectedIndex = 0;
        if (comboBox6.Items.Count > 0) comboBox6.SelectedIndex = 0;
        highlightColor = this.BackColor;
        sortKey = MenuCommands.ViewMode.App_TypeAppearance21_MoonGlow;
        ApplyTheme(sortKey);
        components.Dispose();
        this.SizeChanged += new EventHandler(HandleResized);
        dataHelper.ApplyAppearance(this);
        comboBox4.SelectedIndex = -1;
        isChanged = true;
        if (comboBox4.Items.Count > 0) comboBox4.SelectedIndex = 0;
        comboBox4.Select();
        if (MainForm.IsEncrypted) HandleResized(this, new EventArgs());
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }
    public void ApplyLocalizedText() {
        groupBox1.Text = MainForm.LookupString(StringTable.Lookup(1011498));
        groupBox3.Text = MainForm.LookupString(StringTable.Lookup(772280));
        label1.Text = MainForm.LookupString(StringTable.Lookup(1011507));
        label2.Text = MainForm.LookupString(StringTable.Lookup(1011513));
        checkBox1.Text = MainForm.LookupString(StringTable.Lookup(893589));
        label3.Text = MainForm.LookupString(StringTable.Lookup(1011519));
        label4.Text = MainForm.LookupString(StringTable.Lookup(1011461));
        label5.Text = MainForm.LookupString(StringTable.Lookup(1011467));
        label6.Text = MainForm.LookupString(StringTable.Lookup(869908));
        groupBox2.Text = MainForm.LookupString(StringTable.Lookup(790084));
        radioButton1.Text = MainForm.LookupString(StringTable.Lookup(680463));
        activeRadio.Text = MainForm.LookupString(StringTable.Lookup(790101)) + StringTable.Lookup(790096);
        allRadio.Text = MainForm.LookupString(StringTable.Lookup(790107));
        string text = MainForm.LookupString(StringTable.Lookup(947474));
        if (!String.IsNullOrEmpty(text)) button2.Text = text;
        text = MainForm.LookupString(StringTable.Lookup(1011473));
        if (!String.IsNullOrEmpty(text)) checkBox2.Text = text;
        text = MainForm.LookupString(StringTable.Lookup(1011479));
        if (!String.IsNullOrEmpty(text)) checkBox3.Text = text;
        checkBoxIncludeAll.Text = MainForm.LookupString(StringTable.Lookup(680469));
        fromTextBox.Properties.Columns[0].Caption = MainForm.LookupString(StringTable.Lookup(666090));
        fromTextBox.Properties.Columns[1].Caption = MainForm.LookupString(StringTable.Lookup(666096));
        fromTextBox.Properties.AppearanceDropDown.Font = MainForm.DefaultFont;
        toTextBox.Properties.Columns[0].Caption = fromTextBox.Properties.Columns[0].Caption;
        toTextBox.Properties.Columns[1].Caption = fromTextBox.Properties.Columns[1].Caption;
        toTextBox.Properties.AppearanceDropDown.Font = MainForm.DefaultFont;
        dataHelper.ApplyLanguageLayout(this, originalWidth, originalHeight);
    }

    private void HandleResetClick(object sender, EventArgs e) { ApplyTheme(sortKey); MainForm.ExtraStatusLabel.Text = ""; }
    private void PrepareCommands() {
        string firstCaption = MainForm.LookupString(StringTable.Lookup(915720));
        string secondCaption = MainForm.LookupString(StringTable.Lookup(915726));
        deleteCommand.CommandText = StringTable.Lookup(1011485) + MainForm.SelectedCode;
        filterCommandB.CommandText = StringTable.Lookup(1011541) + MainForm.SelectedCode;
        allItemTypesCommand.CommandText = StringTable.Lookup(1011597) + MainForm.SelectedCode + StringTable.Lookup(1010972);
        if (MainForm.AccessLevel == 1) {
            headerCommand.CommandText = StringTable.Lookup(898675) + firstCaption + StringTable.Lookup(1010199) + secondCaption + StringTable.Lookup(1009757);
            auxFillCommand.CommandText = StringTable.Lookup(1009237) + MainForm.SelectedCode + StringTable.Lookup(1009386);
            itemTypeCommand.CommandText = StringTable.Lookup(1009407) + MainForm.SelectedCode + StringTable.Lookup(1008721);
        } else {
            headerCommand.CommandText = StringTable.Lookup(898675) + firstCaption + StringTable.Lookup(1008989) + secondCaption + StringTable.Lookup(1008635);
            auxFillCommand.CommandText = StringTable.Lookup(1008074) + MainForm.SelectedCode + StringTable.Lookup(1009386);
            itemTypeCommand.CommandText = StringTable.Lookup(1011597) + MainForm.SelectedCode + StringTable.Lookup(1007217);
        }
        dataAccess.SetParameter(headerCommand, StringTable.Lookup(24433), System.Data.DbType.String, 20);
        dataAccess.SetParameter(headerCommand, StringTable.Lookup(725482), System.Data.DbType.DateTime, 0);
        dataAccess.SetParameter(headerCommand, StringTable.Lookup(720187), System.Data.DbType.DateTime, 0);
        dataAccess.SetParameter(headerCommand, StringTable.Lookup(98894), System.Data.DbType.String, 20);
        dataAccess.SetParameter(headerCommand, StringTable.Lookup(883251), System.Data.DbType.DateTime, 0);
        dataAccess.SetParameter(headerCommand, StringTable.Lookup(720130), System.Data.DbType.DateTime, 0);
        dataAccess.SetParameter(auxFillCommand, StringTable.Lookup(1007429), System.Data.DbType.String, 30);
        dataAccess.SetParameter(auxFillCommand, StringTable.Lookup(1007437), System.Data.DbType.String, 30);
        dataAccess.SetParameter(itemTypeCommand, StringTable.Lookup(26167), System.Data.DbType.String, 15);
        dataAccess.SetParameter(lookupCommand, StringTable.Lookup(28640), System.Data.DbType.DateTime, 0);
        dataAccess.SetParameter(lookupCommand, StringTable.Lookup(28563), System.Data.DbType.DateTime, 0);
    }

    private void ApplyTheme(MenuCommands.ViewMode mode) {
        dataHelper.SetToolbarState(this, mode, StringTable.Lookup(914384));
    }

    private void FlashParentBackground() {
        System.Drawing.Color color = this.ParentForm.BackColor; this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
        this.ParentForm.BackColor = color;
    }

    private void HandleFormClosing(object sender, System.ComponentModel.CancelEventArgs e) {
        dataHelper.SaveFormSize(this, originalWidth, originalHeight);

        MainForm.clickHandlingEnabled = true; MainForm.MenuExitMode = MenuCommands.ExitMode.App_ActiveReportSubKind125_NoteResaid; MainForm.MenuViewMode = MenuCommands.ViewMode.App_TypeAppearance0_DarkBlue; FlashParentBackground();
        base.Dispose();
    }

    private void HandleResized(object sender, EventArgs e) {
        dataHelper.ResizeControls(this, originalWidth, originalHeight);
        fromTextBox.Height = comboBox4.Height;
        toTextBox.Height = comboBox4.Height;
        comboBox1.Select(0, 0);
        comboBox4.Select(0, 0);
        comboBox5.Select(0, 0);
        comboBox6.Select(0, 0);
    }

    protected override void WndProc(ref System.Windows.Forms.Message m) {
        if (m.Msg == 274) {
            long id = ((long)m.WParam & 0xFFF0);
            if ((id == 61728 || id == 61488)) {
                MainForm.IsEncrypted = false; if (id == 61488) MainForm.IsEncrypted = true;
            }
        }
        base.WndProc(ref m);
    }

    private void HandleToolbarAction(object sender, EventArgs e) {
        if (isLoaded) {
            isLoaded = false;
            this.BackColor = highlightColor;
            switch (MainForm.BusyMode) {
                case MenuCommands.ViewMode2.App_ActiveReportIsRecieptNoter11_DaryaftAnbar: ShowReport(true); break;
                case MenuCommands.ViewMode2.App_ActiveReportIsRecieptNoter13_TahvilAnbar: ShowReport(false); break;
                case MenuCommands.ViewMode2.App_ActiveReportIsRecieptNoter14_PasKesriAnbar: if (comboBox4.SelectedIndex != -1) ShowReport(); break;
                case MenuCommands.ViewMode2.App_ActiveReportIsRecieptNoter15_MoneybackAnbar:
                    if (comboBox4.Items.Count > 1) {
                        dialogResult = dataHelper.AskQuestion((MenuCommands.PromptKind.App_ActiveReportKind12_DaryaftAnbar));
                        if (dialogResult == System.Windows.Forms.DialogResult.Yes) {
                            isChanged = false;
                            dataHelper.DeleteReport(selectedItems, addedItems, comboBox4, this.Text);
                            comboBox4.SelectedIndex = comboBox4.Items.Count - 1; isChanged = true; comboBox4.SelectedIndex = 0;
                        }
                    } break;
            }
        } else { isLoaded = true; }
    }

    private void ShowReport(bool print) {
        comboBox4.Focus();
        if (comboBox4.SelectedIndex != -1) {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            MainForm.ProgressBar.Visible = true; MainForm.ProgressBar.Value = 5; report = new StockReport();
            dataHelper.LoadReportLayout(report, int.Parse(comboBox4.SelectedValue.ToString()));
            string tag = report.Tag.ToString();
            reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.RowFilter = "";
            if (tag == StringTable.Lookup(1007445) || tag == StringTable.Lookup(553208) || tag == StringTable.Lookup(1007520) || tag == StringTable.Lookup(1007535)) {
                if (tag == StringTable.Lookup(1007535)) RebuildLedger(StringTable.Lookup(1007547)); else RebuildLedger(tag);
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();
                if (tag == StringTable.Lookup(1007520)) {
                    if (archivedRadio.Checked)
                        reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.RowFilter = StringTable.Lookup(1007488) +
                             fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                             toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                    else if (activeRadio.Checked)
                        reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.RowFilter = StringTable.Lookup(1007557) +
                             fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                             toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                    else
                        reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.RowFilter = StringTable.Lookup(1006645) +
                             fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                             toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                } else {
                    MainForm.FormatDate(dateTimePicker1.Value); MainForm.FormatDate(dateTimePicker2.Value.AddDays(1));
                }
                reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Sort = StringTable.Lookup(1006613);
                if (reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView;
                report.DataMember = StringTable.Lookup(553208);
                if (tag == StringTable.Lookup(1007445)) {
                    DevExpress.XtraReports.Parameters.Parameter parameter = new DevExpress.XtraReports.Parameters.Parameter();
                    parameter.Type = typeof(System.String);
                    parameter.Name = StringTable.Lookup(1006717);
                    parameter.Visible = true;
                    parameter.Description = MainForm.LookupString(StringTable.Lookup(706146)) + StringTable.Lookup(845115);
                    DevExpress.XtraReports.Parameters.DynamicListLookUpSettings lookUpSettings = new DevExpress.XtraReports.Parameters.DynamicListLookUpSettings();
                    lookUpSettings.DataSource = report.DataSource;
                    lookUpSettings.DataMember = StringTable.Lookup(553208);
                    lookUpSettings.DisplayMember = StringTable.Lookup(29185); lookUpSettings.ValueMember = StringTable.Lookup(29185);
                    parameter.LookUpSettings = lookUpSettings;
                    report.Parameters.Add(parameter);
                    report.FilterString = StringTable.Lookup(1006666);
                    report.RequestParameters = true;
                }
            } else if (tag == StringTable.Lookup(1006756)) {
                RebuildStock();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();
                string fromDate = MainForm.FormatDate(dateTimePicker1.Value);
                string toDate = MainForm.FormatDate(dateTimePicker2.Value.AddDays(1));
                reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.RowFilter = StringTable.Lookup(929220) +
                     fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                     toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1006769) + fromDate +
                     StringTable.Lookup(1006722) + toDate + StringTable.Lookup(665649);
                reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Sort = StringTable.Lookup(1006613);
                if (reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView;
                report.DataMember = StringTable.Lookup(553208);
            } else if (tag == StringTable.Lookup(1006740)) {
                RefreshReport();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();
                reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Sort = StringTable.Lookup(24433);
                if (reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView;
                report.DataMember = StringTable.Lookup(553208);
            } else if (tag == StringTable.Lookup(1006816)) {
                LoadRows();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();
                reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Sort = StringTable.Lookup(24433);
                if (reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView;
                report.DataMember = StringTable.Lookup(553208);
            } else if (tag == StringTable.Lookup(1006831)) {
                RebuildLedger(StringTable.Lookup(26167));
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();
                reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Sort = StringTable.Lookup(24433);
                if (reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(553208)].DefaultView;
                report.DataMember = StringTable.Lookup(553208);
            } else if (tag == StringTable.Lookup(1006842) || tag == StringTable.Lookup(1006796)) {
                LoadInventoryData();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.ToDate.Text = dateTimePicker2.Value.ToLongDateString();
                if (reportDataSet.fiuv[StringTable.Lookup(553221)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(553221)].DefaultView;
                report.DataMember = StringTable.Lookup(553221);
            } else if (tag == StringTable.Lookup(26167)) {
                LoadItemList();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                if (checkBox1.Checked) {
                    inventoryDataSet.faym[StringTable.Lookup(358183)].DefaultView.RowFilter = StringTable.Lookup(929220) +
                        fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                        toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);

                } else {
                    inventoryDataSet.faym[StringTable.Lookup(358183)].DefaultView.RowFilter = StringTable.Lookup(929220) +
                        fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                        toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(961305) +
                        comboBox1.Text + StringTable.Lookup(675629);
                }
                if (inventoryDataSet.faym[StringTable.Lookup(358183)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = inventoryDataSet.faym[StringTable.Lookup(358183)].DefaultView;
                report.DataMember = StringTable.Lookup(358183);
            } else if (tag == StringTable.Lookup(1006883)) {
                LoadItemTypes();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                if (checkBox1.Checked) {
                    reportDataSet.fiuv[StringTable.Lookup(358183)].DefaultView.RowFilter = StringTable.Lookup(929220) +
                        fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                        toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                } else {
                    reportDataSet.fiuv[StringTable.Lookup(358183)].DefaultView.RowFilter = StringTable.Lookup(929220) +
                         fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                         toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(961305) +
                         comboBox1.Text + StringTable.Lookup(675629);
                }
                if (reportDataSet.fiuv[StringTable.Lookup(358183)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(358183)].DefaultView;
                report.DataMember = StringTable.Lookup(358183);
            } else if (tag == StringTable.Lookup(357521)) {
                LoadItemSearch();
                report.FromItemID.Text = fromTextBox.Text;
                report.ToItemID.Text = toTextBox.Text;
                if (reportDataSet.fiuv[StringTable.Lookup(357521)].DefaultView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = reportDataSet.fiuv[StringTable.Lookup(357521)].DefaultView;
                report.DataMember = StringTable.Lookup(357521);
            } else if (tag == StringTable.Lookup(1006892)) {
                GenerateLabels();
                if (lookupView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = lookupView;
                report.DataMember = lookupView.Table.TableName.ToString();
            } else if (tag == StringTable.Lookup(1006903)) {
                RecalculateCosts();
                for (int id = 0; id < ItemSummaryView.Count; id++) {
                    ItemSummaryView[id][StringTable.Lookup(101182)] = MainForm.FindDescriptionByCode(ItemSummaryView[id][StringTable.Lookup(101182)].ToString(), errors);
                }
                inventoryDataSet.faym[StringTable.Lookup(357507)].DefaultView.RowFilter = StringTable.Lookup(929220) +
                    fromTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(1007603) +
                    toTextBox.Text.Replace(StringTable.Lookup(675629), StringTable.Lookup(845110)) + StringTable.Lookup(675629);
                report.FromDate.Text = dateTimePicker1.Value.ToLongDateString();
                report.DataSource = inventoryDataSet.faym[StringTable.Lookup(357507)].DefaultView;
                report.DataMember = StringTable.Lookup(357507);
            } else if (tag != StringTable.Lookup(765546)) {
                FillResultRows();
                if (lookupView.Count == 0) { MainForm.ProgressBar.Visible = false; return; }
                report.DataSource = lookupView;
                report.DataMember = lookupView.Table.TableName.ToString();
            }
            MainForm.PopulateStatementAddress(report);
            MainForm.PrintReport(report, print);
        }
        MainForm.ProgressBar.Visible = false;
    }

}
