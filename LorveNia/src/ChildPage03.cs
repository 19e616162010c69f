/*
 * Shows a four-level tree beside a grid of twelve amount rows and writes edited amounts back
 * through ODBC. Form1_Load reads two tables over MainForm.ConnectionPrimary, builds the tree with
 * FillTree, adds the twelve grid rows and loads amounts. Picking a fourth-level node sets sCode,
 * and LoadAmounts then copies twelve numbered columns of the matching dvMstTmpPlan row into the
 * grid. Grid edits and the spread button set bEdited and bChanged. CheckSave runs before a
 * selection change, a navigation step or closing, and either saves through SaveRecord or reloads
 * through CancelEdit. Toolbar commands from the main window arrive as back-colour changes that are
 * read together with MainForm.BusyMode.
 */
#pragma warning disable 1591

public class ChildPage03 : BaseForm
{
    /// <summary>
    /// Win32 system-command message and the restore and maximize command codes that WndProc watches
    /// for.
    /// </summary>
    private const int WM_SYSCOMMAND = 0x0112;
    private const int SC_RESTORE = 0xF120;
    private const int SC_MAXIMIZE = 0xF030;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Builds the controls first, then turns on the right-to-left layout when MainForm.UseCache is
    /// set. ToolTip1 must exist before ApplyLocalizedText runs, because that method sets a tip on
    /// button1. The width and height read after InitializeComponent are the designed size.
    /// formatter uses that size as the base for resizing and for saving the form size.
    /// </summary>
    public ChildPage03()
    {
        InitializeComponent();
        if (MainForm.UseCache)
        {
            RightToLeftLayout = true;
        }
        ToolTip1 = new System.Windows.Forms.ToolTip();
        ApplyLocalizedText();
        this.BackColor = MainForm.ControlDarkColor;
        iFormWidth = this.Width;
        iFormHeight = this.Height;
        HelpProvider1.HelpNamespace = MainForm.HelpFile;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The form is hidden and detached before disposal so that it does not repaint inside
            // its parent while its parts are released; never from the finalizer.
            this.Hide();
            this.Parent = null;
            // formatter is created by this form's own field initializer, so it is released here
            // together with the designer components.
            formatter.Dispose();
            if ((this.components != null))
                this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildPage03));
        this.dsAccount = new LorveNia.dsAccount();
        this.dsInventory = new LorveNia.dsInventory();
        this.dvMstAcc = new System.Data.DataView();
        this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
        this.dsCommonery = new LorveNia.dsCommon();
        this.dvMstPeriod = new System.Data.DataView();
        this.ctlHeader = new SectionPanel();
        this.label2 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.textBox2 = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        this.tvPlan = new System.Windows.Forms.TreeView();
        this.GridControl = new DevExpress.XtraGrid.GridControl();
        this.GridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.gcPeriod = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gcAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.riteAmount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.riteCode = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.dvMstTmpPlan = new System.Data.DataView();
        this.dvMstTmp = new System.Data.DataView();
        ((System.ComponentModel.ISupportInitialize)(this.dsAccount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstAcc)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dsCommonery)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstPeriod)).BeginInit();
        this.ctlHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        this.splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.GridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.riteAmount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.riteCode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstTmpPlan)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstTmp)).BeginInit();
        this.SuspendLayout();
        // 
        // dsAccount
        // 
        this.dsAccount.DataSetName = StringTable.Lookup(31546);
        this.dsAccount.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
        this.dsAccount.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // dsInventory
        // 
        this.dsInventory.DataSetName = StringTable.Lookup(356448);
        this.dsInventory.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
        this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // dvMstAcc
        // 
        this.dvMstAcc.AllowDelete = false;
        this.dvMstAcc.AllowNew = false;
        this.dvMstAcc.Table = this.dsAccount.mstAcc;
        // 
        // dsCommonery
        // 
        this.dsCommonery.DataSetName = StringTable.Lookup(226406);
        this.dsCommonery.Locale = new System.Globalization.CultureInfo(StringTable.Lookup(226389));
        this.dsCommonery.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        // 
        // dvMstPeriod
        // 
        this.dvMstPeriod.AllowDelete = false;
        this.dvMstPeriod.AllowEdit = false;
        this.dvMstPeriod.AllowNew = false;
        this.dvMstPeriod.Sort = StringTable.Lookup(674000);
        this.dvMstPeriod.Table = this.dsCommonery.sysPeriod;
        // 
        // ctlHeader
        // 
        this.ctlHeader.Controls.Add(this.label2);
        this.ctlHeader.Controls.Add(this.button1);
        this.ctlHeader.Controls.Add(this.textBox2);
        this.ctlHeader.Controls.Add(this.label1);
        this.ctlHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.ctlHeader.Location = new System.Drawing.Point(0, 0);
        this.ctlHeader.Name = StringTable.Lookup(928290);
        this.ctlHeader.Size = new System.Drawing.Size(775, 52);
        this.ctlHeader.TabIndex = 9;
        // 
        // label2
        // 
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.label2.Location = new System.Drawing.Point(178, 14);
        this.label2.Name = StringTable.Lookup(687202);
        this.label2.Size = new System.Drawing.Size(408, 24);
        this.label2.TabIndex = 7;
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // button1
        // 
        this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.button1.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.button1.Location = new System.Drawing.Point(602, 12);
        this.button1.MinimumSize = new System.Drawing.Size(0, 24);
        this.button1.Name = StringTable.Lookup(32362);
        this.button1.Size = new System.Drawing.Size(115, 26);
        this.button1.TabIndex = 4;
        this.button1.Text = StringTable.Lookup(32362);
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new System.EventHandler(this.BtnEdit_Click);
        // 
        // textBox2
        // 
        this.textBox2.Location = new System.Drawing.Point(442, 12);
        this.textBox2.Name = StringTable.Lookup(686011);
        this.textBox2.Size = new System.Drawing.Size(144, 26);
        this.textBox2.TabIndex = 5;
        this.textBox2.TabStop = false;
        this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.textBox2.Visible = false;
        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.label1.Location = new System.Drawing.Point(14, 12);
        this.label1.Name = StringTable.Lookup(687133);
        this.label1.Size = new System.Drawing.Size(402, 24);
        this.label1.TabIndex = 6;
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.label1.Visible = false;
        // 
        // splitContainerControl1
        // 
        this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerControl1.Location = new System.Drawing.Point(0, 52);
        this.splitContainerControl1.Name = StringTable.Lookup(686698);
        // 
        // splitContainerControl1.Panel1
        // 
        this.splitContainerControl1.Panel1.Controls.Add(this.tvPlan);
        this.splitContainerControl1.Panel1.Text = StringTable.Lookup(686659);
        // 
        // splitContainerControl1.Panel2
        // 
        this.splitContainerControl1.Panel2.Controls.Add(this.GridControl);
        this.splitContainerControl1.Panel2.Text = StringTable.Lookup(686664);
        this.splitContainerControl1.Size = new System.Drawing.Size(775, 374);
        this.splitContainerControl1.SplitterPosition = 416;
        this.splitContainerControl1.TabIndex = 10;
        this.splitContainerControl1.Text = StringTable.Lookup(686698);
        // 
        // tvPlan
        // 
        this.tvPlan.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tvPlan.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.tvPlan.Location = new System.Drawing.Point(0, 0);
        this.tvPlan.Name = StringTable.Lookup(928300);
        this.tvPlan.Size = new System.Drawing.Size(416, 374);
        this.tvPlan.TabIndex = 1;
        this.tvPlan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPlan_AfterSelect);
        // 
        // GridControl
        // 
        this.GridControl.DataSource = this.dvMstAcc;
        this.GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.GridControl.Location = new System.Drawing.Point(0, 0);
        this.GridControl.MainView = this.GridView;
        this.GridControl.Name = StringTable.Lookup(687264);
        this.GridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.riteAmount,
        this.riteCode});
        this.GridControl.Size = new System.Drawing.Size(353, 374);
        this.GridControl.TabIndex = 7;
        this.GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.GridView});
        // 
        // GridView
        // 
        this.GridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gcPeriod,
        this.gcAmount});
        this.GridView.GridControl = this.GridControl;
        this.GridView.Name = StringTable.Lookup(687279);
        this.GridView.OptionsNavigation.EnterMoveNextColumn = true;
        this.GridView.OptionsView.ShowFooter = true;
        this.GridView.OptionsView.ShowGroupPanel = false;
        // 
        // gcPeriod
        // 
        this.gcPeriod.AppearanceCell.Options.UseTextOptions = true;
        this.gcPeriod.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gcPeriod.Caption = StringTable.Lookup(687289);
        this.gcPeriod.FieldName = StringTable.Lookup(28571);
        this.gcPeriod.ImageAlignment = System.Drawing.StringAlignment.Center;
        this.gcPeriod.Name = StringTable.Lookup(687289);
        this.gcPeriod.OptionsColumn.AllowFocus = false;
        this.gcPeriod.Visible = true;
        this.gcPeriod.VisibleIndex = 0;
        this.gcPeriod.Width = 178;
        // 
        // gcAmount
        // 
        this.gcAmount.AppearanceCell.Options.UseTextOptions = true;
        this.gcAmount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.gcAmount.Caption = StringTable.Lookup(687251);
        this.gcAmount.ColumnEdit = this.riteAmount;
        this.gcAmount.DisplayFormat.FormatString = StringTable.Lookup(686850);
        this.gcAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.gcAmount.FieldName = StringTable.Lookup(29714);
        this.gcAmount.Name = StringTable.Lookup(687251);
        this.gcAmount.SummaryItem.DisplayFormat = StringTable.Lookup(686884);
        this.gcAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
        this.gcAmount.Visible = true;
        this.gcAmount.VisibleIndex = 1;
        this.gcAmount.Width = 183;
        // 
        // riteAmount
        // 
        this.riteAmount.AutoHeight = false;
        this.riteAmount.Name = StringTable.Lookup(683580);
        this.riteAmount.EditValueChanged += new System.EventHandler(this.riteAmount_EditValueChanged);
        this.riteAmount.Leave += new System.EventHandler(this.riteAmount_Leave);
        // 
        // riteCode
        // 
        this.riteCode.AutoHeight = false;
        this.riteCode.Name = StringTable.Lookup(683123);
        // 
        // dvMstTmpPlan
        // 
        this.dvMstTmpPlan.Sort = StringTable.Lookup(24433);
        this.dvMstTmpPlan.Table = this.dsInventory.MstTmpPlan;
        // 
        // dvMstTmp
        // 
        this.dvMstTmp.Table = this.dsInventory.MstTmpPlan;
        // 
        // ChildPage03
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(775, 426);
        this.Controls.Add(this.splitContainerControl1);
        this.Controls.Add(this.ctlHeader);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringTable.Lookup(687124), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.HelpProvider1.SetHelpKeyword(this, StringTable.Lookup(947999));
        this.HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Lookup(687344))));
        this.Name = StringTable.Lookup(928310);
        this.HelpProvider1.SetShowHelp(this, true);
        this.Tag = StringTable.Lookup(948037);
        this.Text = StringTable.Lookup(29714);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
        this.Load += new System.EventHandler(this.Form1_Load);
        this.Shown += new System.EventHandler(this.Form1_Activated);
        this.BackColorChanged += new System.EventHandler(this.Form1_BackColorChanged);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
        this.Enter += new System.EventHandler(this.Form1_Enter);
        ((System.ComponentModel.ISupportInitialize)(this.dsAccount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstAcc)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dsCommonery)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstPeriod)).EndInit();
        this.ctlHeader.ResumeLayout(false);
        this.ctlHeader.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.GridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.riteAmount)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.riteCode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstTmpPlan)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dvMstTmp)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Loads the period and plan tables, builds the tree and creates the twelve grid rows. It then
    /// fills those rows for the current selection and starts size tracking. The order matters:
    /// FillTree needs both tables and alItems, and LoadAmounts needs the rows.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e)
    {
        MainForm.SetGridFonts(this.GridView);
        // m_iMode later decides which column the spread button fills and which exit mode
        // Form1_Closing reports.
        m_iMode = MainForm.LastViewKind;
        odcSelect1.Connection = MainForm.ConnectionPrimary;
        odcSelect2.Connection = MainForm.ConnectionPrimary;
        odcSelect1.CommandText = StringTable.Lookup(869542);
        // The shared connection is opened only when it is closed, and it is closed again after
        // both reads.
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        // If this read fails, sysPeriod stays empty and FillTree adds no top-level nodes, so the
        // tree is empty.
        try
        {
            dsCommonery.sysPeriod.Load(odcSelect1.ExecuteReader());
        }
        catch
        {
        }
        // alItems must be filled before FillTree runs, because GetItemDescription searches it for
        // second-level captions.
        MainForm.FillFilteredItems(StringTable.Lookup(864540), alItems);
        odcSelect1.CommandText = StringTable.Lookup(928262);
        try
        {
            dsInventory.MstTmpPlan.Load(odcSelect1.ExecuteReader());
        }
        catch
        {
        }
        MainForm.ConnectionPrimary.Close();
        FillTree();
        // Keeps the selected node highlighted after focus leaves the tree.
        tvPlan.HideSelection = false;
        if (tvPlan.Nodes.Count > 0)
        {
            tvPlan.Nodes[0].ExpandAll();
        }
        // Picks the first node four levels down. When any level is empty the indexer throws and
        // the catch leaves nothing selected. Selecting here raises tvPlan_AfterSelect before the
        // grid rows exist, so the LoadAmounts call it makes fails inside its own catch. The
        // explicit LoadAmounts below fills the rows.
        try
        {
            tvPlan.SelectedNode = tvPlan.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
        }
        catch
        {
        }
        // Adds the only twelve rows the grid shows, numbered 1 to 12 in the period column with the
        // other three columns set to 0. LoadAmounts, ClearAmounts, SaveRecord and BtnEdit_Click
        // all address these rows by index 0 to 11.
        for (int i = 0; i <= 11; i++)
        {
            System.Data.DataRow row = dvMstAcc.Table.NewRow();
            row[StringTable.Lookup(28571)] = i + 1;
            row[StringTable.Lookup(25018)] = 0;
            row[StringTable.Lookup(29714)] = 0;
            row[StringTable.Lookup(24962)] = 0;
            dvMstAcc.Table.Rows.Add(row);
        }
        // InitUpdateCommand appends parameters on each call, so it runs once, here.
        InitUpdateCommand();
        LoadAmounts();
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        // Captures the colour set in the constructor, which Form1_BackColorChanged puts back after
        // each command.
        formBackColor = this.BackColor;
        m_viewMode = MenuCommands.ViewMode.Normal;
        // SizeChanged is hooked only after loading, so layout changes during initialisation do not
        // call ResizeControls.
        this.SizeChanged += new System.EventHandler(this.Form1_Activated);
        formatter.ApplyAppearance(this);
        // If WndProc last saw a maximize, the controls are resized now instead of waiting for
        // Shown.
        if (MainForm.IsEncrypted)
        {
            Form1_Activated(this, new System.EventArgs());
        }
    }

    /// <summary>
    /// Sets the column captions, label, button text and tool tip from MainForm.LookupString. It
    /// then lets formatter lay the controls out again for the language against the base size.
    /// </summary>
    public void ApplyLocalizedText()
    {
        gcPeriod.Caption = MainForm.LookupString(StringTable.Lookup(687483));
        gcAmount.Caption = MainForm.LookupString(StringTable.Lookup(928555));
        label1.Text = MainForm.LookupString(StringTable.Lookup(928561));
        button1.Text = MainForm.LookupString(StringTable.Lookup(928567));
        ToolTip1.SetToolTip(button1, MainForm.LookupString(StringTable.Lookup(928573)));
        formatter.ApplyLanguageLayout(this, iFormWidth, iFormHeight);
    }

    /// <summary>
    /// When focus returns while an add or edit is pending, the toolbar is put back into Edit state.
    /// The shared status label is also cleared.
    /// </summary>
    private void Form1_Enter(object sender, System.EventArgs e)
    {
        if (bAdding || bEdited)
        {
            SetMode(MenuCommands.ViewMode.Edit);
        }
        MainForm.ExtraStatusLabel.Text = "";
    }

    /// <summary>
    /// OdbcCommand binds parameters by position, so the order added here must match the
    /// placeholders in the command text. The names are used only to reach each parameter in
    /// SaveRecord. The first parameter takes the company code as NVarChar(10), the next twelve take
    /// amounts as Double, and the last takes the row key as Int.
    /// </summary>
    private void InitUpdateCommand()
    {
        odcUpdate.Connection = MainForm.ConnectionPrimary;
        odcUpdate.CommandText = StringTable.Lookup(928515);
        odcUpdate.Parameters.Add(StringTable.Lookup(30458), System.Data.Odbc.OdbcType.NVarChar, 10);
        odcUpdate.Parameters.Add(StringTable.Lookup(29928), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29936), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29947), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29890), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29901), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29909), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29917), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29989), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29997), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(30005), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(30013), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(29957), System.Data.Odbc.OdbcType.Double);
        odcUpdate.Parameters.Add(StringTable.Lookup(30406), System.Data.Odbc.OdbcType.Int);
    }

    /// <summary>
    /// Settles pending grid changes before the shown row changes. Unsaved changes are saved if the
    /// user agrees to the prompt and are otherwise reloaded from dvMstTmpPlan. When no edit was
    /// started, the changes are reloaded without asking.
    /// </summary>
    private void CheckSave()
    {
        try
        {
            // Nothing happens unless something changed and the plan view has at least one row.
            if (bChanged && this.BindingContext[dvMstTmpPlan].Count != 0)
            {
                if (bEdited)
                {
                    // The prompt's answer is kept in the DialogResult field; only No discards the
                    // changes, and any other answer saves.
                    DialogResult = formatter.AskQuestion(MenuCommands.PromptKind.SaveChanges);
                    if (DialogResult == System.Windows.Forms.DialogResult.No)
                    {
                        CancelEdit();
                    }
                    else
                    {
                        SaveRecord();
                    }
                }
                else
                {
                    CancelEdit();
                }
            }
        }
        catch (System.Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, MainForm.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        // bEdited is cleared in every case, including when nothing was pending or the save or
        // cancel threw.
        bEdited = false;
    }

    /// <summary>
    /// Toolbar state is owned by formatter; this form only tells it the mode.
    /// </summary>
    private void SetMode(MenuCommands.ViewMode mode)
    {
        formatter.SetToolbarState(this, mode, "");
    }

    /// <summary>
    /// Assigns a different colour and then the original one, so the parent sees two colour changes
    /// and repaints, yet ends on its own colour. If the parent is already AliceBlue, the first
    /// assignment changes nothing.
    /// </summary>
    private void RefreshParentBackColor()
    {
        System.Drawing.Color color = this.ParentForm.BackColor;
        this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
        this.ParentForm.BackColor = color;
    }

    /// <summary>
    /// Saves the window size and settles pending changes, then resets shared MainForm state for the
    /// main window. It then disposes the form.
    /// </summary>
    private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        formatter.SaveFormSize(this, iFormWidth, iFormHeight);
        CheckSave();
        MainForm.clickHandlingEnabled = true;
        // Only modes 1 and 2 set an exit mode; any other value leaves MainForm.PendingExitMode as
        // it was.
        if (m_iMode == 1)
        {
            MainForm.PendingExitMode = MenuCommands.ExitMode.Budget;
        }
        else if (m_iMode == 2)
        {
            MainForm.PendingExitMode = MenuCommands.ExitMode.Plan;
        }
        MainForm.CurrentViewMode = MenuCommands.ViewMode.Normal;
        RefreshParentBackColor();
        // base.Dispose() calls the virtual Dispose(true), so the override above still hides and
        // detaches the form and disposes formatter.
        base.Dispose();
    }

    /// <summary>
    /// A back-colour change is used as a signal. A change that arrives while bIsChangeColor is
    /// clear only sets the flag. The next change, with the flag set, clears it, restores
    /// formBackColor and runs the command chosen by MainForm.BusyMode.
    /// </summary>
    private void Form1_BackColorChanged(object sender, System.EventArgs e)
    {
        if (bIsChangeColor)
        {
            bIsChangeColor = false;
            // If the current colour differs, this assignment raises the event again. That nested
            // call finds the flag clear and sets it before the switch below runs.
            this.BackColor = formBackColor;
            switch (MainForm.BusyMode)
            {
                case MenuCommands.ViewMode2.First:
                    // Every navigation case runs CheckSave first, so pending edits belong to the
                    // row being left.
                    CheckSave();
                    this.BindingContext[dvMstTmpPlan].Position = 0;
                    break;
                case MenuCommands.ViewMode2.Previous:
                    CheckSave();
                    this.BindingContext[dvMstTmpPlan].Position = this.BindingContext[dvMstTmpPlan].Position - 1;
                    break;
                case MenuCommands.ViewMode2.Next:
                    CheckSave();
                    this.BindingContext[dvMstTmpPlan].Position = this.BindingContext[dvMstTmpPlan].Position + 1;
                    break;
                case MenuCommands.ViewMode2.Last:
                    CheckSave();
                    this.BindingContext[dvMstTmpPlan].Position = this.BindingContext[dvMstTmpPlan].Count - 1;
                    break;
                case MenuCommands.ViewMode2.Cancel:
                    CancelEdit();
                    break;
                case MenuCommands.ViewMode2.Save:
                    SaveRecord();
                    break;
            }
            return;
        }
        bIsChangeColor = true;
    }

    /// <summary>
    /// Enters edit mode only when a fourth-level node is selected, meaning sCode is not empty.
    /// Otherwise it shows the select-an-item warning.
    /// </summary>
    private void BeginEdit()
    {
        if (!string.IsNullOrEmpty(sCode))
        {
            bEdited = true;
            SetMode(MenuCommands.ViewMode.Edit);
            return;
        }
        formatter.ShowWarning(MenuCommands.WarningKind.SelectItem);
    }

    /// <summary>
    /// Copies the twelve grid amounts into the plan row at iIndex and writes the same values to the
    /// database with odcUpdate. It then leaves edit mode.
    /// </summary>
    private void SaveRecord()
    {
        // Commits a value still open in the grid editor to dvMstAcc before it is read.
        GridView.CloseEditor();
        GridView.UpdateCurrentRow();
        // Grid rows go to the target columns in the order 0, 9, 10, 11, then 1 through 8. The
        // update parameters below use the same pairing.
        dvMstTmpPlan[iIndex][StringTable.Lookup(29928)] = dvMstAcc[0][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29936)] = dvMstAcc[9][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29947)] = dvMstAcc[10][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29890)] = dvMstAcc[11][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29901)] = dvMstAcc[1][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29909)] = dvMstAcc[2][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29917)] = dvMstAcc[3][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29989)] = dvMstAcc[4][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29997)] = dvMstAcc[5][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(30005)] = dvMstAcc[6][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(30013)] = dvMstAcc[7][StringTable.Lookup(29714)];
        dvMstTmpPlan[iIndex][StringTable.Lookup(29957)] = dvMstAcc[8][StringTable.Lookup(29714)];
        // EndEdit commits the copied values to the in-memory plan table.
        dvMstTmpPlan[iIndex].EndEdit();
        if (MainForm.ConnectionPrimary.State == System.Data.ConnectionState.Closed)
        {
            MainForm.ConnectionPrimary.Open();
        }
        // The last parameter takes the key of the edited plan row, so the statement targets the
        // same row as the in-memory copy.
        odcUpdate.Parameters[StringTable.Lookup(30458)].Value = MainForm.CompanyCode;
        odcUpdate.Parameters[StringTable.Lookup(29928)].Value = dvMstAcc[0][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29936)].Value = dvMstAcc[9][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29947)].Value = dvMstAcc[10][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29890)].Value = dvMstAcc[11][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29901)].Value = dvMstAcc[1][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29909)].Value = dvMstAcc[2][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29917)].Value = dvMstAcc[3][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29989)].Value = dvMstAcc[4][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29997)].Value = dvMstAcc[5][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(30005)].Value = dvMstAcc[6][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(30013)].Value = dvMstAcc[7][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(29957)].Value = dvMstAcc[8][StringTable.Lookup(29714)];
        odcUpdate.Parameters[StringTable.Lookup(30406)].Value = dvMstTmpPlan[iIndex][StringTable.Lookup(30406)];
        // Whether or not the update succeeds, the connection is closed and the flags are reset,
        // and the in-memory row already holds the new values. A failure is only shown in a message
        // box.
        try
        {
            odcUpdate.ExecuteNonQuery();
        }
        catch (System.Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, MainForm.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
        }
        MainForm.ConnectionPrimary.Close();
        bAdding = false;
        bEdited = false;
        bChanged = false;
        SetMode(m_viewMode);
    }

    /// <summary>
    /// Discards grid changes by reloading them from the plan row and returns the toolbar to
    /// m_viewMode.
    /// </summary>
    private void CancelEdit()
    {
        LoadAmounts();
        bAdding = false;
        bEdited = false;
        bChanged = false;
        SetMode(m_viewMode);
    }

    /// <summary>
    /// Rebuilds the tree in four passes. The top level comes from filtered period rows. Each deeper
    /// level is built from the distinct values of one column of dvMstTmp, filtered by the tags of
    /// every ancestor node. Each node's Tag holds its value, and deeper passes build their filters
    /// from those tags.
    /// </summary>
    private void FillTree()
    {
        string sUndefined = MainForm.LookupString(StringTable.Lookup(681632));
        tvPlan.BeginUpdate();
        tvPlan.Nodes.Clear();
        int i, j, k;
        int iCount = 0;
        dvMstPeriod.RowFilter = StringTable.Lookup(864570);
        int iChild;
        string sValue, sText, sLast;
        for (int n = 0; n < dvMstPeriod.Count; n++)
        {
            sValue = dvMstPeriod[n][StringTable.Lookup(26531)].ToString().Trim();
            // The caption column depends on MainForm.Language; the same test is used in
            // GetPeriodDescription.
            if (MainForm.Language == StringTable.Lookup(681669))
            {
                sText = dvMstPeriod[n][StringTable.Lookup(28831)].ToString().Trim();
            }
            else
            {
                sText = dvMstPeriod[n][StringTable.Lookup(226467)].ToString().Trim();
            }
            // Rows with an empty caption get no node. iCount is the index of the next added node,
            // so Tag lands on that node.
            if (!string.IsNullOrEmpty(sText))
            {
                tvPlan.Nodes.Add(new System.Windows.Forms.TreeNode(sText));
                tvPlan.Nodes[iCount].Tag = sValue;
                iCount++;
            }
        }
        dvMstTmp.Sort = StringTable.Lookup(26586);
        for (int n = 0; n < tvPlan.Nodes.Count; n++)
        {
            // Restricts dvMstTmp to the top node's value and sorts on the second-level column, so
            // equal values sit next to each other.
            dvMstTmp.RowFilter = StringTable.Lookup(772263) + tvPlan.Nodes[n].Tag.ToString() + StringTable.Lookup(675629);
            dvMstTmp.Sort = StringTable.Lookup(24387);
            sLast = "";
            iCount = 0;
            if (dvMstTmp.Count > 0)
            {
                for (i = 0; i < dvMstTmp.Count; i++)
                {
                    this.BindingContext[dvMstTmp].Position = i;
                    drvAccount = (System.Data.DataRowView)this.BindingContext[dvMstTmp].Current;
                    sValue = drvAccount[StringTable.Lookup(24387)].ToString().Trim();
                    // Keeps only the first row of each run of equal values. For sorted values A,
                    // A, B, two nodes are made: A and B.
                    if (sLast != sValue)
                    {
                        sText = GetItemDescription(StringTable.Lookup(864540), sValue);
                        sLast = sValue;
                        // sLast moves on even when the item has no description, so an item missing
                        // from alItems is skipped once rather than once per row.
                        if (!string.IsNullOrEmpty(sText))
                        {
                            tvPlan.Nodes[n].Nodes.Add(new System.Windows.Forms.TreeNode(sText));
                            tvPlan.Nodes[n].Nodes[iCount].Tag = sValue;
                            iCount++;
                        }
                    }
                }
            }
        }
        // The three-column sort lets dvMstPeriod.Find in GetPeriodDescription search by three key
        // values.
        dvMstPeriod.RowFilter = StringTable.Lookup(893001);
        dvMstPeriod.Sort = StringTable.Lookup(928725);
        for (int n = 0; n < tvPlan.Nodes.Count; n++)
        {
            for (j = 0; j < tvPlan.Nodes[n].Nodes.Count; j++)
            {
                dvMstTmp.RowFilter = StringTable.Lookup(772263) + tvPlan.Nodes[n].Tag.ToString() + StringTable.Lookup(927787) + tvPlan.Nodes[n].Nodes[j].Tag.ToString() + StringTable.Lookup(675629);
                dvMstTmp.Sort = StringTable.Lookup(25685);
                if (dvMstTmp.Count > 0)
                {
                    sLast = "";
                    iChild = 0;
                    for (i = 0; i < dvMstTmp.Count; i++)
                    {
                        this.BindingContext[dvMstTmp].Position = i;
                        sValue = dvMstTmp[i][StringTable.Lookup(25685)].ToString().Trim();
                        if (sLast != sValue)
                        {
                            sText = GetPeriodDescription(dvMstTmp[i][StringTable.Lookup(26586)], dvMstTmp[i][StringTable.Lookup(24387)], dvMstTmp[i][StringTable.Lookup(25685)]);
                            // Unlike the other levels, a third-level value with no period
                            // description still gets a node, captioned with the undefined text.
                            if (string.IsNullOrEmpty(sText))
                            {
                                sText = sUndefined;
                            }
                            sLast = sValue;
                            tvPlan.Nodes[n].Nodes[j].Nodes.Add(new System.Windows.Forms.TreeNode(sText));
                            tvPlan.Nodes[n].Nodes[j].Nodes[iChild].Tag = sValue;
                            iChild++;
                        }
                    }
                }
            }
        }
        // Fourth-level tags are values of the column that dvMstTmpPlan is sorted on, so
        // LoadAmounts can find the plan row by the selected tag.
        for (int n = 0; n < tvPlan.Nodes.Count; n++)
        {
            for (j = 0; j < tvPlan.Nodes[n].Nodes.Count; j++)
            {
                for (k = 0; k < tvPlan.Nodes[n].Nodes[j].Nodes.Count; k++)
                {
                    dvMstTmp.RowFilter = StringTable.Lookup(772263) + tvPlan.Nodes[n].Tag.ToString() + StringTable.Lookup(927787) + tvPlan.Nodes[n].Nodes[j].Tag.ToString() + StringTable.Lookup(927803) + tvPlan.Nodes[n].Nodes[j].Nodes[k].Tag.ToString() + StringTable.Lookup(675629);
                    dvMstTmp.Sort = StringTable.Lookup(24433);
                    if (dvMstTmp.Count > 0)
                    {
                        sLast = "";
                        iChild = 0;
                        for (i = 0; i < dvMstTmp.Count; i++)
                        {
                            this.BindingContext[dvMstTmp].Position = i;
                            sValue = dvMstTmp[i][StringTable.Lookup(24433)].ToString().Trim();
                            if (sLast != sValue)
                            {
                                sText = dvMstTmp[i][StringTable.Lookup(28831)].ToString().Trim();
                                sLast = sValue;
                                if (!string.IsNullOrEmpty(sText))
                                {
                                    tvPlan.Nodes[n].Nodes[j].Nodes[k].Nodes.Add(new System.Windows.Forms.TreeNode(sText));
                                    tvPlan.Nodes[n].Nodes[j].Nodes[k].Nodes[iChild].Tag = sValue;
                                    iChild++;
                                }
                            }
                        }
                    }
                }
            }
        }
        tvPlan.EndUpdate();
        // Clears the period filter and sort so the view is left unrestricted for later use.
        dvMstPeriod.RowFilter = "";
        dvMstPeriod.Sort = "";
    }

    /// <summary>
    /// Works out the depth of the selected node from its path. At depth 3, which is a fourth-level
    /// node, it loads that node's amounts and enables editing. At any other depth it clears and
    /// disables the grid.
    /// </summary>
    private void tvPlan_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
        int iLevel;
        int iPos = -1;
        // Counts occurrences of the separator in FullPath. For a path containing it three times,
        // passes 0 to 2 find one each and pass 3 gets -1, leaving iLevel at 3. A top node gives 0,
        // and eleven or more occurrences leave iLevel at 11.
        for (iLevel = 0; iLevel <= 10; iLevel++)
        {
            iPos = e.Node.FullPath.IndexOf(StringTable.Lookup(873191), iPos + 1);
            if (iPos == -1)
            {
                break;
            }
        }
        if (iLevel == 3)
        {
            sCode = e.Node.Tag.ToString();
            // CheckSave runs after sCode changes, but iIndex still points to the row loaded
            // earlier, so pending changes are saved to that row.
            CheckSave();
            LoadAmounts();
            GridControl.Enabled = true;
            button1.Enabled = true;
        }
        else
        {
            CheckSave();
            sCode = string.Empty;
            ClearAmounts();
            GridControl.Enabled = false;
            button1.Enabled = false;
        }
        // The header label shows the selected node's caption at any level.
        label2.Text = e.Node.Text;
    }

    /// <summary>
    /// Finds the plan row whose sort key equals sCode and copies its twelve numbered amount columns
    /// into grid rows 0 to 11.
    /// </summary>
    private void LoadAmounts()
    {
        // Find uses dvMstTmpPlan's Sort column. When no row matches it returns -1, the first read
        // below throws, and the catch leaves the grid as it was.
        iIndex = dvMstTmpPlan.Find(sCode);
        try
        {
            string sColumn;
            for (int i = 1; i <= 12; i++)
            {
                // The column name is the amount column name with i appended; for i = 3, grid row 2
                // gets that name followed by "3".
                sColumn = StringTable.Lookup(29714) + i.ToString();
                dvMstAcc[i - 1][StringTable.Lookup(29714)] = dvMstTmpPlan[iIndex][sColumn];
                dvMstAcc[i - 1].EndEdit();
            }
        }
        catch
        {
        }
        label2.Focus();
    }

    /// <summary>
    /// Sets all twelve grid amounts to 0; used when a node above the fourth level is selected.
    /// </summary>
    private void ClearAmounts()
    {
        try
        {
            for (int i = 1; i <= 12; i++)
            {
                dvMstAcc[i - 1][StringTable.Lookup(29714)] = 0;
                dvMstAcc[i - 1].EndEdit();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// The first click starts editing if needed and shows the input box for a total. The second
    /// click hides the box again and spreads the entered total evenly over the twelve rows.
    /// </summary>
    private void BtnEdit_Click(object sender, System.EventArgs e)
    {
        if (!bEdited)
        {
            if (!string.IsNullOrEmpty(sCode))
            {
                bEdited = true;
                SetMode(MenuCommands.ViewMode.Edit);
            }
            else
            {
                formatter.ShowWarning(MenuCommands.WarningKind.SelectItem);
                return;
            }
        }
        // label2 being visible marks the first click of the pair.
        if (label2.Visible)
        {
            label2.Visible = false;
            textBox2.Visible = true;
            label1.Visible = true;
            button1.Text = StringTable.Lookup(818082);
            textBox2.Focus();
            return;
        }
        label2.Visible = true;
        textBox2.Visible = false;
        label1.Visible = false;
        button1.Text = StringTable.Lookup(927755);
        if (!string.IsNullOrEmpty(sCode))
        {
            try
            {
                // For an input of 1000, each row gets Round(1000 / 12, 2) = 83.33. Text that does
                // not parse throws, and the catch leaves the rows unchanged.
                double dMonthly = System.Math.Round(double.Parse(textBox2.Text) / 12d, 2);
                for (int i = 0; i <= 11; i++)
                {
                    if (m_iMode == 1)
                    {
                        dvMstAcc[i][StringTable.Lookup(29714)] = dMonthly;
                    }
                    else
                    {
                        // In mode 1 the share goes to the column the grid shows and SaveRecord
                        // copies; in any other mode it goes to the column named by Lookup(24962).
                        dvMstAcc[i][StringTable.Lookup(24962)] = dMonthly;
                    }
                }
            }
            catch
            {
            }
            // bChanged is set even when the input did not parse, so CheckSave will still act on
            // this row.
            bChanged = true;
        }
    }

    /// <summary>
    /// Background painting is done by formatter.
    /// </summary>
    private void Form1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
        formatter.PaintBackground(sender, e);
    }

    /// <summary>
    /// Searches alItems in order and returns the first matching item's description, or an empty
    /// string when there is no match. FillTree then skips that value.
    /// </summary>
    private string GetItemDescription(string sKind, string sItemCode)
    {
        string sDescription = "";
        foreach (LorveNia.MiscTable item in alItems)
        {
            if (sItemCode == item.Code)
            {
                sDescription = item.Description;
                break;
            }
        }
        return sDescription;
    }

    /// <summary>
    /// Looks up a period row by three key values in the column order of dvMstPeriod.Sort. It
    /// returns the caption for the current language, or an empty string when Find returns -1.
    /// </summary>
    private string GetPeriodDescription(object key1, object key2, object key3)
    {
        string sDescription = "";
        int iFound = 0;
        object[] keys = new object[3];
        keys[0] = key1;
        keys[1] = key2;
        keys[2] = key3;
        iFound = dvMstPeriod.Find(keys);
        if (iFound != -1)
        {
            if (MainForm.Language == StringTable.Lookup(681669))
            {
                sDescription = dvMstPeriod[iFound][StringTable.Lookup(28831)].ToString();
            }
            else
            {
                sDescription = dvMstPeriod[iFound][StringTable.Lookup(226467)].ToString();
            }
        }
        return sDescription;
    }

    /// <summary>
    /// Wired to Shown and, after loading, to SizeChanged; rescales the controls from the base size
    /// kept in iFormWidth and iFormHeight.
    /// </summary>
    private void Form1_Activated(object sender, System.EventArgs e)
    {
        formatter.ResizeControls(this, iFormWidth, iFormHeight);
    }

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // The low four bits of a system-command value are used by Windows itself, so they are
        // masked off before comparing. Restore clears MainForm.IsEncrypted and maximize sets it.
        if (m.Msg == WM_SYSCOMMAND && (((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE))
        {
            MainForm.IsEncrypted = false;
            if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
            {
                MainForm.IsEncrypted = true;
            }
        }
        base.WndProc(ref m);
    }

    /// <summary>
    /// The first amount edit made while no add or edit is pending starts edit mode and marks the
    /// data changed. BeginEdit shows a warning when no fourth-level node is selected, but bChanged
    /// is still set.
    /// </summary>
    private void riteAmount_EditValueChanged(object sender, System.EventArgs e)
    {
        if (!bAdding && !bEdited)
        {
            BeginEdit();
            bChanged = true;
        }
    }

    /// <summary>
    /// Commits the typed amount to the row when the editor loses focus.
    /// </summary>
    private void riteAmount_Leave(object sender, System.EventArgs e)
    {
        GridView.CloseEditor();
        GridView.UpdateCurrentRow();
    }

    /// <summary>
    /// Answer from the save prompt in CheckSave.
    /// </summary>
    private System.Windows.Forms.DialogResult DialogResult;
    private System.Windows.Forms.ToolTip ToolTip1;
    /// <summary>
    /// bEdited marks that editing was started; bAdding is only cleared here and read in Form1_Enter
    /// and riteAmount_EditValueChanged.
    /// </summary>
    private bool bEdited;
    private bool bAdding;
    /// <summary>
    /// Toggle used by Form1_BackColorChanged to tell which colour change carries a command.
    /// </summary>
    private bool bIsChangeColor;
    /// <summary>
    /// Position in dvMstTmpPlan of the row last found by LoadAmounts; SaveRecord writes to it.
    /// </summary>
    private int iIndex;
    /// <summary>
    /// Copied from MainForm.LastViewKind on load; the code acts on the values 1 and 2.
    /// </summary>
    private int m_iMode;
    /// <summary>
    /// Tag of the selected fourth-level node, or empty when another level is selected.
    /// </summary>
    private string sCode;
    /// <summary>
    /// Set when grid amounts differ from the plan row; CheckSave acts only while it is set.
    /// </summary>
    private bool bChanged;
    private int iFormHeight;
    private int iFormWidth;
    /// <summary>
    /// Mode the toolbar returns to after a save or cancel.
    /// </summary>
    private MenuCommands.ViewMode m_viewMode;
    private System.Drawing.Color formBackColor;
    private LorveNia.dsAccount dsAccount;
    /// <summary>
    /// Row read during the second-level pass of FillTree.
    /// </summary>
    private System.Data.DataRowView drvAccount;
    private System.Data.DataView dvMstAcc;
    private System.Windows.Forms.HelpProvider HelpProvider1;
    private LorveNia.dsInventory dsInventory;
    private LorveNia.dsCommon dsCommonery;
    private System.Data.DataView dvMstPeriod;
    private SectionPanel ctlHeader;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private System.Windows.Forms.TreeView tvPlan;
    private DevExpress.XtraGrid.GridControl GridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView GridView;
    private DevExpress.XtraGrid.Columns.GridColumn gcPeriod;
    private DevExpress.XtraGrid.Columns.GridColumn gcAmount;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteAmount;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteCode;
    /// <summary>
    /// Sorted view of the plan table used for Find by node tag; dvMstTmp views the same table but
    /// is refiltered and resorted by FillTree.
    /// </summary>
    private System.Data.DataView dvMstTmpPlan;
    private System.Data.DataView dvMstTmp;
    /// <summary>
    /// odcSelect1 runs both load queries. odcSelect2 is given the connection in Form1_Load and is
    /// not run anywhere in this class.
    /// </summary>
    private System.Data.Odbc.OdbcCommand odcSelect1 = new System.Data.Odbc.OdbcCommand();
    private System.Data.Odbc.OdbcCommand odcSelect2 = new System.Data.Odbc.OdbcCommand();
    /// <summary>
    /// Parameterised update prepared once by InitUpdateCommand and run by SaveRecord.
    /// </summary>
    private System.Data.Odbc.OdbcCommand odcUpdate = new System.Data.Odbc.OdbcCommand();
    /// <summary>
    /// Owned by this form and disposed in Dispose.
    /// </summary>
    private AmountFormatter formatter = new AmountFormatter();
    /// <summary>
    /// Filled in Form1_Load and searched by GetItemDescription; items are cast to
    /// LorveNia.MiscTable.
    /// </summary>
    private System.Collections.ArrayList alItems = new System.Collections.ArrayList();
}
