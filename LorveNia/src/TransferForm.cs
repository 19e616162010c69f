/*
 * Moves every record keyed by one BayanatNo to another across many tables, and renumbers a recent
 * transfer batch. Load attaches the shared command Ecao to MainForm.ConnectionPrimary and reads
 * two in-memory lookup lists and the batch table, then closes the connection; each later action
 * reopens it when it is Closed. On the first tab, the radio buttons choose which list backs the
 * lookup, and Button2_Click chooses between deleting destination rows and rewriting numbers. On
 * the second tab, choosing a TrnNo fills the text box and date picker from BayanatTransferView,
 * and AlterTrnNo edits that view row before updating Bayanat and Manifest. Closing hands the menu
 * state back to MainForm and makes the parent form raise BackColorChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using LorveNia;
using DevExpress.XtraReports.UI;

/// <summary>
/// Dialog with two tabs. The first moves every record of one data set to another, either by
/// deleting matching destination rows or by rewriting BayanatNo. The second gives a recent transfer
/// batch a new TrnNo and date.
/// </summary>
public class TransferForm : System.Windows.Forms.Form
{
    /// <summary>
    /// InitializeComponent must run first because ApplyLocalizedText writes into the controls it
    /// creates.
    /// </summary>
    public TransferForm()
    {
        InitializeComponent();
        // formWidth and formHeight are still zero at this point, so the layout call inside
        // ApplyLocalizedText receives 0 and 0 on this first pass.
        ApplyLocalizedText();
        // The BackColorChanged handler was attached inside InitializeComponent. This assignment
        // therefore raises it when the colour differs from the designer colour, and that sets
        // backColorChanging to true. The next change after that is then undone back to
        // savedBackColor.
        this.BackColor = MainForm.ControlDarkColor;
        // The size is captured after localization. Every later layout, resize and save call is
        // passed this baseline rather than the form's current size.
        formWidth = this.Width;
        formHeight = this.Height;
        toolTip = new System.Windows.Forms.ToolTip();
        // Ecao is shared by every string-built statement in this form. Its connection is attached
        // in Load, so the click handlers assume Load has already run.
        Ecao = new System.Data.Odbc.OdbcCommand();
        // InitializeComponent already set the help keyword and the Topic navigator on the form.
        // This supplies the help file that they refer to.
        HelpProvider1.HelpNamespace = MainForm.HelpNamespaceFile;
    }
    #region  Web Form Designer generated code 
    /// <summary>
    /// Designer components are released only when disposing is true, that is, on an explicit
    /// Dispose rather than from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (!(components == null))
                components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// The designer grid columns are named out of step with their fields: the column held in TrnNo
    /// shows Col_Date, Col_Date shows BayanatNo, and BayanatNo shows DestBayanatNo. GridLookUpEdit1
    /// gets no DataSource here; RadioButton2_CheckedChanged supplies one. GridLookUpEdit2 is bound
    /// to BayanatTransferView over commonDataSet.euho.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransferForm));
        HelpProvider1 = new System.Windows.Forms.HelpProvider();
        ProgressBar1 = new System.Windows.Forms.ProgressBar();
        TabControl1 = new System.Windows.Forms.TabControl();
        tabPage1 = new System.Windows.Forms.TabPage();
        GroupBox1 = new SectionPanel();
        GridLookUpEdit1 = new LookupEditControl();
        GridLookUpEdit1View = new DocumentSelector();
        DiffDbsCaption = new GridColumn();
        DiffDbsCode = new GridColumn();
        CheckBox1 = new System.Windows.Forms.CheckBox();
        Label3 = new System.Windows.Forms.Label();
        NothingRadioButton = new System.Windows.Forms.RadioButton();
        TextBox2 = new System.Windows.Forms.TextBox();
        ClearRadioButton = new System.Windows.Forms.RadioButton();
        Label2 = new System.Windows.Forms.Label();
        Button2 = new System.Windows.Forms.Button();
        Label1 = new System.Windows.Forms.Label();
        tabPage2 = new System.Windows.Forms.TabPage();
        GridLookUpEdit2 = new LookupEditControl();
        BayanatTransferView = new System.Data.DataView();
        commonDataSet = new LorveNia.dsCommon();
        LookupTable3View = new DocumentSelector();
        DiffDbsCaption2 = new GridColumn();
        TrnNo = new GridColumn();
        Col_Date = new GridColumn();
        BayanatNo = new GridColumn();
        Label5 = new System.Windows.Forms.Label();
        Label4 = new System.Windows.Forms.Label();
        Button1 = new System.Windows.Forms.Button();
        TextBox1 = new System.Windows.Forms.TextBox();
        DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
        TabControl1.SuspendLayout();
        tabPage1.SuspendLayout();
        GroupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)GridLookUpEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)GridLookUpEdit1View).BeginInit();
        tabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)GridLookUpEdit2.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)BayanatTransferView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)commonDataSet).BeginInit();
        ((System.ComponentModel.ISupportInitialize)LookupTable3View).BeginInit();
        this.SuspendLayout();
        //
        //ProgressBar1
        //
        ProgressBar1.Location = new System.Drawing.Point(18, 217);
        ProgressBar1.Name = "ProgressBar1";
        ProgressBar1.Size = new System.Drawing.Size(682, 10);
        ProgressBar1.Step = 5;
        ProgressBar1.TabIndex = 1;
        ProgressBar1.Visible = false;
        //
        //TabControl1
        //
        TabControl1.Controls.Add(tabPage1);
        TabControl1.Controls.Add(tabPage2);
        TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        TabControl1.Location = new System.Drawing.Point(0, 0);
        TabControl1.Name = "TabControl1";
        TabControl1.SelectedIndex = 0;
        TabControl1.Size = new System.Drawing.Size(730, 277);
        TabControl1.TabIndex = 9;
        //
        //tabPage1
        //
        tabPage1.Controls.Add(GroupBox1);
        tabPage1.Controls.Add(ProgressBar1);
        tabPage1.Location = new System.Drawing.Point(4, 27);
        tabPage1.Name = "tabPage1";
        tabPage1.Padding = new System.Windows.Forms.Padding(3);
        tabPage1.Size = new System.Drawing.Size(722, 246);
        tabPage1.TabIndex = 0;
        tabPage1.Text = "Transfer";
        tabPage1.UseVisualStyleBackColor = true;
        //
        //GroupBox1
        //
        GroupBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        GroupBox1.Controls.Add(GridLookUpEdit1);
        GroupBox1.Controls.Add(CheckBox1);
        GroupBox1.Controls.Add(Label3);
        GroupBox1.Controls.Add(NothingRadioButton);
        GroupBox1.Controls.Add(TextBox2);
        GroupBox1.Controls.Add(ClearRadioButton);
        GroupBox1.Controls.Add(Label2);
        GroupBox1.Controls.Add(Button2);
        GroupBox1.Controls.Add(Label1);
        GroupBox1.Location = new System.Drawing.Point(18, 19);
        GroupBox1.Name = "GroupBox1";
        GroupBox1.Size = new System.Drawing.Size(682, 192);
        GroupBox1.TabIndex = 8;
        //
        //GridLookUpEdit1
        //
        GridLookUpEdit1.EditValue = "";
        GridLookUpEdit1.EnterMoveNextControl = true;
        GridLookUpEdit1.Location = new System.Drawing.Point(26, 106);
        GridLookUpEdit1.Name = "GridLookUpEdit1";
        GridLookUpEdit1.Properties.AutoComplete = false;
        GridLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        GridLookUpEdit1.Properties.DisplayMember = "DestBayananName";
        GridLookUpEdit1.Properties.NullText = "";
        GridLookUpEdit1.Properties.PopupFormSize = new System.Drawing.Size(400, 250);
        GridLookUpEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        GridLookUpEdit1.Properties.ValueMember = "BayanatNo";
        GridLookUpEdit1.Properties.View = GridLookUpEdit1View;
        GridLookUpEdit1.Size = new System.Drawing.Size(227, 22);
        GridLookUpEdit1.TabIndex = 0;
        GridLookUpEdit1.EditValueChanged += new System.EventHandler(this.GridLookUpEdit1_EditValueChanged);
        //
        //GridLookUpEdit1View
        //
        GridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { DiffDbsCaption, DiffDbsCode });
        GridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        GridLookUpEdit1View.Name = "GridView1";
        GridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
        GridLookUpEdit1View.OptionsView.ShowColumnHeaders = false;
        GridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
        //
        //DiffDbsCaption
        //
        DiffDbsCaption.Caption = "GridColumn1";
        DiffDbsCaption.FieldName = "DestBayananName";
        DiffDbsCaption.Name = "GridColumn1";
        DiffDbsCaption.Visible = true;
        DiffDbsCaption.VisibleIndex = 0;
        DiffDbsCaption.Width = 213;
        //
        //DiffDbsCode
        //
        DiffDbsCode.Caption = "GridColumn2";
        DiffDbsCode.FieldName = "BayanatNo";
        DiffDbsCode.Name = "GridColumn2";
        DiffDbsCode.Visible = true;
        DiffDbsCode.VisibleIndex = 1;
        DiffDbsCode.Width = 475;
        //
        //CheckBox1
        //
        CheckBox1.Checked = true;
        CheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
        CheckBox1.Location = new System.Drawing.Point(441, 35);
        CheckBox1.Name = "CheckBox1";
        CheckBox1.Size = new System.Drawing.Size(130, 22);
        CheckBox1.TabIndex = 9;
        CheckBox1.Text = "Apply Conditions";
        CheckBox1.UseVisualStyleBackColor = true;
        //
        //Label3
        //
        Label3.BackColor = System.Drawing.Color.Transparent;
        Label3.Location = new System.Drawing.Point(25, 147);
        Label3.Name = "Label3";
        Label3.Size = new System.Drawing.Size(435, 21);
        Label3.TabIndex = 8;
        //
        //NothingRadioButton
        //
        NothingRadioButton.BackColor = System.Drawing.Color.Transparent;
        NothingRadioButton.Location = new System.Drawing.Point(233, 35);
        NothingRadioButton.Name = "NothingRadioButton";
        NothingRadioButton.Size = new System.Drawing.Size(159, 22);
        NothingRadioButton.TabIndex = 7;
        NothingRadioButton.Text = "Do Nothing Only Append";
        NothingRadioButton.UseVisualStyleBackColor = false;
        NothingRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton2_CheckedChanged);
        //
        //TextBox2
        //
        TextBox2.Location = new System.Drawing.Point(259, 106);
        TextBox2.Name = "TextBox2";
        TextBox2.Size = new System.Drawing.Size(201, 26);
        TextBox2.TabIndex = 1;
        //
        //ClearRadioButton
        //
        ClearRadioButton.BackColor = System.Drawing.Color.Transparent;
        ClearRadioButton.Location = new System.Drawing.Point(28, 35);
        ClearRadioButton.Name = "ClearRadioButton";
        ClearRadioButton.Size = new System.Drawing.Size(185, 22);
        ClearRadioButton.TabIndex = 6;
        ClearRadioButton.Text = "Clear Selected Database";
        ClearRadioButton.UseVisualStyleBackColor = false;
        ClearRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton2_CheckedChanged);
        //
        //Label2
        //
        Label2.BackColor = System.Drawing.Color.Transparent;
        Label2.Location = new System.Drawing.Point(256, 76);
        Label2.Name = "Label2";
        Label2.Size = new System.Drawing.Size(204, 27);
        Label2.TabIndex = 1;
        Label2.Text = "Label2";
        Label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        //
        //Button2
        //
        Button2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        Button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        Button2.Location = new System.Drawing.Point(467, 105);
        Button2.MaximumSize = new System.Drawing.Size(0, 28);
        Button2.Name = "Button2";
        Button2.Size = new System.Drawing.Size(116, 28);
        Button2.TabIndex = 2;
        Button2.TabStop = false;
        Button2.Text = "Button2";
        Button2.UseVisualStyleBackColor = false;
        Button2.Click += new System.EventHandler(this.Button2_Click);
        //
        //Label1
        //
        Label1.BackColor = System.Drawing.Color.Transparent;
        Label1.Location = new System.Drawing.Point(23, 76);
        Label1.Name = "Label1";
        Label1.Size = new System.Drawing.Size(230, 27);
        Label1.TabIndex = 0;
        Label1.Text = "Label1";
        Label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

        //
        //tabPage2
        //
        tabPage2.Controls.Add(GridLookUpEdit2);
        tabPage2.Controls.Add(Label5);
        tabPage2.Controls.Add(Label4);
        tabPage2.Controls.Add(Button1);
        tabPage2.Controls.Add(TextBox1);
        tabPage2.Controls.Add(DateTimePicker1);
        tabPage2.Location = new System.Drawing.Point(4, 25);
        tabPage2.Name = "tabPage2";
        tabPage2.Padding = new System.Windows.Forms.Padding(3);
        tabPage2.Size = new System.Drawing.Size(722, 248);
        tabPage2.TabIndex = 1;
        tabPage2.Text = "Change TrnNO";
        tabPage2.UseVisualStyleBackColor = true;
        //
        //GridLookUpEdit2
        //
        GridLookUpEdit2.EditValue = "";
        GridLookUpEdit2.Location = new System.Drawing.Point(197, 57);
        GridLookUpEdit2.Name = "GridLookUpEdit2";
        GridLookUpEdit2.Properties.AutoComplete = false;
        GridLookUpEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        GridLookUpEdit2.Properties.DataSource = BayanatTransferView;
        GridLookUpEdit2.Properties.DisplayMember = "TrnNo";
        GridLookUpEdit2.Properties.NullText = "";
        GridLookUpEdit2.Properties.PopupFormSize = new System.Drawing.Size(600, 250);
        GridLookUpEdit2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        GridLookUpEdit2.Properties.ValueMember = "TrnNo";
        GridLookUpEdit2.Properties.View = LookupTable3View;
        GridLookUpEdit2.Size = new System.Drawing.Size(170, 22);
        GridLookUpEdit2.TabIndex = 7;
        GridLookUpEdit2.EditValueChanged += new System.EventHandler(this.GridLookUpEdit2_EditValueChanged);
        //
        //BayanatTransferView
        //
        BayanatTransferView.Sort = "TrnNo";
        BayanatTransferView.Table = commonDataSet.euho;
        //
        //commonDataSet
        //
        commonDataSet.DataSetName = "dsCommon";
        commonDataSet.Locale = new System.Globalization.CultureInfo("en-US");
        commonDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        //
        //LookupTable3View
        //
        LookupTable3View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { DiffDbsCaption2, TrnNo, Col_Date, BayanatNo });
        LookupTable3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        LookupTable3View.Name = "qqq";
        LookupTable3View.OptionsSelection.EnableAppearanceFocusedCell = false;
        LookupTable3View.OptionsView.ShowGroupPanel = false;
        //
        //DiffDbsCaption2
        //
        DiffDbsCaption2.Caption = "GridColumn1";
        DiffDbsCaption2.FieldName = "TrnNo";
        DiffDbsCaption2.Name = "GridColumn1";
        DiffDbsCaption2.Visible = true;
        DiffDbsCaption2.VisibleIndex = 0;
        DiffDbsCaption2.Width = 150;
        //
        //TrnNo
        //
        TrnNo.AppearanceCell.Options.UseTextOptions = true;
        TrnNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        TrnNo.Caption = "Date";
        TrnNo.DisplayFormat.FormatString = "dd-MM-yyyy";
        TrnNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        TrnNo.FieldName = "Col_Date";
        TrnNo.ImageAlignment = System.Drawing.StringAlignment.Far;
        TrnNo.Name = "Date";
        TrnNo.Visible = true;
        TrnNo.VisibleIndex = 1;
        TrnNo.Width = 120;
        //
        //Col_Date
        //
        Col_Date.Caption = "Bayanat No";
        Col_Date.FieldName = "BayanatNo";
        Col_Date.Name = "Bayanat No";
        Col_Date.Visible = true;
        Col_Date.VisibleIndex = 2;
        Col_Date.Width = 304;
        //
        //BayanatNo
        //
        BayanatNo.Caption = "SelCount";
        BayanatNo.FieldName = "DestBayanatNo";
        BayanatNo.Name = "SelCount";
        BayanatNo.Visible = true;
        BayanatNo.VisibleIndex = 3;
        BayanatNo.Width = 114;
        //
        //Label5
        //
        Label5.Location = new System.Drawing.Point(26, 102);
        Label5.Name = "Label5";
        Label5.Size = new System.Drawing.Size(165, 23);
        Label5.TabIndex = 6;
        Label5.Text = "Label5";
        Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        //Label4
        //
        Label4.Location = new System.Drawing.Point(26, 55);
        Label4.Name = "Label4";
        Label4.Size = new System.Drawing.Size(165, 23);
        Label4.TabIndex = 5;
        Label4.Text = "Label4";
        Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        //
        //Button1
        //
        Button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        Button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        Button1.Location = new System.Drawing.Point(586, 102);
        Button1.MaximumSize = new System.Drawing.Size(0, 28);
        Button1.Name = "Button1";
        Button1.Size = new System.Drawing.Size(111, 28);
        Button1.TabIndex = 4;
        Button1.TabStop = false;
        Button1.Text = "Button1";
        Button1.UseVisualStyleBackColor = false;
        Button1.Click += new System.EventHandler(this.Button1_Click);
        //
        //TextBox1
        //
        TextBox1.Location = new System.Drawing.Point(197, 102);
        TextBox1.Name = "TextBox1";
        TextBox1.Size = new System.Drawing.Size(170, 26);
        TextBox1.TabIndex = 3;
        //
        //DateTimePicker1
        //
        DateTimePicker1.Location = new System.Drawing.Point(380, 102);
        DateTimePicker1.Name = "DateTimePicker1";
        DateTimePicker1.Size = new System.Drawing.Size(200, 26);
        DateTimePicker1.TabIndex = 2;

        //
        //TransferForm
        //
        AutoScaleBaseSize = new System.Drawing.Size(7, 19);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackColor = System.Drawing.SystemColors.ControlLightLight;
        this.ClientSize = new System.Drawing.Size(730, 277);
        this.Controls.Add(TabControl1);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Open Sans", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(222));
        HelpProvider1.SetHelpKeyword(this, "132-Bayanat_Data_Transfer_Wizard");
        HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.MaximumSize = new System.Drawing.Size(1000, 350);
        this.Name = "TransferForm";
        HelpProvider1.SetShowHelp(this, true);
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Bayanat Data Transfer";
        this.Closing += new System.ComponentModel.CancelEventHandler(this.TransferForm_Closing);
        this.Load += new System.EventHandler(this.TransferForm_Load);
        this.Shown += new System.EventHandler(this.TransferForm_Shown);
        this.BackColorChanged += new System.EventHandler(this.TransferForm_BackColorChanged);
        this.Enter += new System.EventHandler(this.TransferForm_Enter);

        TabControl1.ResumeLayout(false);
        tabPage1.ResumeLayout(false);
        GroupBox1.ResumeLayout(false);
        GroupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)GridLookUpEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)GridLookUpEdit1View).EndInit();
        tabPage2.ResumeLayout(false);
        tabPage2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)GridLookUpEdit2.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)BayanatTransferView).EndInit();
        ((System.ComponentModel.ISupportInitialize)commonDataSet).EndInit();
        ((System.ComponentModel.ISupportInitialize)LookupTable3View).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
    private System.ComponentModel.Container components;
    private System.Windows.Forms.HelpProvider HelpProvider1;
    private System.Windows.Forms.ToolTip toolTip;
    /// <summary>
    /// Every statement built from strings in this form reuses this one command. CommandText is
    /// overwritten before each execution, so each statement finishes before the next one is set.
    /// </summary>
    private System.Data.Odbc.OdbcCommand Ecao;
    /// <summary>
    /// Filled once in Load from DestBayanat. It backs GridLookUpEdit1 while ClearRadioButton is
    /// checked.
    /// </summary>
    private System.Collections.ArrayList destItems = new System.Collections.ArrayList();
    /// <summary>
    /// Filled once in Load from Bayanat, without BayanatNo '001'. It backs GridLookUpEdit1 while
    /// NothingRadioButton is checked.
    /// </summary>
    private System.Collections.ArrayList sourceItems = new System.Collections.ArrayList();
    /// <summary>
    /// The colour taken in Load, after the constructor has set it. BackColorChanged restores it on
    /// every second change.
    /// </summary>
    private System.Drawing.Color savedBackColor;
    /// <summary>
    /// This flag alternates on each BackColorChanged call. It decides whether the current change is
    /// kept or undone.
    /// </summary>
    private bool backColorChanging = false;
    /// <summary>
    /// The designer height, captured in the constructor and passed to the formatter's layout and
    /// size-saving calls.
    /// </summary>
    private int formHeight;
    private int formWidth;
    private AmountFormatter formatter = new AmountFormatter();
    /// <summary>
    /// Set to NormalForm in Load and applied again each time the form is entered.
    /// </summary>
    private MenuCommands.ViewMode viewMode;
    private System.Windows.Forms.Label Label1;
    private System.Windows.Forms.Label Label2;
    private System.Windows.Forms.TextBox TextBox2;
    private System.Windows.Forms.Button Button2;
    private System.Windows.Forms.ProgressBar ProgressBar1;
    private System.Windows.Forms.RadioButton ClearRadioButton;
    private System.Windows.Forms.RadioButton NothingRadioButton;
    private System.Windows.Forms.CheckBox CheckBox1;
    private LookupEditControl GridLookUpEdit1;
    private DocumentSelector GridLookUpEdit1View;
    private DevExpress.XtraGrid.Columns.GridColumn DiffDbsCaption;
    private DevExpress.XtraGrid.Columns.GridColumn DiffDbsCode;
    private System.Windows.Forms.TabControl TabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.Label Label3;
    private SectionPanel GroupBox1;
    private System.Windows.Forms.Button Button1;
    private System.Windows.Forms.TextBox TextBox1;
    private System.Windows.Forms.DateTimePicker DateTimePicker1;
    /// <summary>
    /// Sorted on TrnNo. Both GridLookUpEdit2_EditValueChanged and AlterTrnNo call Find against this
    /// key.
    /// </summary>
    private System.Data.DataView BayanatTransferView;
    /// <summary>
    /// Only its euho table is used. Load fills it, and BayanatTransferView sits over it.
    /// </summary>
    private LorveNia.dsCommon commonDataSet;
    private System.Windows.Forms.Label Label5;
    private System.Windows.Forms.Label Label4;
    private LookupEditControl GridLookUpEdit2;
    private DocumentSelector LookupTable3View;
    private DevExpress.XtraGrid.Columns.GridColumn DiffDbsCaption2;
    private DevExpress.XtraGrid.Columns.GridColumn TrnNo;
    private DevExpress.XtraGrid.Columns.GridColumn Col_Date;
    private DevExpress.XtraGrid.Columns.GridColumn BayanatNo;

    /// <summary>
    /// The method is public and can run again after construction. Each run rewrites every caption
    /// from the lookup and then lays the form out again.
    /// </summary>
    public void ApplyLocalizedText()
    {
        // An empty lookup result counts as a missing translation. In that case these three
        // captions keep their designer text, while the labels below take whatever the lookup
        // returns.
        if (!(MainForm.LookupString("103-General-ManageBayanatTransfer") == ""))
        {
            tabPage1.Text = MainForm.LookupString("103-General-ManageBayanatTransfer");
            tabPage2.Text = MainForm.LookupString("103-General-Col_DateTransfer");
            CheckBox1.Text = MainForm.LookupString("103-General-ConditionApply");
        }
        // Label4, Label5 and Button2 copy their text from Label1, Label2 and Button1 below. These
        // assignments must therefore stay ahead of the copies, or the copies would take the
        // designer text.
        Label1.Text = MainForm.LookupString("103-General-Col_TransferBayanat");
        Label2.Text = MainForm.LookupString("OnlyIncompleteBayanat");
        Button1.Text = MainForm.LookupString("103-General-Col_Transfer");
        Button2.Text = Button1.Text;
        Label4.Text = Label1.Text;
        Label5.Text = Label2.Text;
        // Captions follow the variable names, not the fields. For example, the column held in
        // TrnNo shows Col_Date but takes the caption looked up for its own variable.
        DiffDbsCaption2.Caption = MainForm.LookupString("103-General-DiffDbsCaption");
        TrnNo.Caption = MainForm.LookupString("105-Deletion-ManageTrnBarcodeCol_NationCaption");
        Col_Date.Caption = MainForm.LookupString("TrnNo");
        BayanatNo.Caption = MainForm.LookupString("103-General-FileNo");
        // This runs after every caption is set. On the constructor's call, the size arguments are
        // still zero.
        formatter.ApplyLanguageLayout(this, formWidth, formHeight);
    }
    /// <summary>
    /// Doubles single quotes so a value can sit inside a '...' SQL literal, for example O'Neil
    /// becomes O''Neil. A null value becomes an empty literal.
    /// </summary>
    private static string SqlText(string value)
    {
        return (value ?? "").Replace("'", "''");
    }
    private void TransferForm_Load(System.Object sender, System.EventArgs e)
    {
        // Grid fonts are set before any data arrives, so both lookup popups use them from their
        // first display.
        MainForm.SetGridFonts(GridLookUpEdit1View);
        MainForm.SetGridFonts(LookupTable3View);
        // Button2_Click, both table methods and AlterTrnNo's final Manifest update all run through
        // Ecao and depend on this assignment. Load must therefore precede any click.
        Ecao.Connection = MainForm.ConnectionPrimary;

        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
            MainForm.ConnectionPrimary.Open();

        // Destination list for the Clear option. Only rows from the Bayanat table and the batch
        // view depend on the '001' exclusion below.
        Ecao.CommandText = "SELECT DestBayanatNo,DestBayananName from DestBayanat";
        // Each reader is closed before the same command and connection run the next query.
        System.Data.Odbc.OdbcDataReader ErecordSetAdd = Ecao.ExecuteReader();
        while (ErecordSetAdd.Read())
        {
            destItems.Add(new MiscTable(ErecordSetAdd["DestBayanatNo"].ToString(), ErecordSetAdd["DestBayananName"].ToString()));
        }
        ErecordSetAdd.Close();
        Ecao.CommandText = "SELECT BayanatNo,BayanatName from Bayanat where BayanatNo<>'001'";
        ErecordSetAdd = Ecao.ExecuteReader();
        while (ErecordSetAdd.Read())
        {
            sourceItems.Add(new MiscTable(ErecordSetAdd["BayanatName"].ToString(), ErecordSetAdd["BayanatNo"].ToString()));
        }
        ErecordSetAdd.Close();
        //Fill BayanatTransferView 
        System.Data.Odbc.OdbcCommand TEBarFrm = new System.Data.Odbc.OdbcCommand();
        TEBarFrm.Connection = MainForm.ConnectionPrimary;
        // MainForm.SelectedCode is appended after the GROUP BY, so it must be text that is valid
        // at that position. SelCount counts every Bayanat row that shares the batch's TrnNo,
        // whatever its date.
        TEBarFrm.CommandText = "Select TrnNo,[Col_Date],BayanatNo,(SELECT Count(*) FROM Bayanat WHERE TrnNo=v.TrnNo) as SelCount FROM Bayanat v where Col_Date >= ? group by TrnNo,col_Date,BayanatNo" + MainForm.SelectedCode;
        // ODBC parameters bind by position. This single value fills the one ?, which keeps batches
        // dated no earlier than 180 days before MainForm.BaseDate.
        TEBarFrm.Parameters.Add("Col_Date", OdbcType.DateTime, 0).Value = MainForm.BaseDate.AddDays(-180);
        // If the load fails, the error is dropped and the TrnNo lookup on the second tab stays
        // empty.
        try
        {
            // DataTable.Load consumes the reader. The rows then appear in BayanatTransferView in
            // TrnNo order.
            commonDataSet.euho.Load(TEBarFrm.ExecuteReader());
        }
        catch
        {
        }

        // The shared connection is closed after loading. Each later action reopens it only when
        // its state is Closed.
        MainForm.ConnectionPrimary.Close();
        // Resets any wait cursor that a caller set before opening the form.
        Cursor.Current = Cursors.Default;

        //Form Layout
        savedBackColor = this.BackColor;
        // NormalForm is stored so that TransferForm_Enter can apply the same mode again later.
        viewMode = MenuCommands.ViewMode.NormalForm;
        ApplyViewMode(viewMode);
        // Reuses the Shown handler so the layout is recalculated on every resize as well as on
        // first show.
        this.SizeChanged += new System.EventHandler(this.TransferForm_Shown);
        // This appearance call comes after savedBackColor is captured. If it changes BackColor,
        // the BackColorChanged handler decides whether the change stays.
        formatter.ApplyAppearance(this);
    }
    /// <summary>
    /// Both Shown and SizeChanged land here. The call always passes the constructor's baseline
    /// size, not the size after a resize.
    /// </summary>
    private void TransferForm_Shown(System.Object sender, System.EventArgs e)
    {
        formatter.ApplyLanguageLayout(this, formWidth, formHeight);
    }
    private void ApplyViewMode(MenuCommands.ViewMode Form_Mode)
    {
        // A thin wrapper that passes the mode with an empty third argument.
        formatter.SetToolbarState(this, Form_Mode, "");
    }
    /// <summary>
    /// Afterwards Clear is always selected. When it is already checked, toggling through Nothing
    /// forces a fresh CheckedChanged, so the lookup is rebound to destItems in both branches.
    /// </summary>
    private void TransferForm_Enter(System.Object sender, System.EventArgs e)
    {
        ApplyViewMode(viewMode);
        if (ClearRadioButton.Checked == true)
        {
            NothingRadioButton.Checked = true;
            ClearRadioButton.Checked = true;
        }
        else
        {
            ClearRadioButton.Checked = true;
        }
        // Focus goes to the lookup after it has been rebound, so typing starts in the right list.
        GridLookUpEdit1.Select();
    }
    private void TransferForm_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
    {
        // The size is saved with the constructor baseline before the MainForm state is changed.
        formatter.SaveFormSize(this, formWidth, formHeight);
        // These three assignments return MainForm's click handling and menu modes to their normal
        // state. The parent refresh then makes those changes visible.
        MainForm.clickHandlingEnabled = true;
        MainForm.MenuExitMode = MenuCommands.ExitMode.SourceUnionForm;
        MainForm.MenuViewMode = MenuCommands.ViewMode.NormalForm;
        RefreshParentForm();
        base.Dispose();
        this.Close();
    }
    /// <summary>
    /// Setting the parent's colour and restoring it raises the parent's BackColorChanged twice
    /// without leaving a visible change. This requires a non-null ParentForm.
    /// </summary>
    private void RefreshParentForm()
    {
        System.Drawing.Color Current_Clr = this.ParentForm.BackColor;
        this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
        this.ParentForm.BackColor = Current_Clr;
    }
    /// <summary>
    /// The handler alternates on each call. A change made while the flag is clear only sets the
    /// flag. The next change is undone by restoring savedBackColor. That restoring assignment
    /// raises this event again when the colour really differs, which sets the flag again.
    /// </summary>
    private void TransferForm_BackColorChanged(System.Object sender, System.EventArgs e)
    {
        if (backColorChanging)
        {
            backColorChanging = false;
            this.BackColor = savedBackColor;
            return;
        }
        backColorChanging = true;
    }
    /// <summary>
    /// The flow depends on CheckBox1 and the radio buttons. With CheckBox1 checked, the destination
    /// number is first looked up in DestBayanat and the transfer runs only if it is absent. With
    /// CheckBox1 unchecked, the chosen operation runs straight away.
    /// </summary>
    private void Button2_Click(System.Object sender, System.EventArgs e)
    {
        // Both the destination number and the lookup text are required; otherwise nothing happens.
        if (TextBox2.Text == "" || GridLookUpEdit1.Text == "")
            return;
        MainForm.ProgressBar.Visible = true;
        Cursor.Current = Cursors.WaitCursor;
        // This starts as true, so when the existence query throws, the transfer still goes ahead.
        bool NoFoundDestBayanat = true;
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
            MainForm.ConnectionPrimary.Open();
        if (CheckBox1.Checked == true)
        {
            if (ClearRadioButton.Checked == true)
            {
                Ecao.CommandText = "Select DestBayanatNo FROM DestBayanat WHERE DestBayanatNo = '" + SqlText(TextBox2.Text) + "'";
                // When no DestBayanat row matches, ExecuteScalar returns null and ToString throws.
                // The empty catch swallows that, the flag stays true, and the transfer runs. For
                // example, an unused number such as 'X9' reaches Tables_ClearandTransfer.
                try
                {
                    // A DBNull result gives an empty string, which also counts as not found.
                    if (!(Ecao.ExecuteScalar().ToString() == ""))
                        NoFoundDestBayanat = false;
                    else
                        NoFoundDestBayanat = true;
                }
                catch
                {
                }
                if (NoFoundDestBayanat == true)
                {
                    // EditValue is the selected row's value member, so the source number comes
                    // from the lookup. The destination is the typed text.
                    Tables_ClearandTransfer(GridLookUpEdit1.EditValue.ToString(), TextBox2.Text);
                }
                else
                {
                    // A destination number that already exists in DestBayanat stops the operation
                    // and shows the TrnNo warning instead.
                    formatter.ShowWarning(MenuCommands.WarningKind.TrnNo);
                }
            }
            else if (NothingRadioButton.Checked == true)
            {
                // This is the same existence check as in the Clear branch, leading to the number
                // rewrite instead of the deletes.
                Ecao.CommandText = "Select DestBayanatNo FROM DestBayanat WHERE DestBayanatNo = '" + SqlText(TextBox2.Text) + "'";
                try
                {
                    if (!(Ecao.ExecuteScalar().ToString() == ""))
                        NoFoundDestBayanat = false;
                    else
                        NoFoundDestBayanat = true;
                }
                catch
                {
                }
                if (NoFoundDestBayanat == true)
                {
                    Tables_OnlyTransfer(GridLookUpEdit1.EditValue.ToString(), TextBox2.Text);
                }
                else
                {
                    formatter.ShowWarning(MenuCommands.WarningKind.TrnNo);
                }
            }
        }
        else if (ClearRadioButton.Checked == true)
        {
            // Without Apply Conditions, no existence check is made, so an existing destination
            // number is accepted.
            Tables_ClearandTransfer(GridLookUpEdit1.EditValue.ToString(), TextBox2.Text);
        }
        else if (NothingRadioButton.Checked == true)
        {
            Tables_OnlyTransfer(GridLookUpEdit1.EditValue.ToString(), TextBox2.Text);
        }
        // These lines run only if no statement threw. An exception from a table method leaves the
        // progress bar shown and the connection in its opened state.
        MainForm.ConnectionPrimary.Close();
        MainForm.ProgressBar.Visible = false;
        Cursor.Current = Cursors.Default;
    }
    /// <summary>
    /// Deletes rows that were moved into the destination from this source, identified by BayanatNo
    /// = destination and BayanatNo_BkUp = source. Bayanat itself is deleted last, after every table
    /// keyed by the same pair. There is no transaction. A failing statement propagates its
    /// exception and leaves the earlier deletes applied.
    /// </summary>
    private void Tables_ClearandTransfer(string SourceDestBayanatNo, string DestBayanatNo)
    {
        // Both values are escaped once here and are concatenated raw below.
        SourceDestBayanatNo = SqlText(SourceDestBayanatNo);
        DestBayanatNo = SqlText(DestBayanatNo);
        // Only rows tagged with both numbers are removed. Rows whose BayanatNo_BkUp differs, or is
        // absent, survive.
        Ecao.CommandText = "Delete From VillageUnionCityExactate Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From VillageDeifity Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Log_VillageDeifity Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // The progress marks 10, 60 and 100 are fixed points in the statement list, not a count of
        // rows deleted.
        ProgressBar1.Value = 10;
        Ecao.CommandText = "Delete From CompetenceArea Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From PrisonDaira Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Addressing Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Action Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Comments Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From IDImages Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        ProgressBar1.Value = 60;
        Ecao.CommandText = "Delete From OtherImages Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From PhoneNumbers Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From PassportVisa Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Transfer Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Familly Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Notes Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Delete From Bayanat Where BayanatNo='" + DestBayanatNo + "' and BayanatNo_BkUp='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        ProgressBar1.Value = 100;
        // The success message appears only after all sixteen deletes have run.
        MessageBox.Show(MainForm.LookupString("1072-General-msgSaveSuccessful"), MainForm.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }
    /// <summary>
    /// Rewrites BayanatNo from source to destination in each listed table, one statement at a time
    /// with no transaction. If a statement fails partway, the earlier tables already carry the new
    /// number.
    /// </summary>
    private void Tables_OnlyTransfer(string SourceDestBayanatNo, string DestBayanatNo)
    {
        SourceDestBayanatNo = SqlText(SourceDestBayanatNo);
        DestBayanatNo = SqlText(DestBayanatNo);
        // Rows whose BayanatNo equals the source take the destination number, and rows that
        // already carry the destination are left alone, so both sets end up under one number. For
        // example, with source '005' and destination '012', every '005' row here becomes '012',
        // and afterwards no '005' rows remain in this table.
        Ecao.CommandText = "Update VillageUnionCityExactate" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update VillageDeifity" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Log_VillageDeifity" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update CompetenceArea" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // As in the clear path, the progress values are fixed checkpoints between groups of
        // statements.
        ProgressBar1.Value = 10;
        Ecao.CommandText = "Update PrisonDaira" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Addressing" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Action" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        ProgressBar1.Value = 20;
        Ecao.CommandText = "Update Comments" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update IDImages" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update OtherImages" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        ProgressBar1.Value = 30;
        Ecao.CommandText = "Update PhoneNumbers" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update PassportVisa" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        ProgressBar1.Value = 40;
        Ecao.CommandText = "Update Transfer" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Familly" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Notes" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // Bayanat is rewritten after the listed related tables. The parent number changes only
        // once those updates have completed.
        Ecao.CommandText = "Update Bayanat" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // Each looked-up text must end exactly where the destination value goes, because the
        // closing quote and WHERE clause are appended here in the same shape as the literal UPDATE
        // lines above.
        Ecao.CommandText = StringTable.Lookup(1689916) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        ProgressBar1.Value = 60;
        Ecao.CommandText = StringTable.Lookup(1689956) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1689930) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1690031) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1690001) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1690105) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1690074) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1689088) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1689193) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // Every database has now had the same set of tables rewritten. Everything after this point
        // depends on the check below.
        ProgressBar1.Value = 70;
        // Only when MainForm.MessageBoxTitle, which is also the message-box caption, equals "Northamn" are
        // the remaining tables updated. Otherwise the method finishes at 100 with the success
        // message.
        if (!(MainForm.MessageBoxTitle == "Northamn"))
        {
            ProgressBar1.Value = 100;
            MessageBox.Show(MainForm.LookupString("1072-General-msgSaveSuccessful"), MainForm.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            return;
        }
        // If the Users update throws, the method stops here without a message. None of the tables
        // below are updated.
        try
        {
            Ecao.CommandText = "Update Users" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
            Ecao.ExecuteNonQuery();
        }
        catch
        {
            ProgressBar1.Value = 100;
            return;
        }
        // These statements run only after the Users update has succeeded. A throw in any of them
        // propagates out of the method without the success message.
        Ecao.CommandText = "Update RecievingBayanat" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update RecievingBayanat_BKUP" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update BayatConstFinalNo" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Movment" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update ReportsList" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Users_Details" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update InfoADesignCities" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update InfoADesignVillages" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update InfoADesignCities_Trans" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update InfoADesignVillages_Trans" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update Permission" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = "Update CamBayanat" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // These take the same concatenated tail as the earlier looked-up statements.
        Ecao.CommandText = StringTable.Lookup(1688810) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1688786) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1688888) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        Ecao.CommandText = StringTable.Lookup(1688932) + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
        Ecao.ExecuteNonQuery();
        // Errors from these two tables are ignored. If the first statement throws, the backup
        // table is not updated either.
        try
        {
            Ecao.CommandText = "Update Helps" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
            Ecao.ExecuteNonQuery();
            Ecao.CommandText = "Update Helps_Bkup_MOI" + " SET BayanatNo ='" + DestBayanatNo + "'" + " WHERE BayanatNo ='" + SourceDestBayanatNo + "'";
            Ecao.ExecuteNonQuery();
        }
        catch
        {
        }
        // This is reached only when every statement outside the Helps block has succeeded.
        ProgressBar1.Value = 100;
        MessageBox.Show(MainForm.LookupString("1072-General-msgSaveSuccessful"), MainForm.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }
    /// <summary>
    /// Both radio buttons share this handler. Unchecking one also fires it, so the binding follows
    /// whichever button ends up checked.
    /// </summary>
    private void RadioButton2_CheckedChanged(System.Object sender, System.EventArgs e)
    {
        if (ClearRadioButton.Checked == true)
        {
            // Switching buttons replaces the lookup's list.
            GridLookUpEdit1.Properties.DataSource = destItems;
        }
        else if (NothingRadioButton.Checked == true)
        {
            GridLookUpEdit1.Properties.DataSource = sourceItems;
        }
    }
    /// <summary>
    /// Label3 shows the value member, not the displayed name.
    /// </summary>
    private void GridLookUpEdit1_EditValueChanged(System.Object sender, System.EventArgs e)
    {
        // Shows the raw selected value under the lookup.
        Label3.Text = GridLookUpEdit1.EditValue.ToString();
    }
    private void GridLookUpEdit2_EditValueChanged(System.Object sender, System.EventArgs e)
    {
        // The old TrnNo is copied in as the starting text, so the new number can be typed over it.
        TextBox1.Text = GridLookUpEdit2.EditValue.ToString();
        // DataView.Find searches the view's Sort key. BayanatTransferView.Sort must therefore stay
        // "TrnNo" for this and AlterTrnNo to locate a batch.
        int ValueFound = BayanatTransferView.Find(GridLookUpEdit2.EditValue);
        if (!(ValueFound == -1))
        {
            // A non-DateTime value in Col_Date is ignored, and the picker keeps its previous date.
            try
            {
                DateTimePicker1.Value = (System.DateTime)BayanatTransferView[ValueFound]["Col_Date"];
            }
            catch
            {
            }
        }
    }
    /// <summary>
    /// AlterTrnNo returns no result. The success message therefore follows whether or not anything
    /// was written.
    /// </summary>
    private void Button1_Click(System.Object sender, System.EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        AlterTrnNo(GridLookUpEdit2.EditValue.ToString(), TextBox1.Text);
        Cursor.Current = Cursors.Default;
        MessageBox.Show(MainForm.LookupString("1072-General-msgSaveSuccessful"), MainForm.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }
    /// <summary>
    /// The in-memory view row is edited before the database is touched. If the batch is not found,
    /// or the row update throws, nothing is written.
    /// </summary>
    private void AlterTrnNo(string OldTrnNo, string NewTrnNo)
    {

        // Two fresh commands are used here, so their positional parameters stay separate from the
        // shared Ecao.
        System.Data.Odbc.OdbcCommand SqlCmd1 = new System.Data.Odbc.OdbcCommand();
        System.Data.Odbc.OdbcCommand SqlCmd2 = new System.Data.Odbc.OdbcCommand();
        SqlCmd1.Connection = MainForm.ConnectionPrimary;
        SqlCmd2.Connection = MainForm.ConnectionPrimary;
        // The new number goes in as a quoted literal, while the old number is matched through an
        // Int parameter taken from the view row.
        SqlCmd1.CommandText = "UPDATE Bayanat SET TrnNo = '" + SqlText(NewTrnNo) + "', Col_Date = ? WHERE TrnNo = ?";
        // Parameters are positional. Col_Date must be added before TrnNo to match the order of the
        // ? markers in SqlCmd1.
        SqlCmd1.Parameters.Add("Col_Date", OdbcType.DateTime, 0);
        SqlCmd1.Parameters.Add("TrnNo", OdbcType.Int);
        // Only the date part is stored; the picker's time of day is dropped.
        SqlCmd1.Parameters["Col_Date"].Value = DateTimePicker1.Value.Date;
        // Manifest matches the old number as a quoted literal, unlike SqlCmd1's parameter.
        // Col_Date here is the only parameter.
        SqlCmd2.CommandText = "UPDATE Manifest SET Col_Date = ?, TrnNo = '" + SqlText(NewTrnNo) + "' WHERE TrnNo = '" + SqlText(OldTrnNo) + "'";
        SqlCmd2.Parameters.Add("Col_Date", OdbcType.DateTime, 0);
        SqlCmd2.Parameters["Col_Date"].Value = DateTimePicker1.Value.Date;
        // Find takes the text of the lookup's value and searches the TrnNo sort key. A miss
        // returns -1 and leads to the early return below.
        int ValueFound = BayanatTransferView.Find(OldTrnNo);
        if (!(ValueFound == -1))
        {
            try
            {
                // The old number is read from the row as a boxed int. An unboxing cast to int
                // throws on any other stored type, which returns before any change.
                SqlCmd1.Parameters["TrnNo"].Value = (int)BayanatTransferView[ValueFound]["TrnNo"];
                // NewTrnNo must convert to the column's type, or the catch returns with nothing
                // written.
                BayanatTransferView[ValueFound]["TrnNo"] = NewTrnNo;
                BayanatTransferView[ValueFound]["Col_Date"] = DateTimePicker1.Value.Date;
                // EndEdit commits the change to the euho row in memory only. The database changes
                // only through the statements after this block.
                BayanatTransferView[ValueFound].EndEdit();
            }
            catch
            {
                return;
            }
        }
        else
        {
            return;
        }

        // The connection is opened only after the row has been validated, so an early return
        // leaves it untouched.
        if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
            MainForm.ConnectionPrimary.Open();
        // The statements run in this order without a transaction. If SqlCmd2 or the Ecao update
        // throws, Bayanat and the view row already carry the new number, and the connection is not
        // closed here.
        SqlCmd1.ExecuteNonQuery();
        SqlCmd2.ExecuteNonQuery();
        // This repeats SqlCmd2's TrnNo rewrite on Manifest without touching Col_Date.
        Ecao.CommandText = "Update Manifest set TrnNo = '" + SqlText(NewTrnNo) + "' where TrnNo ='" + SqlText(OldTrnNo) + "'";
        Ecao.ExecuteNonQuery();
        // The connection is closed, as in Button2_Click, so the next action opens it again.
        MainForm.ConnectionPrimary.Close();
    }

}
