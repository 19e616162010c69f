/*
 * Maintains rows of the Miscellaneous database table whose misc_type is ACCT_TYPE and whose parent
 * and child codes match the two combo boxes on the first tab. A second tab lists rows whose
 * parent_code is ACCT_TYPE. Toolbar commands arrive indirectly: the BackColorChanged handler reads
 * FrmMain.pToolBar and dispatches to navigation, add, save, restore or delete. The flags pbAdd,
 * pbEdit, pbModified, pbChanged and pbCodeChecked carry the edit state between those steps and the
 * key and click handlers of the text boxes and code combo. All SQL runs as ODBC commands on the
 * shared FrmMain.ConnectionStd, opened when found closed and closed again after each load, save or
 * delete.
 */
#region using directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.Odbc;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
#endregion

namespace LorveNia
{
#region class FrmMiscellaneousX
public class FrmMiscellaneousX : MDIForm
{
	#region Declaration

	/// <summary>
	/// Marks a combo box that has no selection in doRecordAdd; cleared before every dispatched
	/// toolbar command.
	/// </summary>
	ErrorProvider            pErr            = new ErrorProvider();
	OdbcCommand              pCommand_Add    = new OdbcCommand();
	OdbcCommand              pCommand_Edit   = new OdbcCommand();
	OdbcCommand              pCommand_Delete = new OdbcCommand();

	/// <summary>
	/// Reloads the first tab's rows; its three positional parameters are filled in LoadMisc_childs.
	/// </summary>
	OdbcCommand              pCommand_Select = new OdbcCommand();
	/// <summary>
	/// Reused after every insert to read back the new row's id; its parameters are cleared and
	/// rebuilt each time.
	/// </summary>
	OdbcCommand              command_Check      = new OdbcCommand();
	/// <summary>
	/// Replaced in Load by a schema-only copy of MiscTable, which then becomes the table behind the
	/// second tab's view.
	/// </summary>
	DataTable                otbl_Check         = new DataTable();

	DataRowView              pRow;
	OdbcDataReader           pReader;

	DialogResult             pevt;

	/// <summary>
	/// pbAdd holds from doRecordAdd until save, restore or delete, and pbEdit from doRecordEdit
	/// likewise; while either is set, typing does not re-enter edit mode and the combos stay
	/// disabled.
	/// </summary>
	bool                     pbAdd         = false;
	bool                     pbEdit        = false;
	/// <summary>
	/// Set when a record enters add or edit; together with pbEdit it makes a code change in txtCode
	/// prompt through CancelEdit first.
	/// </summary>
	bool                     pbChanged     = false;
	/// <summary>
	/// Alternates on each BackColorChanged event; only an event that finds it true runs a toolbar
	/// command.
	/// </summary>
	bool                     pbColorChanged = false;
	bool                     pbLoaded      = false;
	/// <summary>
	/// Becomes true once upperCaseWindow accepts the new row's code, so validation and Enter do not
	/// check it again.
	/// </summary>
	bool                     pbCodeChecked = false;
	/// <summary>
	/// CancelEdit prompts or restores only when this is set.
	/// </summary>
	bool                     pbModified    = false;

	/// <summary>
	/// Starting size from the constructor, passed to the shared size save and restore helpers.
	/// </summary>
	int                      pnWidth;
	int                      pnHeight;
	/// <summary>
	/// Binding position of the row just added; rejecting a duplicate code returns the code combo to
	/// it.
	/// </summary>
	int                      pnPosition;

	/// <summary>
	/// Code accepted for the row being added, empty until then; once set, further typing in the
	/// code combo is refused for that add.
	/// </summary>
	string                   pszIdMisc;
	/// <summary>
	/// Set to ACCT_TYPE in Load; used as the select filter and written into misc_type of every
	/// saved row.
	/// </summary>
	string                   pszMiscType;

	/// <summary>
	/// Read from the two combos at save time and sent with an insert; if casting the selected item
	/// fails they keep their previous values.
	/// </summary>
	string                   pszParent_code;
	string                   pszCode_child;

	/// <summary>
	/// Toolbar state restored whenever the form leaves add or edit mode.
	/// </summary>
	LorveNiaEnum.RefreshToolbarText                 prTbrRefresh;

	/// <summary>
	/// Form colour captured at the end of Load; each dispatched toolbar command sets BackColor back
	/// to it.
	/// </summary>
	Color                    pClr;

	/// <summary>
	/// The designer binds loDataView to MiscTable; the first tab's grid, code combo and both text
	/// boxes share its position through BindingContext.
	/// </summary>
	dsCommon                 datasetMiscTable;
	DataView                 loDataView;

	private System.Windows.Forms.Label LblCode;
	private System.Windows.Forms.Label LblVietName;
	private System.Windows.Forms.TextBox txtVietName;
	private System.Windows.Forms.ComboBox txtCode;
	private System.Windows.Forms.Label LblName;
	private System.Windows.Forms.TextBox txtName;
	private System.Windows.Forms.HelpProvider hlpLorveNia;
	private System.Windows.Forms.ComboBox cbxCodeParent;
	private System.Windows.Forms.ComboBox cbxCodeChild;
	private System.Windows.Forms.Label lblCodeParent;
	private System.Windows.Forms.Label lblCodeChild;
	private DevExpress.XtraGrid.GridControl gridControl;
	private DevExpress.XtraGrid.Views.Grid.GridView grdViewMisc;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Code;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Name;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_VietName;
	private System.Windows.Forms.Panel panelMiscellaneous;
	private System.Windows.Forms.TabControl tabControlMain;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.TabPage tabPage2;
	private DevExpress.XtraGrid.GridControl GridControl_Child;
	private DevExpress.XtraGrid.Views.Grid.GridView GridView_Child;
	private System.Data.DataView loDataView_childs;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Child_Code;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Child_Name;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Child_VietName;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Child_Parent_code;
	private DevExpress.XtraGrid.Columns.GridColumn grdCol_Parent_name;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemButtonEditChild;
	private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemButtonEditChildName;
	private System.ComponentModel.Container components = null;

	/// <summary>
	/// Filled in Load through FrmMain.SetComboBoxData and bound to cbxCodeParent.
	/// </summary>
	ArrayList                arlCode          = new ArrayList();

	/// <summary>
	/// Filled in Load and bound to cbxCodeChild.
	/// </summary>
	ArrayList                arlName          = new ArrayList();

	/// <summary>
	/// Shallow copy of arlCode, its own list holding the same items, used by the second tab's code
	/// lookup column.
	/// </summary>
	ArrayList                clr_arlCode      = new ArrayList();

	/// <summary>
	/// Shallow copy of arlName for the second tab's name lookup column.
	/// </summary>
	ArrayList                clr_arlName      = new ArrayList();

	/// <summary>
	/// Class General Purpose 
	/// </summary>
	GeneralPurpose           pfrmGeneral         = new GeneralPurpose();
	#endregion

	#region Constructor
	/// <summary>
	/// Labels are localised right after the designer builds the controls; the starting size is
	/// stored only after that.
	/// </summary>
	public FrmMiscellaneousX()
	{
		InitializeComponent();
		hlpLorveNia.HelpNamespace = FrmMain.pszHelpFile;
		LoadLabel();

		// If this differs from the designer colour it raises BackColorChanged, which with
		// pbColorChanged false only sets the flag, so no command runs.
		this.BackColor = FrmMain.pcSkillColor;

		pnWidth = (int)this.Width;
		pnHeight = (int)this.Height;

	}
#endregion

	#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiscellaneousX));
		this.datasetMiscTable = new dsCommon();
		this.loDataView = new System.Data.DataView();
		this.txtName = new System.Windows.Forms.TextBox();
		this.LblName = new System.Windows.Forms.Label();
		this.LblCode = new System.Windows.Forms.Label();
		this.LblVietName = new System.Windows.Forms.Label();
		this.txtVietName = new System.Windows.Forms.TextBox();
		this.txtCode = new System.Windows.Forms.ComboBox();
		this.hlpLorveNia = new System.Windows.Forms.HelpProvider();
		this.cbxCodeParent = new System.Windows.Forms.ComboBox();
		this.cbxCodeChild = new System.Windows.Forms.ComboBox();
		this.lblCodeParent = new System.Windows.Forms.Label();
		this.lblCodeChild = new System.Windows.Forms.Label();
		this.gridControl = new DevExpress.XtraGrid.GridControl();
		this.grdViewMisc = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grdCol_Code = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grdCol_Name = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grdCol_VietName = new DevExpress.XtraGrid.Columns.GridColumn();
		this.panelMiscellaneous = new System.Windows.Forms.Panel();
		this.tabControlMain = new System.Windows.Forms.TabControl();
		this.tabPage1 = new System.Windows.Forms.TabPage();
		this.tabPage2 = new System.Windows.Forms.TabPage();
		this.GridControl_Child = new DevExpress.XtraGrid.GridControl();
		this.loDataView_childs = new System.Data.DataView();
		this.GridView_Child = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.grdCol_Child_Code = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryItemButtonEditChild = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		this.grdCol_Child_Name = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryItemButtonEditChildName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
		this.grdCol_Child_VietName = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grdCol_Child_Parent_code = new DevExpress.XtraGrid.Columns.GridColumn();
		this.grdCol_Parent_name = new DevExpress.XtraGrid.Columns.GridColumn();
		((System.ComponentModel.ISupportInitialize)(this.datasetMiscTable)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loDataView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grdViewMisc)).BeginInit();
		this.panelMiscellaneous.SuspendLayout();
		this.tabControlMain.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.tabPage2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.GridControl_Child)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loDataView_childs)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.GridView_Child)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditChild)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditChildName)).BeginInit();
		this.SuspendLayout();
		// 
		// datasetMiscTable
		// 
		this.datasetMiscTable.DataSetName = "dsMiscellaneous";
		this.datasetMiscTable.Locale = new System.Globalization.CultureInfo("en-US");
		this.datasetMiscTable.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// loDataView
		// 
		this.loDataView.Table = this.datasetMiscTable.MiscTable;
		// 
		// txtName
		// 
		this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.loDataView, "viet_name", true));
		this.txtName.Location = new System.Drawing.Point(207, 78);
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(265, 26);
		this.txtName.TabIndex = 8;
		this.txtName.TabIndexChanged += new System.EventHandler(this.TextBox_TextChanged);
		this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
		this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
		// 
		// LblName
		// 
		this.LblName.Location = new System.Drawing.Point(20, 79);
		this.LblName.Name = "LblName";
		this.LblName.Size = new System.Drawing.Size(180, 20);
		this.LblName.TabIndex = 7;
		this.LblName.Text = "LblName";
		this.LblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// LblCode
		// 
		this.LblCode.Location = new System.Drawing.Point(20, 48);
		this.LblCode.Name = "LblCode";
		this.LblCode.Size = new System.Drawing.Size(180, 20);
		this.LblCode.TabIndex = 6;
		this.LblCode.Text = "LblCode";
		this.LblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// LblVietName
		// 
		this.LblVietName.Location = new System.Drawing.Point(20, 11);
		this.LblVietName.Name = "LblVietName";
		this.LblVietName.Size = new System.Drawing.Size(180, 20);
		this.LblVietName.TabIndex = 5;
		this.LblVietName.Text = "LblVietName";
		this.LblVietName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// txtVietName
		// 
		this.txtVietName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.loDataView, "descr", true));
		this.txtVietName.Location = new System.Drawing.Point(207, 46);
		this.txtVietName.Name = "txtVietName";
		this.txtVietName.Size = new System.Drawing.Size(265, 26);
		this.txtVietName.TabIndex = 2;
		this.txtVietName.TabIndexChanged += new System.EventHandler(this.TextBox_TextChanged);
		this.txtVietName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
		this.txtVietName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
		// 
		// txtCode
		// 
		this.txtCode.DataSource = this.loDataView;
		this.txtCode.DisplayMember = "code";
		this.txtCode.ItemHeight = 18;
		this.txtCode.Location = new System.Drawing.Point(207, 11);
		this.txtCode.Name = "txtCode";
		this.txtCode.Size = new System.Drawing.Size(140, 26);
		this.txtCode.TabIndex = 1;
		this.txtCode.ValueMember = "code";
		this.txtCode.SelectedIndexChanged += new System.EventHandler(this.txtCode_SelectedIndexChanged);
		this.txtCode.Click += new System.EventHandler(this.txtCode_Click);
		this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCode_KeyDown);
		this.txtCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCode_KeyPress);
		this.txtCode.Validating += new System.ComponentModel.CancelEventHandler(this.txtCode_Validating);
		// 
		// cbxCodeParent
		// 
		this.cbxCodeParent.DisplayMember = "descr";
		this.cbxCodeParent.Location = new System.Drawing.Point(30, 42);
		this.cbxCodeParent.Name = "cbxCodeParent";
		this.cbxCodeParent.Size = new System.Drawing.Size(201, 26);
		this.cbxCodeParent.TabIndex = 4;
		this.cbxCodeParent.ValueMember = "code";
		this.cbxCodeParent.SelectedIndexChanged += new System.EventHandler(this.cb_IndexChange);
		// 
		// cbxCodeChild
		// 
		this.cbxCodeChild.DisplayMember = "descr";
		this.cbxCodeChild.Location = new System.Drawing.Point(321, 42);
		this.cbxCodeChild.Name = "cbxCodeChild";
		this.cbxCodeChild.Size = new System.Drawing.Size(204, 26);
		this.cbxCodeChild.TabIndex = 5;
		this.cbxCodeChild.ValueMember = "code";
		this.cbxCodeChild.SelectedIndexChanged += new System.EventHandler(this.cb_IndexChange);
		// 
		// lblCodeParent
		// 
		this.lblCodeParent.BackColor = System.Drawing.Color.Transparent;
		this.lblCodeParent.Location = new System.Drawing.Point(30, 18);
		this.lblCodeParent.Name = "lblCodeParent";
		this.lblCodeParent.Size = new System.Drawing.Size(201, 20);
		this.lblCodeParent.TabIndex = 6;
		this.lblCodeParent.Text = "lblCodeParent";
		this.lblCodeParent.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		// 
		// lblCodeChild
		// 
		this.lblCodeChild.BackColor = System.Drawing.Color.Transparent;
		this.lblCodeChild.Location = new System.Drawing.Point(321, 18);
		this.lblCodeChild.Name = "lblCodeChild";
		this.lblCodeChild.Size = new System.Drawing.Size(204, 20);
		this.lblCodeChild.TabIndex = 7;
		this.lblCodeChild.Text = "lblCodeChild";
		this.lblCodeChild.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
		// 
		// gridControl
		// 
		this.gridControl.DataSource = this.loDataView;
		this.gridControl.Location = new System.Drawing.Point(30, 203);
		this.gridControl.MainView = this.grdViewMisc;
		this.gridControl.Name = "gridControl";
		this.gridControl.Size = new System.Drawing.Size(495, 185);
		this.gridControl.TabIndex = 8;
		this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewMisc});
		// 
		// grdViewMisc
		// 
		this.grdViewMisc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdCol_Code,
            this.grdCol_Name,
            this.grdCol_VietName});
		this.grdViewMisc.GridControl = this.gridControl;
		this.grdViewMisc.Name = "grdViewMisc";
		this.grdViewMisc.OptionsBehavior.Editable = false;
		this.grdViewMisc.OptionsView.ShowGroupPanel = false;
		// 
		// grdCol_Code
		// 
		this.grdCol_Code.Caption = "grdCol_Code";
		this.grdCol_Code.FieldName = "code";
		this.grdCol_Code.Name = "grdCol_Code";
		this.grdCol_Code.Visible = true;
		this.grdCol_Code.VisibleIndex = 0;
		this.grdCol_Code.Width = 102;
		// 
		// grdCol_Name
		// 
		this.grdCol_Name.Caption = "grdCol_Name";
		this.grdCol_Name.FieldName = "descr";
		this.grdCol_Name.Name = "grdCol_Name";
		this.grdCol_Name.Visible = true;
		this.grdCol_Name.VisibleIndex = 1;
		this.grdCol_Name.Width = 179;
		// 
		// grdCol_VietName
		// 
		this.grdCol_VietName.Caption = "grdCol_VietName";
		this.grdCol_VietName.FieldName = "viet_name";
		this.grdCol_VietName.Name = "grdCol_VietName";
		this.grdCol_VietName.Visible = true;
		this.grdCol_VietName.VisibleIndex = 2;
		this.grdCol_VietName.Width = 193;
		// 
		// panelMiscellaneous
		// 
		this.panelMiscellaneous.BackColor = System.Drawing.Color.Transparent;
		this.panelMiscellaneous.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panelMiscellaneous.Controls.Add(this.txtName);
		this.panelMiscellaneous.Controls.Add(this.LblVietName);
		this.panelMiscellaneous.Controls.Add(this.LblName);
		this.panelMiscellaneous.Controls.Add(this.txtCode);
		this.panelMiscellaneous.Controls.Add(this.LblCode);
		this.panelMiscellaneous.Controls.Add(this.txtVietName);
		this.panelMiscellaneous.Location = new System.Drawing.Point(30, 74);
		this.panelMiscellaneous.Name = "panelMiscellaneous";
		this.panelMiscellaneous.Size = new System.Drawing.Size(495, 117);
		this.panelMiscellaneous.TabIndex = 9;
		// 
		// tabControlMain
		// 
		this.tabControlMain.Controls.Add(this.tabPage1);
		this.tabControlMain.Controls.Add(this.tabPage2);
		this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tabControlMain.Location = new System.Drawing.Point(0, 0);
		this.tabControlMain.Name = "tabControlMain";
		this.tabControlMain.SelectedIndex = 0;
		this.tabControlMain.Size = new System.Drawing.Size(563, 439);
		this.tabControlMain.TabIndex = 10;
		this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
		// 
		// tabPage1
		// 
		this.tabPage1.Controls.Add(this.lblCodeParent);
		this.tabPage1.Controls.Add(this.gridControl);
		this.tabPage1.Controls.Add(this.panelMiscellaneous);
		this.tabPage1.Controls.Add(this.cbxCodeParent);
		this.tabPage1.Controls.Add(this.cbxCodeChild);
		this.tabPage1.Controls.Add(this.lblCodeChild);
		this.tabPage1.Location = new System.Drawing.Point(4, 27);
		this.tabPage1.Name = "tabPage1";
		this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage1.Size = new System.Drawing.Size(555, 408);
		this.tabPage1.TabIndex = 0;
		this.tabPage1.Text = "tabPage1";
		this.tabPage1.UseVisualStyleBackColor = true;
		// 
		// tabPage2
		// 
		this.tabPage2.Controls.Add(this.GridControl_Child);
		this.tabPage2.Location = new System.Drawing.Point(4, 25);
		this.tabPage2.Name = "tabPage2";
		this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage2.Size = new System.Drawing.Size(555, 410);
		this.tabPage2.TabIndex = 1;
		this.tabPage2.Text = "tabPage2";
		this.tabPage2.UseVisualStyleBackColor = true;
		// 
		// GridControl_Child
		// 
		this.GridControl_Child.DataSource = this.loDataView_childs;
		this.GridControl_Child.Dock = System.Windows.Forms.DockStyle.Fill;
		this.GridControl_Child.Location = new System.Drawing.Point(3, 3);
		this.GridControl_Child.MainView = this.GridView_Child;
		this.GridControl_Child.Name = "GridControl_Child";
		this.GridControl_Child.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditChild,
            this.repositoryItemButtonEditChildName});
		this.GridControl_Child.Size = new System.Drawing.Size(549, 402);
		this.GridControl_Child.TabIndex = 0;
		this.GridControl_Child.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridView_Child});
		// 
		// loDataView_childs
		// 
		this.loDataView_childs.Table = this.datasetMiscTable.MiscTable;
		// 
		// GridView_Child
		// 
		this.GridView_Child.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdCol_Child_Code,
            this.grdCol_Child_Name,
            this.grdCol_Child_VietName,
            this.grdCol_Child_Parent_code,
            this.grdCol_Parent_name});
		this.GridView_Child.GridControl = this.GridControl_Child;
		this.GridView_Child.Name = "GridView_Child";
		this.GridView_Child.OptionsBehavior.Editable = false;
		this.GridView_Child.OptionsBehavior.ReadOnly = true;
		// 
		// grdCol_Child_Code
		// 
		this.grdCol_Child_Code.Caption = "grdCol_Child_Code";
		this.grdCol_Child_Code.ColumnEdit = this.repositoryItemButtonEditChild;
		this.grdCol_Child_Code.FieldName = "parent_code";
		this.grdCol_Child_Code.Name = "grdCol_Child_Code";
		this.grdCol_Child_Code.Visible = true;
		this.grdCol_Child_Code.VisibleIndex = 0;
		// 
		// repositoryItemButtonEditChild
		// 
		this.repositoryItemButtonEditChild.AutoHeight = false;
		this.repositoryItemButtonEditChild.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemButtonEditChild.DisplayMember = "descr";
		this.repositoryItemButtonEditChild.Name = "repositoryItemButtonEditChild";
		this.repositoryItemButtonEditChild.NullText = "";
		this.repositoryItemButtonEditChild.ValueMember = "code";
		// 
		// grdCol_Child_Name
		// 
		this.grdCol_Child_Name.Caption = "grdCol_Child_Name";
		this.grdCol_Child_Name.ColumnEdit = this.repositoryItemButtonEditChildName;
		this.grdCol_Child_Name.FieldName = "parent_viet_name";
		this.grdCol_Child_Name.Name = "grdCol_Child_Name";
		this.grdCol_Child_Name.Visible = true;
		this.grdCol_Child_Name.VisibleIndex = 1;
		// 
		// repositoryItemButtonEditChildName
		// 
		this.repositoryItemButtonEditChildName.AutoHeight = false;
		this.repositoryItemButtonEditChildName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryItemButtonEditChildName.DisplayMember = "descr";
		this.repositoryItemButtonEditChildName.Name = "repositoryItemButtonEditChildName";
		this.repositoryItemButtonEditChildName.NullText = "";
		this.repositoryItemButtonEditChildName.ValueMember = "code";
		// 
		// grdCol_Child_VietName
		// 
		this.grdCol_Child_VietName.Caption = "grdCol_Child_VietName";
		this.grdCol_Child_VietName.FieldName = "code";
		this.grdCol_Child_VietName.Name = "grdCol_Child_VietName";
		this.grdCol_Child_VietName.Visible = true;
		this.grdCol_Child_VietName.VisibleIndex = 2;
		// 
		// grdCol_Child_Parent_code
		// 
		this.grdCol_Child_Parent_code.Caption = "grdCol_Child_Parent_code";
		this.grdCol_Child_Parent_code.FieldName = "descr";
		this.grdCol_Child_Parent_code.Name = "grdCol_Child_Parent_code";
		this.grdCol_Child_Parent_code.Visible = true;
		this.grdCol_Child_Parent_code.VisibleIndex = 3;
		// 
		// grdCol_Parent_name
		// 
		this.grdCol_Parent_name.Caption = "grdCol_Parent_name";
		this.grdCol_Parent_name.FieldName = "viet_name";
		this.grdCol_Parent_name.Name = "grdCol_Parent_name";
		this.grdCol_Parent_name.Visible = true;
		this.grdCol_Parent_name.VisibleIndex = 4;
		// 
		// FrmMiscellaneousX
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.ClientSize = new System.Drawing.Size(563, 439);
		this.Controls.Add(this.tabControlMain);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
		this.hlpLorveNia.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "FrmMiscellaneousX";
		this.hlpLorveNia.SetShowHelp(this, true);
		this.Tag = "LorveNia";
		this.Text = "FrmMiscellaneous";
		this.Activated += new System.EventHandler(this.FrmMiscellaneousX_Activated);
		this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMiscellaneousX_Closing);
		this.Load += new System.EventHandler(this.FrmMiscellaneousX_Load);
		this.Shown += new System.EventHandler(this.FrmMiscellaneousX_Resize);
		this.BackColorChanged += new System.EventHandler(this.FrmMiscellaneousX_BackColorChanged);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMiscellaneousX_Paint);
		this.Enter += new System.EventHandler(this.FrmMiscellaneousX_Activated);
		((System.ComponentModel.ISupportInitialize)(this.datasetMiscTable)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loDataView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grdViewMisc)).EndInit();
		this.panelMiscellaneous.ResumeLayout(false);
		this.panelMiscellaneous.PerformLayout();
		this.tabControlMain.ResumeLayout(false);
		this.tabPage1.ResumeLayout(false);
		this.tabPage2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.GridControl_Child)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loDataView_childs)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.GridView_Child)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditChild)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditChildName)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion

	private void FrmMiscellaneousX_Load(System.Object sender, System.EventArgs e)
	{
		// The clone copies only MiscTable's schema, so the second tab no longer sees the rows that
		// LoadMisc_childs reloads into MiscTable.
		otbl_Check = loDataView.Table.Clone();
		loDataView_childs.Table = otbl_Check;
		pCommand_Select.Connection = FrmMain.ConnectionStd;

		command_Check.Connection = FrmMain.ConnectionStd;
		// The two keys are the same words LoadLabel uses for the combo labels.
		FrmMain.SetComboBoxData("1186", arlCode);
		FrmMain.SetComboBoxData("1185", arlName);
		// Each lookup column gets its own list object rather than sharing the combo's.
		clr_arlCode = (ArrayList)arlCode.Clone();
		clr_arlName = (ArrayList)arlName.Clone();

		cbxCodeParent.DataSource = arlCode;
		cbxCodeChild.DataSource = arlName;
		repositoryItemButtonEditChild.DataSource = clr_arlCode;
		repositoryItemButtonEditChildName.DataSource = clr_arlName;

		FrmMain.SetGridViewFont(grdViewMisc);
		FrmMain.SetGridViewFont(GridView_Child);

		try
		{
			// Selecting index 0 throws when a list is empty; that is swallowed and the combo stays
			// unselected. These assignments raise cb_IndexChange, but pbLoaded is still false so
			// no reload happens yet.
			cbxCodeParent.SelectedIndex = 0;
			cbxCodeChild.SelectedIndex = 0;
		}
		catch (Exception)
		{
		}

		// Commands must exist before the first reload or save.
		initAddDelEdit();

		// Must precede LoadMisc_childs, which passes it as the misc_type filter.
		pszMiscType = "ACCT_TYPE";

		// kiem tra co du lieu chua
		OdbcCommand lcmd_check = new OdbcCommand();
		lcmd_check.Connection = FrmMain.ConnectionStd;

		// Only id and code are selected, so the other columns of these second-tab rows stay empty.
		lcmd_check.CommandText = "SELECT [id], [code] FROM [Miscellaneous] WITH(NOLOCK) WHERE [parent_code] = 'ACCT_TYPE'";


		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}

		try
		{
			// A failing query is ignored and leaves the second tab empty.
			otbl_Check.Load(lcmd_check.ExecuteReader());
		}
		catch (Exception)
		{
		}

		FrmMain.ConnectionStd.Close();
		// First fill of the first tab, using whatever the combos selected above.
		LoadMisc_childs();

		System.Windows.Forms.Cursor.Current = Cursors.Default;
		pClr = this.BackColor;
		prTbrRefresh = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
		refreshToolbar(prTbrRefresh);
		// From here on a combo change reloads the first tab.
		pbLoaded = true;

		// Attached only now, so size changes during setup do not run the resize step.
		this.SizeChanged += new System.EventHandler(this.FrmMiscellaneousX_Resize);
		pfrmGeneral.GetFormState(this);

		// Runs the resize step once straight away when the main form records a maximised state.
		if (FrmMain.pbIsMaximized)
		{
			FrmMiscellaneousX_Resize(this, new System.EventArgs());
		}
	}

	/// <summary>
	/// Function load label.text follow language setting 
	/// </summary>
	public void LoadLabel()
	{
		// Tab:
		tabPage1.Text = FrmMain.GetWord("7000");
		tabPage2.Text = FrmMain.GetWord("7001");
		// label
		LblVietName.Text = FrmMain.GetWord("1183");
		// The code and name labels share one word and differ only in the appended suffix.
		LblCode.Text = FrmMain.GetWord("1184") + "Descr";
		LblName.Text = FrmMain.GetWord("1184") + "Name";
		lblCodeParent.Text = FrmMain.GetWord("1186");
		lblCodeChild.Text = FrmMain.GetWord("1185");

		// gridView tab 1
		grdCol_Code.Caption = LblVietName.Text;
		// Grid captions copy the label texts just set, so they must follow the label assignments.
		grdCol_Name.Caption = LblCode.Text;
		grdCol_VietName.Caption = LblName.Text;

		// gridView tab 2
		grdCol_Child_Code.Caption = lblCodeParent.Text;
		grdCol_Child_Name.Caption = lblCodeChild.Text;
		grdCol_Child_VietName.Caption = LblVietName.Text;
		grdCol_Child_Parent_code.Caption = LblCode.Text;
		grdCol_Parent_name.Caption = LblName.Text;

		// On a font change the control sizes are saved relative to pnWidth and pnHeight.
		if (FrmMain.pbFontChange == true)
		{
			pfrmGeneral.ControlsSizeSave(this, pnWidth, pnHeight);
		}
	}

	/// <summary>
	/// Also wired to Enter; during add or edit only save and restore stay enabled, otherwise the
	/// stored state returns.
	/// </summary>
	private void FrmMiscellaneousX_Activated(System.Object sender, System.EventArgs e)
	{
		if (pbAdd || pbEdit)
		{
			refreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}
		else
		{
			refreshToolbar(prTbrRefresh);
		}

		FrmMain.toolStripStatusLabel2.Text = "";

	}

	/// <summary>
	/// ODBC binds ? placeholders by position, so each Add order must match the column order in its
	/// SQL; the names are used only to set values later.
	/// </summary>
	private void initAddDelEdit()
	{
		pCommand_Add.Connection = FrmMain.ConnectionStd;
		pCommand_Edit.Connection = FrmMain.ConnectionStd;
		pCommand_Delete.Connection = FrmMain.ConnectionStd;

		// The third parameter, named parent_viet_name, supplies child_code because it is third in
		// order.
		pCommand_Select.CommandText = "SELECT * FROM [Miscellaneous] WITH(NOLOCK) WHERE [misc_type] = ? AND [parent_code] = ? AND [child_code] = ?";
		pCommand_Select.Parameters.Add("misc_type", OdbcType.NVarChar, 15);
		pCommand_Select.Parameters.Add("parent_code", OdbcType.NVarChar, 15);
		pCommand_Select.Parameters.Add("parent_viet_name", OdbcType.NVarChar, 15);

		pCommand_Add.CommandText = "INSERT INTO [Miscellaneous] ([mdi_employee_id],[code],[descr],[viet_name],[misc_type],[parent_code],[child_code],[time_stamp]) VALUES (?,?,?,?,?,?,?,?)";
		pCommand_Add.Parameters.Add("mdi_employee_id", OdbcType.NVarChar, 10);
		pCommand_Add.Parameters.Add("code", OdbcType.NVarChar, 15);
		pCommand_Add.Parameters.Add("descr", OdbcType.NVarChar, 100);
		pCommand_Add.Parameters.Add("viet_name", OdbcType.NVarChar, 100);
		pCommand_Add.Parameters.Add("misc_type", OdbcType.NVarChar, 15);
		pCommand_Add.Parameters.Add("parent_code", OdbcType.NVarChar, 15);
		// Positionally this parameter fills child_code, and doRecordInsert gives it pszCode_child.
		pCommand_Add.Parameters.Add("parent_viet_name", OdbcType.NVarChar, 15);
		pCommand_Add.Parameters.Add("time_stamp", OdbcType.DateTime);

		// Matches on id and leaves parent_code and child_code unchanged.
		pCommand_Edit.CommandText = "UPDATE [Miscellaneous] SET [mdi_employee_id] = ?, [code] = ?, [descr] = ?, [viet_name] = ?, [misc_type] = ?, [time_stamp] = ? WHERE [id] = ?";
		pCommand_Edit.Parameters.Add("mdi_employee_id", OdbcType.NVarChar, 10);
		pCommand_Edit.Parameters.Add("code", OdbcType.NVarChar, 15);
		pCommand_Edit.Parameters.Add("descr", OdbcType.NVarChar, 100);
		pCommand_Edit.Parameters.Add("viet_name", OdbcType.NVarChar, 100);
		pCommand_Edit.Parameters.Add("misc_type", OdbcType.NVarChar, 15);
		pCommand_Edit.Parameters.Add("time_stamp", OdbcType.DateTime);
		pCommand_Edit.Parameters.Add("id", OdbcType.Int);

		pCommand_Delete.CommandText = "DELETE FROM [Miscellaneous] WHERE [id] = ?";
		pCommand_Delete.Parameters.Add("id", OdbcType.Int);
	}

	/// <summary>
	/// Settles a pending change before navigation, closing or a new add: with rows present and
	/// pbModified set, an add or edit prompts, and any answer other than No saves; otherwise the
	/// row is restored.
	/// </summary>
	private void CancelEdit()
	{
		if (pbModified)
		{
			if (this.BindingContext[loDataView].Count != 0)
			{
				if (pbAdd || pbEdit)
				{
					pevt = pfrmGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);
					if (pevt != DialogResult.No)
					{
						doRecordSave();
					}
					else
					{
						pbChanged = false;
						doRecordRestore();
					}
				}
				else
				{
					doRecordRestore();
				}
			}
		}

		// Cleared even when nothing was modified; pbAdd is left for the save and restore paths.
		pbChanged = false;
		pbEdit = false;
	}

	private void refreshToolbar(LorveNiaEnum.RefreshToolbarText strBtn)
	{
		pfrmGeneral.RefreshColor(this, strBtn, "");
	}

	/// <summary>
	/// Setting the parent's colour to AliceBlue and back leaves it unchanged but, unless it already
	/// was AliceBlue, raises its BackColorChanged twice.
	/// </summary>
	private void ChangeBack()
	{
		Color lclr = this.ParentForm.BackColor;
		this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
		this.ParentForm.BackColor = lclr;
	}

	/// <summary>
	/// Saves window state, settles pending edits, reloads the main form's misc table and toolbar
	/// flags, then signals the parent through ChangeBack.
	/// </summary>
	private void FrmMiscellaneousX_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{
		pfrmGeneral.SaveFormState(this, pnWidth, pnHeight);
		CancelEdit();

		FrmMain.LoadMiscTable();
		FrmMain.pbMenu = true;
		FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscModel;
		FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
		ChangeBack();
		base.Dispose();
	}

	/// <summary>
	/// In browse mode any key other than Enter or Escape switches the record into edit;
	/// doRecordEdit clears pbModified, so it is set afterwards.
	/// </summary>
	private void TextBox_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		if (pbAdd == true || pbEdit == true)
		{
			return;
		}

		if (e.KeyChar == Convert.ToChar(Keys.Enter) || e.KeyChar == Convert.ToChar(Keys.Escape))
		{
			return;
		}

		doRecordEdit();
		pbModified = true;
	}

	/// <summary>
	/// Delete in browse mode also starts an edit; Down and Return move focus forward, Up moves it
	/// back.
	/// </summary>
	private void TextBox_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if ((this.pbAdd == false) && (this.pbEdit == false) && e.KeyCode == Keys.Delete)
		{
			doRecordEdit();
			this.pbModified = true;
			return;
		}

		if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
		{
			this.ProcessTabKey(true);
		}
		else if (e.KeyCode == System.Windows.Forms.Keys.Up)
		{
			this.ProcessTabKey(false);
		}
	}

	/// <summary>
	/// The designer wires this to the two text boxes' TabIndexChanged events; it acts only when the
	/// sender has focus and no add or edit is active.
	/// </summary>
	private void TextBox_TextChanged(System.Object sender, System.EventArgs e)
	{
		TextBox txt = (TextBox)sender;
		if (pbAdd == false && pbEdit == false && txt.Focused == true)
		{
			// control is focused
			doRecordEdit();
			pbModified = true;
		}
	}

	/// <summary>
	/// Runs a toolbar command on every second colour change: an event that finds the flag false
	/// only sets it and returns.
	/// </summary>
	private void FrmMiscellaneousX_BackColorChanged(System.Object sender, System.EventArgs e)
	{
		if (pbColorChanged == false)
		{
			pbColorChanged = true;
			return;
		}

		pbColorChanged = false;
		// The flag was cleared first, so if this assignment changes the colour the re-raised event
		// only sets the flag again.
		this.BackColor = pClr;
		txtCode.Select();
		pErr.Clear();

		switch (FrmMain.pToolBar)
		{
			case LorveNiaEnum.TableMovementText.MoveFirst:
				CancelEdit();
				// Each move calls CancelEdit first so pending changes are saved or dropped before
				// the position changes; the currency manager clamps out-of-range positions, so
				// MovePrevious at row 0 stays at 0.
				this.BindingContext[loDataView].Position = 0;
				return;
			case LorveNiaEnum.TableMovementText.MovePrevious:
				CancelEdit();
				this.BindingContext[loDataView].Position = this.BindingContext[loDataView].Position - 1;
				return;
			case LorveNiaEnum.TableMovementText.MoveNext:
				CancelEdit();
				this.BindingContext[loDataView].Position = this.BindingContext[loDataView].Position + 1;
				return;
			case LorveNiaEnum.TableMovementText.MoveLast:
				CancelEdit();
				this.BindingContext[loDataView].Position = this.BindingContext[loDataView].Count - 1;
				return;
			case LorveNiaEnum.TableMovementText.RecordAdd:
				CancelEdit();
				try
				{
					// Errors ending the current edit are ignored so the add still proceeds.
					this.BindingContext[loDataView].EndCurrentEdit();
				}
				catch (Exception)
				{
				}

				doRecordAdd();
				pbChanged = true;
				// The grid stays disabled until save or restore re-enable it.
				gridControl.Enabled = false;
				return;
			case LorveNiaEnum.TableMovementText.RecordRestore:
				pbChanged = false;
				doRecordRestore();
				gridControl.Enabled = true;
				return;
			case LorveNiaEnum.TableMovementText.RecordSave:
				doRecordSave();
				gridControl.Enabled = true;
				return;
			case LorveNiaEnum.TableMovementText.RecordDelete:
				pevt = pfrmGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
				if (pevt == DialogResult.Yes)
				{
					// The active tab decides whether the first tab's row or the second tab's row
					// is deleted.
					if (tabControlMain.SelectedIndex == 0)
					{
						doRecordDelete();
						refreshToolbar(prTbrRefresh);
					}
					else
					{
						doChildRecordDelete();
					}
				}
				return;
			case LorveNiaEnum.TableMovementText.RecordEdit:
				// Edit mode starts from typing in a text box, not from this command.
				return;
			default:
				return;
		}
	}

	/// <summary>
	/// With no rows, offers an add instead; otherwise locks the grid and combos for the edit.
	/// </summary>
	private void doRecordEdit()
	{
		if (loDataView.Count == 0)
		{
			pfrmGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.No_record);
			DialogResult lResult = pfrmGeneral.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);
			if (lResult == DialogResult.Yes)
			{
				doRecordAdd();
			}
			else
			{
				doRecordRestore();
			}
			return;
		}

		pbEdit = true;
		pbModified = false;
		pbChanged = true;
		gridControl.Enabled = false;
		cbxCodeParent.Enabled = false;
		cbxCodeChild.Enabled = false;
		refreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
	}

	private void doRecordAdd()
	{
		string lsMessage;
		// Convert.ToString turns a null selection into an empty string, so no selection also
		// blocks the add.
		if (string.IsNullOrEmpty(Convert.ToString(cbxCodeParent.SelectedValue)))
		{
			lsMessage = FrmMain.GetWord("1187");
			pErr.SetError(cbxCodeParent, lsMessage);
			MessageBox.Show(lsMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			cbxCodeParent.Select();
			return;
		}

		if (string.IsNullOrEmpty(Convert.ToString(cbxCodeChild.SelectedValue)))
		{
			lsMessage = FrmMain.GetWord("1187");
			pErr.SetError(cbxCodeChild, lsMessage);
			MessageBox.Show(lsMessage, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			cbxCodeChild.Select();
			return;
		}

		pbCodeChecked = false;
		pbModified = true;
		pbAdd = true;
		// AddNew followed by EndCurrentEdit commits a blank row and leaves the position on it,
		// which pnPosition records.
		this.BindingContext[loDataView].AddNew();
		// Cleared so upperCaseWindow accepts exactly one code for this row.
		pszIdMisc = string.Empty;
		this.BindingContext[loDataView].EndCurrentEdit();
		pnPosition = this.BindingContext[loDataView].Position;
		cbxCodeParent.Enabled = false;
		cbxCodeChild.Enabled = false;
		txtCode.Select();
		refreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
	}

	private void doRecordSave()
	{
		pbChanged = false;
		// Moving focus makes a focused bound text box validate and write its text to the row
		// before the row is read.
		if (!txtCode.Focused)
		{
			txtCode.Select();
		}

		// A blank code discards the current row instead of saving it.
		if (string.IsNullOrEmpty(loDataView[this.BindingContext[loDataView].Position]["code"].ToString().Trim()))
		{
			this.BindingContext[loDataView].RemoveAt(this.BindingContext[loDataView].Position);
		}
		else
		{
			MiscTable clsStack = new MiscTable();
			try
			{
				clsStack = (MiscTable)cbxCodeParent.SelectedItem;
				pszParent_code = clsStack.Code;
			}
			catch (Exception)
			{
			}

			try
			{
				clsStack = (MiscTable)cbxCodeChild.SelectedItem;
				pszCode_child = clsStack.Code;
			}
			catch (Exception)
			{
			}

			this.BindingContext[loDataView].EndCurrentEdit();
			pRow = (DataRowView)this.BindingContext[loDataView].Current;
			// Every saved row takes the form's misc type.
			pRow["misc_type"] = pszMiscType;
			pRow.EndEdit();
			FrmMain.pdTimeStamp = pfrmGeneral.GetTimeStamp();

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			if (pbAdd)
			{
				doRecordInsert();
			}
			else
			{
				doRecordUpdate();
			}

			FrmMain.ConnectionStd.Close();
			// Marks every row unchanged, so a later restore cannot roll back what was just saved.
			loDataView.Table.AcceptChanges();
		}

		cbxCodeParent.Enabled = true;
		cbxCodeChild.Enabled = true;
		pbAdd = false;
		pbEdit = false;
		pbModified = false;
		refreshToolbar(prTbrRefresh);
	}

	private void doRecordInsert()
	{
		System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
		pRow = (DataRowView)this.BindingContext[loDataView].Current;

		pCommand_Add.Parameters["mdi_employee_id"].Value = FrmMain.psEmployee_id;
		pCommand_Add.Parameters["code"].Value = pRow["code"];
		pCommand_Add.Parameters["descr"].Value = pRow["descr"];
		pCommand_Add.Parameters["viet_name"].Value = pRow["viet_name"];
		pCommand_Add.Parameters["misc_type"].Value = pRow["misc_type"];
		pCommand_Add.Parameters["parent_code"].Value = pszParent_code;
		pCommand_Add.Parameters["parent_viet_name"].Value = pszCode_child;
		pCommand_Add.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;

		try
		{
			pCommand_Add.ExecuteNonQuery();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			// RejectChanges on an added row removes it from the table, so the failed insert leaves
			// no row behind.
			pRow.Row.RejectChanges();
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			return;
		}

		// Reads the new id by misc_type, code and child_code; the first row returned is used, and
		// if none is found or the read fails the row's id is left as it was.
		command_Check.CommandText = "SELECT [id] FROM [Miscellaneous] WITH(NOLOCK) WHERE [misc_type] = ? AND [code] = ? AND [child_code] = ?";
		command_Check.Parameters.Clear();
		command_Check.Parameters.AddWithValue("misc_type", Convert.ToString(pRow["misc_type"]));
		command_Check.Parameters.AddWithValue("code", Convert.ToString(pRow["code"]));
		// A null child code is sent as an empty string.
		command_Check.Parameters.AddWithValue("child_code", pszCode_child ?? "");
		pReader = command_Check.ExecuteReader();
		if (pReader.Read())
		{
			try
			{
				pRow["id"] = pReader.GetInt32(0);
			}
			catch (Exception)
			{
			}
		}

		pReader.Close();

		pRow["time_stamp"] = FrmMain.pdTimeStamp;
		this.BindingContext[loDataView].EndCurrentEdit();
		System.Windows.Forms.Cursor.Current = Cursors.Default;
	}

	private void doRecordUpdate()
	{
		pRow = (DataRowView)this.BindingContext[loDataView].Current;

		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}

		pCommand_Edit.Parameters["mdi_employee_id"].Value = FrmMain.psEmployee_id;
		pCommand_Edit.Parameters["code"].Value = pRow["code"];
		pCommand_Edit.Parameters["descr"].Value = pRow["descr"];
		pCommand_Edit.Parameters["viet_name"].Value = pRow["viet_name"];
		pCommand_Edit.Parameters["misc_type"].Value = pRow["misc_type"];
		pCommand_Edit.Parameters["time_stamp"].Value = FrmMain.pdTimeStamp;
		pCommand_Edit.Parameters["id"].Value = pRow["id"];

		try
		{
			pCommand_Edit.ExecuteNonQuery();
			pRow["time_stamp"] = FrmMain.pdTimeStamp;
			this.BindingContext[loDataView].EndCurrentEdit();
		}
		catch (Exception ex)
		{
			// Errors are only shown; the row keeps its edited values.
			MessageBox.Show(ex.Message);
		}
	}

	private void doRecordRestore()
	{
		pbModified = false;
		gridControl.DataSource = null;
		this.BindingContext[loDataView].CancelCurrentEdit();
		if (this.BindingContext[loDataView].Position != -1)
		{
			// For an added row RejectChanges removes it; for a modified row it reverts to the last
			// accepted values. Position is -1 when the view is empty.
			loDataView[this.BindingContext[loDataView].Position].Row.RejectChanges();
		}

		gridControl.DataSource = loDataView;
		pbAdd = false;
		pbEdit = false;
		pbCodeChecked = false;
		cbxCodeParent.Enabled = true;
		cbxCodeChild.Enabled = true;
		refreshToolbar(prTbrRefresh);
	}

	private void doRecordDelete()
	{
		int liId = -1;
		if (this.BindingContext[loDataView].Count > 0)
		{
			int liPos = this.BindingContext[loDataView].Position;
			// The id is read before the row leaves the view.
			liId = (int)loDataView[liPos]["id"];
			this.BindingContext[loDataView].RemoveAt(liPos);
		}

		// An unsaved new row is only dropped locally; the database delete runs for saved rows
		// only.
		if (liId != -1 && !pbAdd)
		{
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}

			pCommand_Delete.Parameters["id"].Value = liId;
			try
			{
				pCommand_Delete.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}

			FrmMain.ConnectionStd.Close();
		}

		pbAdd = false;
		pbEdit = false;
		pbModified = false;
		cbxCodeParent.Enabled = true;
		cbxCodeChild.Enabled = true;
		refreshToolbar(prTbrRefresh);
	}

	#region Funtion for tabpage2

	/// <summary>
	/// Uses the same delete command; the local row is deleted only after the database delete
	/// succeeds.
	/// </summary>
	private void doChildRecordDelete()
	{
		if (this.BindingContext[loDataView_childs].Position == -1)
		{
			return;
		}

		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}

		int liPos = this.BindingContext[loDataView_childs].Position;
		pCommand_Delete.Parameters["id"].Value = loDataView_childs[liPos]["id"];

		try
		{
			pCommand_Delete.ExecuteNonQuery();
			loDataView_childs[liPos].Row.Delete();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		FrmMain.ConnectionStd.Close();
	}

	/// <summary>
	/// Refills datasetMiscTable.MiscTable, the table behind the first tab's view; the second tab's
	/// view uses its own table after Load. A failing combo cast keeps the previous parameter value,
	/// and a failing query leaves the table empty.
	/// </summary>
	private void LoadMisc_childs()
	{
		MiscTable clsStack = new MiscTable();
		try
		{
			clsStack = (MiscTable)cbxCodeParent.SelectedItem;
			pCommand_Select.Parameters["parent_code"].Value = clsStack.Code;
		}
		catch (Exception)
		{
		}

		try
		{
			clsStack = (MiscTable)cbxCodeChild.SelectedItem;
			pCommand_Select.Parameters["parent_viet_name"].Value = clsStack.Code;
		}
		catch (Exception)
		{
		}

		pCommand_Select.Parameters["misc_type"].Value = pszMiscType;

		try
		{
			datasetMiscTable.MiscTable.Clear();
		}
		catch (Exception)
		{
		}

		if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
		{
			FrmMain.ConnectionStd.Open();
		}

		try
		{
			datasetMiscTable.MiscTable.Load(pCommand_Select.ExecuteReader());
		}
		catch (Exception)
		{
		}

		FrmMain.ConnectionStd.Close();
	}

	/// <summary>
	/// Checks the code only while adding and before a code has been accepted.
	/// </summary>
	private void txtCode_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{
		if (pbAdd == true && pbCodeChecked == false)
		{
			upperCaseWindow();
		}

	}

	/// <summary>
	/// If the typed code is already in the combo list, say A1, the duplicate message shows, the
	/// combo returns to the new row and the text is cleared, leaving pbCodeChecked false; a new
	/// code such as B2 is stored in the row and recorded in pszIdMisc.
	/// </summary>
	private void upperCaseWindow()
	{
		if (string.IsNullOrEmpty(txtCode.Text))
		{
			return;
		}

		int liRow = txtCode.FindStringExact(txtCode.Text);

		if (liRow != -1)
		{
			pfrmGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
			txtCode.SelectedIndex = pnPosition;
			txtCode.Text = "";
			txtCode.Select();
			return;
		}

		// A code already recorded for this add is not overwritten.
		if (!string.IsNullOrEmpty(pszIdMisc))
		{
			return;
		}

		pszIdMisc = txtCode.Text;
		pRow = (DataRowView)this.BindingContext[loDataView].Current;
		pRow["code"] = txtCode.Text;
		pbCodeChecked = true;
	}

	private void txtCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		Char lChar = e.KeyChar;
		if (lChar == Convert.ToChar(Keys.Return))
		{
			// While adding, Enter moves focus on only after the code passes the check.
			if (pbAdd == true && pbCodeChecked == false)
			{
				upperCaseWindow();
				if (pbCodeChecked == false)
				{
					return;
				}

				this.ProcessTabKey(true);
				return;
			}

			// FindString matches a prefix; when nothing matches it returns -1, which clears the
			// selection.
			int liRow = txtCode.FindString(txtCode.Text);
			txtCode.SelectedIndex = liRow;
			this.ProcessTabKey(true);
			return;
		}

		// Once the new row's code is fixed, other keys are refused.
		if (pbAdd == true && !string.IsNullOrEmpty(pszIdMisc))
		{
			pfrmGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
			e.Handled = true;
		}
	}

	private void txtCode_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Picking another code during an edit with pending changes first prompts through
		// CancelEdit.
		if (pbEdit && pbChanged)
		{
			CancelEdit();
		}
	}

	private void txtCode_Click(object sender, System.EventArgs e)
	{
		if (pbAdd && !string.IsNullOrEmpty(pszIdMisc))
		{
			pfrmGeneral.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
		}
	}

	private void txtCode_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
	{
		// During an add, Up and Down are swallowed so the combo cannot move off the new row.
		if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && pbAdd == true)
		{
			e.Handled = true;
		}
	}

	private void cb_IndexChange(object sender, System.EventArgs e)
	{
		// Combo changes reload the first tab only after Load has finished.
		if (pbLoaded)
		{
			LoadMisc_childs();
		}
	}
	#endregion

	/// <summary>
	/// Wired to Shown and, after Load, to SizeChanged; Select(0, 0) clears the highlighted text in
	/// each combo.
	/// </summary>
	private void FrmMiscellaneousX_Resize(object sender, System.EventArgs e)
	{
		if (FrmMain.pbFontChange)
		{
			pfrmGeneral.ControlsSizeGet(this, pnWidth, pnHeight);
		}

		txtCode.Select(0, 0);
		cbxCodeParent.Select(0, 0);
		cbxCodeChild.Select(0, 0);
	}

	protected override void WndProc(ref System.Windows.Forms.Message m)
	{
		// Listen for operating system messages

		switch (m.Msg)
		{
			case 274:
        // xac dung Maximized <-> Restored
				if (((int)(IntPtr)m.WParam & 0xFFF0) == 61728 || ((int)(IntPtr)m.WParam & 0xFFF0) == 61488)
				{
          // WParam is masked with 0xFFF0 before comparing; either value clears pbIsMaximized first
          // and only 61488 sets it again.
          FrmMain.pbIsMaximized = false;
					if (((int)(IntPtr)m.WParam & 0xFFF0) == 61488)
					{
            FrmMain.pbIsMaximized = true;
					}

				}
				break;
		}

		// Every message still reaches the base handler.
		base.WndProc(ref m);
	}

	private void FrmMiscellaneousX_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		pfrmGeneral.PaintForm(sender, e);
	}

	private void tabControlMain_Click(object sender, System.EventArgs e)
	{
		// The second tab enables only delete; the first tab follows the add or edit state like
		// Activated.
		switch (tabControlMain.SelectedIndex)
		{
			case 0:
				if (pbAdd || pbEdit)
				{
					refreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
					return;
				}

				refreshToolbar(prTbrRefresh);
				return;
			case 1:
				refreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptDelete);
				return;
			default:
				return;
		}
	}
}
#endregion
}
