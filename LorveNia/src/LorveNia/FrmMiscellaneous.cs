/*
 * Maintains one kind of miscellaneous code list, made of a number, a name and a code, stored in
 * Misc_data_tb_acc under a Misc_type that is chosen from FrmMain.piFormNo when the form loads.
 * Load fills the reference tables and the MiscTable rows for that type. The two text boxes, the
 * number combo and the grid are all bound to miscView, so one BindingContext position drives all
 * of them. Toolbar commands arrive as pairs of BackColorChanged events, and the second event of
 * each pair dispatches on FrmMain.pToolBar to navigation, add, save, restore or delete. Edit state
 * lives in the bAddNewIsClicked, bModify, bEnableTextChange and bCodeEntered flags, which the key
 * handlers set and RecordSave, RecordReject and RecordDelete clear.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace LorveNia
{
	/// <summary>
	/// Summary description for FrmMiscellaneous.
	/// </summary>
	public class FrmMiscellaneous : MDIForm
	{
		/// <summary>
		/// Win32 system-command message and its maximize and restore command codes, which WndProc
		/// compares with the masked wParam.
		/// </summary>
		private const int WM_SYSCOMMAND = 0x0112;
		private const int SC_MAXIMIZE = 0xF030;
		private const int SC_RESTORE = 0xF120;

		/// <summary>
		/// Set once the user starts typing or a row is added; RecordCheckSave prompts or rejects
		/// only while this is true and the view has rows.
		/// </summary>
		bool		bEnableTextChange;
		/// <summary>
		/// Set by AddEdit and by the RecordAdd command; together with bModify it makes a change of
		/// combo selection run RecordCheckSave.
		/// </summary>
		bool		bDataHasChanged;
		/// <summary>
		/// True from RecordAddNew until a save, reject or delete; it makes RecordSave insert
		/// instead of update and keeps RecordDelete away from the database.
		/// </summary>
		bool		bAddNewIsClicked;
		/// <summary>
		/// Flipped by every BackColorChanged event, so only every second change runs a toolbar
		/// command.
		/// </summary>
		bool		bIsLoading;
		/// <summary>
		/// True while an existing row is being edited; AddEdit sets it and the save, reject and
		/// delete paths clear it.
		/// </summary>
		bool		bModify;
		/// <summary>
		/// Becomes true when CheckMiscNo accepts a new number for the added row; until then, Enter
		/// and Validating on the combo keep re-running the check.
		/// </summary>
		bool		bCodeEntered;
		/// <summary>
		/// iFrmLength and iFrmLocation hold the designer width and height that are passed to the
		/// size helpers; iCurrentPosition is the binding position of the row just added.
		/// </summary>
		int			iFrmLocation,
					iFrmLength,
					iCurrentPosition,
					iFormNo;
		/// <summary>
		/// szCode holds the number accepted for the new row, and once it is non-empty the combo
		/// refuses further edits; szMiscColumn is the Misc_type value used for loading and saving.
		/// </summary>
		string		szCode,
					szMiscColumn;
		DataRowView DitemRows;
		DialogResult DbResult;
		Popup pPopup;
		/// <summary>
		/// All of these share FrmMain.ConnectionStd; the select-by-code, insert and update commands
		/// get their parameters in CustomerInsertUpdateDeleteSqlCommands, and the other commands
		/// build their text when they run.
		/// </summary>
		OdbcCommand Odbc_cmd_sel = new OdbcCommand(),
                    Odbc_cmd_sel_RefByCode = new OdbcCommand(),
                    Odbc__cmd_sel_RefByName = new OdbcCommand(),
                    Odbc_cmd_insert = new OdbcCommand(),
                    Odbc_cmd_delete = new OdbcCommand(),
                    Odbc_cmd_update = new OdbcCommand();
        OdbcDataReader odbc_dtrReader;
        /// <summary>
        /// Toolbar state chosen in Load and restored after each save, reject or delete and on
        /// activation when nothing is being edited.
        /// </summary>
        LorveNiaEnum.RefreshToolbarText TbrRefresh;
		ArrayList ListCode;
		System.Drawing.Color bakupColor;
		dsCommon dsTable;
		/// <summary>
		/// Replaced in Load by an empty copy of the AccInformation schema, then filled and searched
		/// through codeSearchView.
		/// </summary>
		DataTable dsRef = new DataTable();
		DataView miscView;
		PopupDataGridAC popup_Cr = new PopupDataGridAC();
		/// <summary>
		/// Name and code taken from the last popup pick; CheckMiscNo writes them into the new row,
		/// and they stay empty until a pick finds a match.
		/// </summary>
		string sCRName ="",
			sCRNo ="";
		GeneralPurpose GeneralPurpose = new GeneralPurpose();

		private System.Windows.Forms.Label lblSOName;
		private System.Windows.Forms.Label lblSONo;
		private System.Windows.Forms.TextBox txtMiscName;
		private System.Windows.Forms.ComboBox txtMiscNo;
		private System.Windows.Forms.Label lblCode;
		private System.Windows.Forms.TextBox txtMiscCode;
		private System.Windows.Forms.Button btnPopup_Cr;
		private System.Data.DataView customerView;
		private System.Windows.Forms.HelpProvider hpMisc;
		private System.Data.DataView AccInformationView;
		private DevExpress.XtraGrid.GridControl mscGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mscGridView;
		private DevExpress.XtraGrid.Columns.GridColumn colMiscNo;
		private DevExpress.XtraGrid.Columns.GridColumn colMiscName;
		private DevExpress.XtraGrid.Columns.GridColumn colMiscCode;
		private DataView codeSearchView;
		private Panel panel1;
		private DataView textSearchView;
		private System.ComponentModel.Container components = null;

		public FrmMiscellaneous()
		{
			// LoadLabel below reads grid columns by field name, so it has to run after the
			// designer has built them.
			InitializeComponent();

			hpMisc.HelpNamespace = FrmMain.pszHelpFile;
			pPopup = new Popup(popup_Cr);
			pPopup.Resizable = true;

			// The designer-time width and height are captured before any resizing; later calls to
			// ControlsSizeSave, ControlsSizeGet and SaveFormState scale against them.
			iFrmLength = this.Width;
			iFrmLocation = this.Height;
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// Key and double-click handlers on both popup columns and on the popup itself all lead
			// to the same pick or close logic in popup_KeyDown and popup_DataGridAC_DoubleClick.
			popup_Cr.colCode.TextBox.KeyDown += new KeyEventHandler(popup_KeyDown);
			popup_Cr.colDesc.TextBox.KeyDown += new KeyEventHandler(popup_KeyDown);
			popup_Cr.colCode.TextBox.DoubleClick += new EventHandler(popup_DataGridAC_DoubleClick);
			popup_Cr.colDesc.TextBox.DoubleClick += new EventHandler(popup_DataGridAC_DoubleClick);
			popup_Cr.KeyDown += new KeyEventHandler(popup_KeyDown);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Binds txtMiscCode, txtMiscName, the txtMiscNo combo and mscGrid to miscView, so they
		/// share one currency manager. The form's Shown event is wired to the resize handler, and
		/// Enter is wired to the same handler as Activated.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiscellaneous));
			this.dsTable = new dsCommon();
			this.miscView = new System.Data.DataView();
			this.btnPopup_Cr = new System.Windows.Forms.Button();
			this.txtMiscCode = new System.Windows.Forms.TextBox();
			this.lblCode = new System.Windows.Forms.Label();
			this.lblSOName = new System.Windows.Forms.Label();
			this.lblSONo = new System.Windows.Forms.Label();
			this.txtMiscName = new System.Windows.Forms.TextBox();
			this.txtMiscNo = new System.Windows.Forms.ComboBox();
			this.AccInformationView = new System.Data.DataView();
			this.hpMisc = new System.Windows.Forms.HelpProvider();
			this.customerView = new System.Data.DataView();
			this.mscGrid = new DevExpress.XtraGrid.GridControl();
			this.mscGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colMiscNo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMiscName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMiscCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.codeSearchView = new System.Data.DataView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textSearchView = new System.Data.DataView();
			((System.ComponentModel.ISupportInitialize)(this.dsTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.miscView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AccInformationView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customerView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mscGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mscGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.codeSearchView)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textSearchView)).BeginInit();
			this.SuspendLayout();
			// 
			// dsTable
			// 
			this.dsTable.DataSetName = "dsCommon";
			this.dsTable.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsTable.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// miscView
			// 
			this.miscView.Table = this.dsTable.MiscTable;
			// 
			// btnPopup_Cr
			// 
			this.btnPopup_Cr.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.btnPopup_Cr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPopup_Cr.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.btnPopup_Cr.Image = ((System.Drawing.Image)(resources.GetObject("btnPopup_Cr.Image")));
			this.btnPopup_Cr.Location = new System.Drawing.Point(353, 9);
			this.btnPopup_Cr.MaximumSize = new System.Drawing.Size(29, 24);
			this.btnPopup_Cr.Name = "btnPopup_Cr";
			this.btnPopup_Cr.Size = new System.Drawing.Size(29, 24);
			this.btnPopup_Cr.TabIndex = 18;
			this.btnPopup_Cr.TabStop = false;
			this.btnPopup_Cr.UseVisualStyleBackColor = false;
			this.btnPopup_Cr.Visible = false;
			this.btnPopup_Cr.Click += new System.EventHandler(this.btnPopup_Cr_Click);
			// 
			// txtMiscCode
			// 
			this.txtMiscCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.miscView, "Misc_code", true));
			this.txtMiscCode.Location = new System.Drawing.Point(204, 76);
			this.txtMiscCode.Name = "txtMiscCode";
			this.txtMiscCode.Size = new System.Drawing.Size(265, 26);
			this.txtMiscCode.TabIndex = 8;
			this.txtMiscCode.TextChanged += new System.EventHandler(this.txtMisc_TextChanged);
			this.txtMiscCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMisc_KeyDown);
			this.txtMiscCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMisc_KeyPress);
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(16, 78);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(180, 20);
			this.lblCode.TabIndex = 7;
			this.lblCode.Text = "lblCode";
			this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSOName
			// 
			this.lblSOName.Location = new System.Drawing.Point(16, 45);
			this.lblSOName.Name = "lblSOName";
			this.lblSOName.Size = new System.Drawing.Size(180, 20);
			this.lblSOName.TabIndex = 6;
			this.lblSOName.Text = "lblSOName";
			this.lblSOName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSONo
			// 
			this.lblSONo.Location = new System.Drawing.Point(16, 8);
			this.lblSONo.Name = "lblSONo";
			this.lblSONo.Size = new System.Drawing.Size(180, 20);
			this.lblSONo.TabIndex = 5;
			this.lblSONo.Text = "lblSONo";
			this.lblSONo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMiscName
			// 
			this.txtMiscName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.miscView, "Misc_name", true));
			this.txtMiscName.Location = new System.Drawing.Point(204, 44);
			this.txtMiscName.Name = "txtMiscName";
			this.txtMiscName.Size = new System.Drawing.Size(265, 26);
			this.txtMiscName.TabIndex = 2;
			this.txtMiscName.TextChanged += new System.EventHandler(this.txtMisc_TextChanged);
			this.txtMiscName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMisc_KeyDown);
			this.txtMiscName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMisc_KeyPress);
			// 
			// txtMiscNo
			// 
			this.txtMiscNo.DataSource = this.miscView;
			this.txtMiscNo.DisplayMember = "Misc_no";
			this.txtMiscNo.ItemHeight = 18;
			this.txtMiscNo.Location = new System.Drawing.Point(204, 9);
			this.txtMiscNo.Name = "txtMiscNo";
			this.txtMiscNo.Size = new System.Drawing.Size(140, 26);
			this.txtMiscNo.TabIndex = 1;
			this.txtMiscNo.ValueMember = "Misc_no";
			this.txtMiscNo.SelectedIndexChanged += new System.EventHandler(this.txtMiscNo_SelectedIndexChanged);
			this.txtMiscNo.Click += new System.EventHandler(this.txtMiscNo_Click);
			this.txtMiscNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiscNo_KeyDown);
			this.txtMiscNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiscNo_KeyPress);
			this.txtMiscNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtMiscNo_Validating);
			// 
			// customerView
			// 
			this.customerView.AllowDelete = false;
			this.customerView.AllowEdit = false;
			this.customerView.AllowNew = false;
			this.customerView.Table = this.dsTable.Customer;
			// 
			// AccInformationView
			// 
			this.AccInformationView.AllowDelete = false;
			this.AccInformationView.AllowEdit = false;
			this.AccInformationView.AllowNew = false;
			this.AccInformationView.Sort = "Acc_no";
			this.AccInformationView.Table = this.dsTable.AccInformation;
			// 
			// mscGrid
			// 
			this.mscGrid.DataSource = this.miscView;
			this.mscGrid.Location = new System.Drawing.Point(37, 145);
			this.mscGrid.LookAndFeel.SkinName = "DevExpress Style";
			this.mscGrid.MainView = this.mscGridView;
			this.mscGrid.Name = "mscGrid";
			this.mscGrid.Size = new System.Drawing.Size(495, 264);
			this.mscGrid.TabIndex = 4;
			this.mscGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mscGridView});
			// 
			// mscGridView
			// 
			this.mscGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMiscNo,
            this.colMiscName,
            this.colMiscCode});
			this.mscGridView.GridControl = this.mscGrid;
			this.mscGridView.Name = "mscGridView";
			this.mscGridView.OptionsView.ShowGroupPanel = false;
			// 
			// colMiscNo
			// 
			this.colMiscNo.Caption = "colMiscNo";
			this.colMiscNo.FieldName = "Misc_no";
			this.colMiscNo.Name = "colMiscNo";
			this.colMiscNo.Visible = true;
			this.colMiscNo.VisibleIndex = 0;
			this.colMiscNo.Width = 102;
			// 
			// colMiscName
			// 
			this.colMiscName.Caption = "colMiscName";
			this.colMiscName.FieldName = "Misc_name";
			this.colMiscName.Name = "colMiscName";
			this.colMiscName.Visible = true;
			this.colMiscName.VisibleIndex = 1;
			this.colMiscName.Width = 179;
			// 
			// colMiscCode
			// 
			this.colMiscCode.Caption = "colMiscCode";
			this.colMiscCode.FieldName = "Misc_code";
			this.colMiscCode.Name = "colMiscCode";
			this.colMiscCode.Visible = true;
			this.colMiscCode.VisibleIndex = 2;
			this.colMiscCode.Width = 193;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.btnPopup_Cr);
			this.panel1.Controls.Add(this.lblSONo);
			this.panel1.Controls.Add(this.txtMiscCode);
			this.panel1.Controls.Add(this.txtMiscNo);
			this.panel1.Controls.Add(this.lblCode);
			this.panel1.Controls.Add(this.txtMiscName);
			this.panel1.Controls.Add(this.lblSOName);
			this.panel1.Location = new System.Drawing.Point(37, 26);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(495, 113);
			this.panel1.TabIndex = 5;
			// 
			// textSearchView
			// 
			this.textSearchView.AllowDelete = false;
			this.textSearchView.AllowEdit = false;
			this.textSearchView.AllowNew = false;
			this.textSearchView.Sort = "cp_name_e";
			this.textSearchView.Table = this.dsTable.Customer;
			// 
			// FrmMiscellaneous
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(566, 434);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.mscGrid);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.hpMisc.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMiscellaneous";
			this.hpMisc.SetShowHelp(this, true);
			this.Tag = "ctlCodeFile,10241";
			this.Text = "FrmMiscellaneous";
			this.Activated += new System.EventHandler(this.FrmMiscellaneous_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMiscellaneous_Closing);
			this.Load += new System.EventHandler(this.FrmMiscellaneous_Load);
			this.Shown += new System.EventHandler(this.FrmMiscellaneous_Resize);
			this.BackColorChanged += new System.EventHandler(this.FrmMiscellaneous_BackColorChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMiscellaneous_Paint);
			this.Enter += new System.EventHandler(this.FrmMiscellaneous_Activated);
			((System.ComponentModel.ISupportInitialize)(this.dsTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.miscView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AccInformationView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customerView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mscGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mscGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.codeSearchView)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textSearchView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		
		#region Misc

		private void FrmMiscellaneous_Load(object sender, System.EventArgs e)
		{
			// Clone copies only the column schema, not the rows, so dsRef starts empty with
			// AccInformation's columns.
			dsRef = AccInformationView.Table.Clone();

			codeSearchView.Table = dsRef;
			// Sorting on Acc_no makes codeSearchView.Find in popup_Search match on that column.
			codeSearchView.Sort = "Acc_no";

			popup_Cr.grdtbl.GridLineColor = FrmMain.pcGridLineColor;
			popup_Cr.grdtbl.BackColor = FrmMain.pcGridBackColor;
			FrmMain.SetGridViewFont(mscGridView);

			iFormNo = FrmMain.piFormNo;

			// Form 6 fills the popup from the customer view, using cp_name_e and cp_code columns;
			// every other form fills it from the AccInformation view.
			if(iFormNo == 6)
			{
				popup_Cr.grdtbl.MappingName = "findCustomer";
				popup_Cr.grd.DataSource = this.customerView;
				popup_Cr.colCode.MappingName = "cp_name_e";

				popup_Cr.colDesc.MappingName = "cp_code";
				popup_Cr.colCode.HeaderText = FrmMain.GetWord("60533");
				popup_Cr.colDesc.HeaderText = FrmMain.GetWord("60535");

			}
			else
			{
				popup_Cr.grdtbl.MappingName = "misc";
				popup_Cr.grd.DataSource = this.AccInformationView;	
				popup_Cr.colCode.HeaderText = FrmMain.GetWord("10523");
				popup_Cr.colDesc.HeaderText = FrmMain.GetWord("60972");
			}

			ListCode = new ArrayList();

            // The select commands are given the connection here, and the insert, update and delete
            // commands get it in the next call. That call also creates the @Misc_type parameter
            // that is set later in this method, so it has to run first.
            Odbc_cmd_sel_RefByCode.Connection = FrmMain.ConnectionStd;
			Odbc_cmd_sel.Connection = FrmMain.ConnectionStd;
            Odbc__cmd_sel_RefByName.Connection = FrmMain.ConnectionStd;

			// Create menu_function insert, update and delete.
			CustomerInsertUpdateDeleteSqlCommands();

			// 'Language table' load
			if (FrmMain.psLanguage == "Thai")
			{
				// The language decides which flag column filters AccInformation; rows whose flag
				// equals FrmMain.pszFalse are left out.
				Odbc_cmd_sel.CommandText = "Select * From AccInformation Where (Misc_var_2E <> " + FrmMain.pszFalse + ") Order By Acc_no";
			}
			else
			{
				Odbc_cmd_sel.CommandText = "Select * From AccInformation Where (Misc_var_1E <> " + FrmMain.pszFalse + ") Order By Acc_no";
			}
			if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// An exception here is swallowed, so the table stays empty or partly filled and no
			// message is shown; the loads below behave the same way.
			try
			{
				dsTable.AccInformation.Load(Odbc_cmd_sel.ExecuteReader());
			}
			catch	{}
			
			// These rows go into dsRef. DataTable.Load adds any columns that the clone's schema
			// lacks, so popup_Search can later read Misc_name and Misc_code from it.
			Odbc_cmd_sel.CommandText = "Select * From Customer Where (Tab_code = " + FrmMain.pszFalse + ") Order By Misc_no, Misc_name";
			
			try
			{
				dsRef.Load(Odbc_cmd_sel.ExecuteReader());
			}
			catch	{}


			// Maps the form number to the Misc_type string that is stored and filtered on, and to
			// a help topic; form numbers outside 1 to 34 leave szMiscColumn null.
			switch(iFormNo)
			{
				case 1:
					szMiscColumn = "Product Group";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 2:
					szMiscColumn = "Region";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 3:
					szMiscColumn = "Category";
					hpMisc.SetHelpKeyword(this, "2.1purchase-CodeFile-Misc-Ct");
					break;
				case 4:
					szMiscColumn = "Location";
					hpMisc.SetHelpKeyword(this, "2.1purchase-CodeFile-Misc-Loc");
					break;
				case 5:
					szMiscColumn = "Unit";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 6:
					szMiscColumn = "Transport";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					// Form 6 also loads its customer list, aliasing Sales_with as Cp_code, into
					// dsTable.Customer, which backs both customerView and textSearchView.
					Odbc_cmd_sel.CommandText = "Select *, Sales_with As Cp_code From CP Where (Tab_code = " 
						 + FrmMain.pszFalse +  ") Order By Cp_name_e, Cp_code";

					try
					{
						dsTable.Customer.Load(Odbc_cmd_sel.ExecuteReader());
					}
					catch	{}
					break;
				case 7:
					szMiscColumn = "Job";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 8:
					szMiscColumn = "Department";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-Dep");
					break;
				case 9:
					szMiscColumn = "Check";
					btnPopup_Cr.Visible = true;
					AccInformationView.RowFilter = "";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 10:
					szMiscColumn = "Price level";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-CustSup-PL");
					break;
				case 11:
					szMiscColumn = "Brand";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Stock-Brand");
					break;
				case 12:
					szMiscColumn = "Cost Center";
					btnPopup_Cr.Visible = true;
					// Cost Center is the only type that hides AccInformation rows, excluding
					// Misc_type 0 and 3; several other types clear the filter.
					AccInformationView.RowFilter = "Misc_type not in (0,3)";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-CC");
					break;
				case 13:
					szMiscColumn = "Cost Sub";
					btnPopup_Cr.Visible = true;
					AccInformationView.RowFilter = "";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-CS");
					break;
				case 14:
					szMiscColumn = "Job Refer";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-CC-Job");
					break;
				case 15:
					szMiscColumn = "Project";
					btnPopup_Cr.Visible = true;
					AccInformationView.RowFilter = "";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 16:
					szMiscColumn = "Sub Project";
					btnPopup_Cr.Visible = true;
					AccInformationView.RowFilter = "";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 17:
					szMiscColumn = "OI";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 18:
					szMiscColumn = "Misc currency";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 19:
					szMiscColumn = "Model";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 20:
					szMiscColumn = "Loan Type";
					btnPopup_Cr.Visible = true;
					AccInformationView.RowFilter = "";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-CC");
					break;
				case 21:
					szMiscColumn = "PE";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-CC");
					break;
				case 22:
					szMiscColumn = "Color";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 23:
					szMiscColumn = "Size";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 24:
					szMiscColumn = "Serial No.";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 25:
					szMiscColumn = "Serial Receipt";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 26:
					szMiscColumn = "Serial Payment";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 27:
					szMiscColumn = "Stock Transact";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 28:
					szMiscColumn = "Inv Reference";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 29:
					szMiscColumn = "Reason";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 30:
					szMiscColumn = "Press Release";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 31:
					szMiscColumn = "Acc Branch";
					btnPopup_Cr.Visible = true;
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 32:
					szMiscColumn = "Billing";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 33:
					szMiscColumn = "Development";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
				case 34:
					szMiscColumn = "unknow";
					hpMisc.SetHelpKeyword(this, "2.0all-CodeFile-Misc-region-country");
					break;
			}
						
			// The SELECT uses ODBC positional placeholders, so this single parameter fills the
			// single "?" for Misc_type.
			Odbc_cmd_sel_RefByCode.Parameters[ "@Misc_type" ].Value = szMiscColumn;
			
			try
			{
				dsTable.MiscTable.Load(Odbc_cmd_sel_RefByCode.ExecuteReader());
			}
			catch	{}
		

			// The connection is closed after loading; each later database operation reopens it if
			// it finds it closed.
			FrmMain.ConnectionStd.Close();

			System.Windows.Forms.Cursor.Current = Cursors.Default;
			bakupColor = this.BackColor;

			// Form 21 gets a navigation-only toolbar, which matches RecordDelete's refusal for PE.
			if (iFormNo == 21)
				TbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptNavigator;
			else
				TbrRefresh = LorveNiaEnum.RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;

			RefreshToolbar(TbrRefresh);
			// The resize handler is attached only after loading, so size changes made during Load
			// do not reach it.
			this.SizeChanged += new System.EventHandler(this.FrmMiscellaneous_Resize);

			GeneralPurpose.GetFormState(this);
			GeneralPurpose.SetGridSize(this.Text + "_Grid", pPopup);

			// When the main window is in maximized mode, the resize logic runs once at once,
			// because the Shown and SizeChanged events may come too late for the first layout.
			if (FrmMain.pbIsMaximized)
				FrmMiscellaneous_Resize(this, new EventArgs());
		}

		private void FrmMiscellaneous_Activated(object sender, System.EventArgs e)
		{
			// While an add or an edit is in progress, only Save and Restore are offered, so the
			// user has to settle the row before navigating.
			if(bModify|bAddNewIsClicked)
			{
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
			}
			else
			{
				RefreshToolbar(TbrRefresh);
			}
			FrmMain.toolStripStatusLabel2.Text = "";
		}

		public void LoadLabel()
		{
			// The name and code labels both get word 60971 with a colon; the grid captions copy
			// the labels, so they always match.
			lblSONo.Text = FrmMain.GetWord("60969");
			lblSOName.Text = FrmMain.GetWord("60971") + ":";
			lblCode.Text = FrmMain.GetWord("60971") + ":";
			mscGridView.Columns["Misc_no"].Caption = lblSONo.Text;
			mscGridView.Columns["Misc_name"].Caption = lblSOName.Text;
			mscGridView.Columns["Misc_code"].Caption = lblCode.Text;
			if (FrmMain.pbFontChange)
				GeneralPurpose.ControlsSizeSave(this, iFrmLength, iFrmLocation);
		}

		private void CustomerInsertUpdateDeleteSqlCommands()
		{
            // OdbcCommand binds "?" placeholders by the order in which parameters are added, not
            // by name. The names below serve only for lookup, so the order of the Add calls must
            // match the column order in each SQL text.
            Odbc_cmd_insert.Connection = FrmMain.ConnectionStd;
            Odbc_cmd_update.Connection = FrmMain.ConnectionStd;
            Odbc_cmd_delete.Connection = FrmMain.ConnectionStd;

            Odbc_cmd_sel_RefByCode.CommandText = "Select * From Misc_data_tb_acc Where (Misc_type = ?) Order By Misc_no";
            Odbc_cmd_sel_RefByCode.Parameters.Add("@Misc_type", OdbcType.NVarChar, 15);

            // The parameter named "@Editor_id" fills the Creator_id column here, because it is the
            // first parameter and Creator_id is the first column.
            Odbc_cmd_insert.CommandText = "Insert Into Misc_data_tb_acc (Creator_id, Misc_no, Misc_name, Misc_code, Misc_type, Timestamp) "
                                    + "Values (?, ?, ?, ?, ?, ?)";
            Odbc_cmd_insert.Parameters.Add("@Editor_id", OdbcType.NVarChar, 10);
            Odbc_cmd_insert.Parameters.Add("Misc_no", OdbcType.NVarChar, 15);
            Odbc_cmd_insert.Parameters.Add("Misc_name", OdbcType.NVarChar, 100);
            Odbc_cmd_insert.Parameters.Add("Misc_code", OdbcType.NVarChar, 100);
            Odbc_cmd_insert.Parameters.Add("@Misc_type", OdbcType.NVarChar, 15);
            Odbc_cmd_insert.Parameters.Add("Timestamp", OdbcType.DateTime);

			// Misc_id is added last so that it fills the WHERE placeholder, after the six SET
			// values.
			Odbc_cmd_update.CommandText = "Update Misc_data_tb_acc Set Editor_id = ?, Misc_no = ?, Misc_name = ?, "
                                    + "Misc_code = ?, Misc_type = ?, Timestamp = ? "
                                    + "Where (Misc_id = ?)";
            Odbc_cmd_update.Parameters.Add("@Editor_id", OdbcType.NVarChar, 10);
            Odbc_cmd_update.Parameters.Add("Misc_no", OdbcType.NVarChar, 15);
            Odbc_cmd_update.Parameters.Add("Misc_name", OdbcType.NVarChar, 100);
            Odbc_cmd_update.Parameters.Add("Misc_code", OdbcType.NVarChar, 100);
            Odbc_cmd_update.Parameters.Add("@Misc_type", OdbcType.NVarChar, 15);
            Odbc_cmd_update.Parameters.Add("Timestamp", OdbcType.DateTime);
            Odbc_cmd_update.Parameters.Add("Misc_id", OdbcType.Int);
		}

		private void FrmMiscellaneous_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Form and popup sizes are saved first, and then any pending edit is offered for
			// saving before the shared misc table is reloaded in the main form.
			GeneralPurpose.SaveFormState(this, iFrmLength, iFrmLocation);
			GeneralPurpose.SaveGridSize(this.Text + "_Grid", pPopup.Width, pPopup.Height);	

			RecordCheckSave();

			FrmMain.LoadMiscTable();
			FrmMain.pbMenu = true;

			// Form numbers without a case here (1, 7 and 32 to 34) leave FrmMain.pMenuRefresh as
			// it was.
			switch(iFormNo)
			{
				case 2:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscRegion;
					break;
				case 3:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscCat;
					break;
				case 4:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscLoc;
					break;
				case 5:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscUnit;
					break;
				case 6:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscTrans;
					break;
				case 8:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscDep;
					break;
				case 9:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscCheck;
					break;
				case 10:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscPriceLevel;
					break;
				case 11:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscBrand;
					break;
				case 12:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscCC;
					break;
				case 13:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscCS;
					break;
				case 14:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscJR;
					break;
				case 15:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscP;
					break;
				case 16:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscS;
					break;
				case 17:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscIn;
					break;
				case 18:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscCur;
					break;
				case 19:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscModel;
					break;
				case 20:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscLoan;
					break;
				case 21:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscPE;
					break;
				case 22:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscColor;
					break;
				case 23:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscSize;
					break;
				case 24:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscInS;
					break;
				case 25:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscInSR;
					break;
				case 26:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscInPR;
					break;
				case 27:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscInST;
					break;
				case 28:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscInLQ;
					break;
				case 29:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscInRM;
					break;
				case 30:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscBranch;
					break;
				case 31:
					FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.DefaultMiscAcWH;
					break;
			}
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;

			RefreshParentColor();
			// The form disposes itself from inside its own Closing handler, after the parent
			// colour has been toggled.
			base.Dispose();
		}

		private void RecordCheckSave()
		{
			// With no typing begun or an empty view, nothing is saved or rejected; only the flags
			// below are reset.
			if (bEnableTextChange && BindingContext[miscView].Count != 0)
			{
				if (bAddNewIsClicked || bModify)
				{
					DbResult = GeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_save_changes);

					// Any answer except No, Cancel included, saves the row; No rolls the row back.
					if (DbResult != System.Windows.Forms.DialogResult.No)
					{
						RecordSave();
					}
					else
					{
						bDataHasChanged = false;
						RecordReject();
					}
				}
				else
				{
					RecordReject();
				}
			}
			// The flags are cleared on every path, so navigation afterwards starts out of edit
			// mode.
			bDataHasChanged = false;
			bModify = false;
		}
		#endregion
		#region Record operation

		private void AddEdit()
		{
			// A non-empty view switches to modify mode and locks the grid so the row cannot change
			// mid-edit. bEnableTextChange is cleared here and set again by each caller right
			// after.
			if (miscView.Count != 0)
			{
				bModify = true;
				bEnableTextChange = false;
				bDataHasChanged = true;
				mscGrid.Enabled = false;
				RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
			}
			else
			{
				GeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Record_not_found);
				// On an empty view the user is told there is no record and offered to add one; Yes
				// starts an add, and any other answer rolls back.
				DialogResult reply = GeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_add_new);

				if (reply == System.Windows.Forms.DialogResult.Yes)
					RecordAddNew();
				else
					RecordReject();
			}
		}

		private void RecordAddNew()
		{
			bCodeEntered = false;
			bEnableTextChange = true;
			bAddNewIsClicked = true;
			// EndCurrentEdit right after AddNew commits the blank row into the view, so it has a
			// real position that is saved into iCurrentPosition for CheckMiscNo.
			this.BindingContext[miscView].AddNew();
			// Clearing szCode lets CheckMiscNo accept a number for this new row.
			szCode = string.Empty;
			this.BindingContext[miscView].EndCurrentEdit();
			iCurrentPosition = this.BindingContext[miscView].Position;
			txtMiscNo.Select();
			RefreshToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveEditRestore);
		}

		private void RecordUpdate()
		{
			DitemRows = (DataRowView)this.BindingContext[miscView].Current;

			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();

			// Values are read from the bound row. Misc_type was set to szMiscColumn by RecordSave,
			// and the timestamp comes from RecordSave's GetTimeStamp call.
			Odbc_cmd_update.Parameters[ "@Editor_id" ].Value = FrmMain.psEmployee_id;
            Odbc_cmd_update.Parameters["Misc_no"].Value = DitemRows["Misc_no"];
            Odbc_cmd_update.Parameters["Misc_name"].Value = DitemRows["Misc_name"];
            Odbc_cmd_update.Parameters["Misc_code"].Value = DitemRows["Misc_code"];
            Odbc_cmd_update.Parameters["@Misc_type"].Value = DitemRows["Misc_type"];
			Odbc_cmd_update.Parameters[ "Timestamp" ].Value = FrmMain.pdTimeStamp;
			Odbc_cmd_update.Parameters[ "Misc_id" ].Value = DitemRows["Misc_id"];

			try
			{
				// The local Timestamp is changed only after the database update succeeds; on
				// failure the message is shown and the row keeps its old timestamp.
				Odbc_cmd_update.ExecuteNonQuery();
                DitemRows["Timestamp"] = FrmMain.pdTimeStamp;
                this.BindingContext[miscView].EndCurrentEdit();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		private void RecordInsert()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DitemRows = (DataRowView)this.BindingContext[miscView].Current;

			Odbc_cmd_insert.Parameters[ "@Editor_id" ].Value = FrmMain.psEmployee_id;
            Odbc_cmd_insert.Parameters["Misc_no"].Value = DitemRows["Misc_no"];
            Odbc_cmd_insert.Parameters["Misc_name"].Value = DitemRows["Misc_name"];
            Odbc_cmd_insert.Parameters["Misc_code"].Value = DitemRows["Misc_code"];
            Odbc_cmd_insert.Parameters["@Misc_type"].Value = DitemRows["Misc_type"];
            Odbc_cmd_insert.Parameters["Timestamp"].Value = FrmMain.pdTimeStamp;

			try
			{
				// On failure the row's pending changes are rolled back and the method returns
				// before the id lookup; RecordSave still closes the connection and accepts
				// changes.
				Odbc_cmd_insert.ExecuteNonQuery();
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				DitemRows.Row.RejectChanges();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				return;
			}

			// The database-side Misc_id is read back by type and number, because RecordUpdate and
			// RecordDelete key on Misc_id for this row.
			Odbc__cmd_sel_RefByName.CommandText = "Select Misc_id From Misc_data_tb_acc Where Misc_type = ? And Misc_no = ?";
			Odbc__cmd_sel_RefByName.Parameters.Clear();
			Odbc__cmd_sel_RefByName.Parameters.AddWithValue("@Misc_type", DitemRows["Misc_type"]);
			Odbc__cmd_sel_RefByName.Parameters.AddWithValue("@Misc_no", DitemRows["Misc_no"]);
			odbc_dtrReader = Odbc__cmd_sel_RefByName.ExecuteReader();

			// If no row is found, Misc_id stays as it was in the local row.
			if(odbc_dtrReader.Read())
			{
				try
				{ 
                    DitemRows["Misc_id"] = odbc_dtrReader.GetInt32(0);
				}
				catch {}
			} 
			odbc_dtrReader.Close();

            DitemRows["Timestamp"] = FrmMain.pdTimeStamp;
			this.BindingContext[miscView].EndCurrentEdit();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void RecordReject()
		{
			bEnableTextChange = false;
			// The grid is detached while the edit is cancelled, and the same detach-and-reattach
			// is used in RecordSave's invalid-account branch.
			mscGrid.DataSource = null;									// Cancel current editing
			BindingContext[miscView].CancelCurrentEdit();
			// Position is -1 when the view is empty, and then there is no row to roll back.
			if (BindingContext[miscView].Position != -1)
			{
				miscView[BindingContext[miscView].Position].Row.RejectChanges();	// Reject any record change (after save)
			}
			mscGrid.DataSource = miscView;
			bAddNewIsClicked = false;
			bModify = false;
			bCodeEntered = false;
			RefreshToolbar(TbrRefresh);
		}

		private void RecordDelete()
		{
			int iMiscId = -1;

			if (BindingContext[miscView].Count > 0)
			{
				int iPosition = BindingContext[miscView].Position;
				// Misc_id is read before RemoveAt, because the row is no longer reachable at that
				// position afterwards.
				iMiscId = (int)miscView[iPosition]["Misc_id"];
				BindingContext[miscView].RemoveAt(iPosition);
			}

			// A row that was added but never saved, or an empty view (id stays -1), is only
			// removed locally, and nothing is sent to the database.
			if (iMiscId != -1 && !bAddNewIsClicked)
			{
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();

				// The id is an int read from the row, so the DELETE text is built by
				// concatenation, without a parameter.
				Odbc_cmd_delete.CommandText = "Delete From Misc_data_tb_acc Where Misc_id = " + iMiscId;

				try
				{
					Odbc_cmd_delete.ExecuteNonQuery();
				}
				catch(Exception exc)
				{
					MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				FrmMain.ConnectionStd.Close();
			}

			bAddNewIsClicked = false;
			bModify = false;
			bEnableTextChange = false;
			RefreshToolbar(TbrRefresh);
		}

		private void RecordSave()
		{
			bDataHasChanged = false;

			if (!txtMiscNo.Focused)
				txtMiscNo.Select();

			// A blank number means nothing worth storing, so the row is dropped locally and no SQL
			// runs; for example, Add followed by Save without typing removes the new row.
			if (string.IsNullOrEmpty(miscView[BindingContext[miscView].Position]["Misc_no"].ToString().Trim()))
			{
				BindingContext[miscView].RemoveAt(BindingContext[miscView].Position);
			}
			else if		((szMiscColumn == "Check" 
						| szMiscColumn == "Cost Center" 
						| szMiscColumn == "Cost Sub" 
						| szMiscColumn == "Project" 
						| szMiscColumn == "Sub Project" 
						| szMiscColumn == "OI")
					&& (!GeneralPurpose.CheckAccount(txtMiscNo.Text)))
			{
				GeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Invalid_Account_Code);
				mscGrid.DataSource = null;	
				if (BindingContext[miscView].Position != -1)
				{
					miscView[BindingContext[miscView].Position].Row.RejectChanges();
				}
				mscGrid.DataSource = miscView;
			}
			else
			{
				// The pending edit is committed before Misc_type is stamped, so a row added on
				// this form always gets this form's type.
				BindingContext[miscView].EndCurrentEdit();
								
				DitemRows = (DataRowView)BindingContext[miscView].Current;
				DitemRows["Misc_type"] = szMiscColumn;
				DitemRows.EndEdit();

				FrmMain.pdTimeStamp = GeneralPurpose.GetTimeStamp();
				if(FrmMain.ConnectionStd.State == ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();

				if(bAddNewIsClicked)
				{
					RecordInsert();
				}
				else
				{
					RecordUpdate();
				}

				FrmMain.ConnectionStd.Close();
				// AcceptChanges runs on the whole table even after a failed update, so the local
				// rows count as unchanged from here on.
				miscView.Table.AcceptChanges();
			}

			bAddNewIsClicked = false;
			bModify = false;
			bEnableTextChange = false;
			RefreshToolbar(TbrRefresh);

		}

		#endregion
		#region Refresh operation

		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText ToolBarIndex)
		{
			GeneralPurpose.RefreshColor(this, ToolBarIndex, "");
		}

		private void RefreshParentColor()
		{
			// The parent's colour is set to AliceBlue and back, which raises two colour changes on
			// the parent and leaves its final colour as it was.
			Color nTemp = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = nTemp;
		}
		#endregion


		private void FrmMiscellaneous_BackColorChanged(object sender, System.EventArgs e)
		{
			// The first event of a pair only arms the flag; the second resets it, restores this
			// form's own colour and runs the command in FrmMain.pToolBar.
			if (!bIsLoading)
			{
				bIsLoading = true;
				return;
			}

			bIsLoading = false;
			this.BackColor = bakupColor;
			txtMiscNo.Select();

			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.MoveFirst:
					RecordCheckSave();
					// Each move first settles any pending edit through RecordCheckSave, then sets
					// the shared position; for example, MoveLast with 5 rows sets position 4.
					this.BindingContext[miscView].Position = 0;
					return;
				case LorveNiaEnum.TableMovementText.MovePrevious:
					RecordCheckSave();
					this.BindingContext[miscView].Position = this.BindingContext[miscView].Position - 1;
					return;
				case LorveNiaEnum.TableMovementText.MoveNext:
					RecordCheckSave();
					this.BindingContext[miscView].Position = this.BindingContext[miscView].Position + 1;
					return;
				case LorveNiaEnum.TableMovementText.MoveLast:
					RecordCheckSave();
					this.BindingContext[miscView].Position = this.BindingContext[miscView].Count - 1;
					return;
				case LorveNiaEnum.TableMovementText.RecordAdd:
					RecordCheckSave();
					// Pending changes are settled and committed before the new row is created; a
					// failing commit shows the error and no row is added.
					try
					{
						this.BindingContext[miscView].EndCurrentEdit();
					}
					catch (Exception exc)
					{
						MessageBox.Show(exc.Message, FrmMain.psTitle, MessageBoxButtons.OK,
							MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
						return;
					}
					RecordAddNew();
					bDataHasChanged = true;
					mscGrid.Enabled = false;
					return;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					bDataHasChanged = false;
					RecordReject();
					mscGrid.Enabled = true;
					return;
				case LorveNiaEnum.TableMovementText.RecordSave:
					RecordSave();
					mscGrid.Enabled = true;
					return;
				case LorveNiaEnum.TableMovementText.RecordDelete:
					txtMiscNo.Select();
					string sLocation = "";
					string sPriceLevel = "";

					// The number of the current row is captured only for the three types that
					// protect specific numbers; Press Release reuses sLocation.
					if (miscView.Count > 0 & szMiscColumn == "Price level")
					{
						sPriceLevel = miscView[this.BindingContext[miscView].Position]["Misc_no"].ToString().Trim();
					}
					else if (miscView.Count > 0 & szMiscColumn == "Location")
					{
						sLocation = miscView[this.BindingContext[miscView].Position]["Misc_no"].ToString().Trim();
					}
					else if (miscView.Count > 0 & szMiscColumn == "Press Release")
					{
						sLocation = miscView[this.BindingContext[miscView].Position]["Misc_no"].ToString().Trim();
					}

					// & binds tighter than |, so each type-and-value pair is tested as a unit. Job
					// Refer and PE rows can never be deleted, DEFAULT, PRICE1 and PRICE2 are
					// protected for their types, and Unit refuses when only one row is left.
					if (szMiscColumn == "Job Refer"
						| szMiscColumn == "PE"
						| szMiscColumn == "Location" & sLocation == "DEFAULT"
						| szMiscColumn == "Press Release" & sLocation == "DEFAULT"
						| szMiscColumn == "Price level" & sPriceLevel == "PRICE1"
						| szMiscColumn == "Price level" & sPriceLevel == "PRICE2"
						| szMiscColumn == "Unit" & miscView.Count == 1)
					{
						GeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_delete_change_only);
						return;
					}

					DbResult = GeneralPurpose.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record);
					if (DbResult == System.Windows.Forms.DialogResult.Yes)
					{
						RecordDelete();
					}
					RefreshToolbar(TbrRefresh);
					return;
				case LorveNiaEnum.TableMovementText.RecordEdit:
					return;
				default:
					return;
			}
		}
		#region Method operation

		/// <summary>
		/// Handle KeyPress event of txtMisc. 
		/// </summary>
		private void txtMisc_KeyPress(object Sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(bAddNewIsClicked)
				return;
			if(bModify)
				return;
			// Enter (13) and Escape (27) do not start an edit; any other key typed outside add or
			// modify mode switches the row into modify mode.
			if (e.KeyChar == '\r' || e.KeyChar == 27)
				return;

			AddEdit();
			bEnableTextChange = true;
		}

		/// <summary>
		/// Handle KeyDown event of txtMisc. 
		/// </summary>
		private void txtMisc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The Delete key also starts an edit, since it changes the text without raising
			// KeyPress.
			if (!bAddNewIsClicked && !bModify && e.KeyCode == Keys.Delete)
			{
				AddEdit();
				bEnableTextChange = true;
				return;
			}

			// Down and Return move focus to the next control, and Up moves it to the previous one.
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
			{
				this.ProcessTabKey(true);
			}
			else if (e.KeyCode == Keys.Up)
			{
				this.ProcessTabKey(false);
			}
		}
	
		/// <summary>
		/// CHeck if TextBox.Text, Combobox.Text and a combination of both are changed.
		/// </summary>
		private void txtMisc_TextChanged(object sender, System.EventArgs e)
		{
			// This handler is attached only to the two text boxes, so the cast holds.
			System.Windows.Forms.TextBox txtTxt = ((System.Windows.Forms.TextBox)sender);

			if (bAddNewIsClicked)
				return;
			if (bModify)
				return;
			// Only a focused box counts, so text changes pushed by the binding during navigation
			// do not start an edit.
			if (txtTxt.Focused)
			{
				AddEdit();
				bEnableTextChange = true;
			}


		}

		private void txtMiscNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// During an add, Enter first runs CheckMiscNo, and focus moves on only if the
				// number was accepted, so a duplicate keeps the cursor in the combo.
				if (bAddNewIsClicked && !bCodeEntered)
				{
					CheckMiscNo();
					if (!bCodeEntered)
						return;
					this.ProcessTabKey(true);
					return;
				}

				// Outside an add, Enter selects the first item whose text starts with what was
				// typed; when there is no match, FindString gives -1 and the selection is cleared.
				txtMiscNo.SelectedIndex = txtMiscNo.FindString(txtMiscNo.Text);
				this.ProcessTabKey(true);
				return;
			}

			// Once a number has been accepted for the new row, further typing in the combo is
			// blocked with a message.
			if (bAddNewIsClicked && !string.IsNullOrEmpty(szCode))
			{
				GeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
				e.Handled = true;
			}
		}

		private void txtMiscNo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Picking another item while an edit is pending offers to save or reject it first.
			if (bModify && bDataHasChanged)
				RecordCheckSave();
		}

		private void CheckMiscNo()
		{
			// An empty entry is ignored, so Validating can fire repeatedly without prompting.
			if (string.IsNullOrEmpty(txtMiscNo.Text))
				return;

			// FindStringExact matches whole item texts, ignoring case. A number already in the
			// list is refused, the selection goes back to the new row and the text is cleared.
			if (txtMiscNo.FindStringExact(txtMiscNo.Text) != -1)
			{
				GeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Existing_Code);
				txtMiscNo.SelectedIndex = iCurrentPosition;
				txtMiscNo.Text = "";
				txtMiscNo.Select();
				return;
			}

			if (!string.IsNullOrEmpty(szCode))
				return;

			// The accepted number is recorded in szCode, and the name and code picked in the popup
			// are copied into the row, so a popup pick fills all three fields at once.
			szCode = txtMiscNo.Text;
			DitemRows = (DataRowView)this.BindingContext[miscView].Current;
			DitemRows["Misc_no"] = txtMiscNo.Text;
			DitemRows["Misc_name"] = sCRName;
			DitemRows["Misc_code"] = sCRNo;
			bCodeEntered = true;
		}

		private void txtMiscNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Leaving the combo during an add runs the same duplicate check as Enter.
			if (bAddNewIsClicked && !bCodeEntered)
				CheckMiscNo();
		}

		private void txtMiscNo_Click(object sender, System.EventArgs e)
		{
			if (bAddNewIsClicked & !string.IsNullOrEmpty(szCode))
				GeneralPurpose.SendMessageBox(LorveNiaEnum.ErrorMessage.Can_not_change);
		}

		private void txtMiscNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow keys are suppressed during an add, so they cannot move the combo onto an
			// existing row.
			if ((e.KeyCode == Keys.Down | e.KeyCode == Keys.Up) & bAddNewIsClicked)
				e.Handled = true;
		}

		private void FrmMiscellaneous_Resize(object sender, System.EventArgs e)
		{
			// Controls are rescaled only when the font setting has changed; Select(0, 0) then
			// removes the highlight the combo gets after a resize.
			if (FrmMain.pbFontChange)
				GeneralPurpose.ControlsSizeGet(this, iFrmLength, iFrmLocation);
			txtMiscNo.Select(0, 0);
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_SYSCOMMAND)
			{
				// The low four bits of wParam are used by the system, so they are masked off; for
				// example, 0xF032 masks to 0xF030 and counts as maximize. Restore stores false,
				// maximize stores true, and other commands leave the flag alone.
				if (((int)m.WParam & 0xFFF0) == SC_RESTORE | ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
				{
					FrmMain.pbIsMaximized = false;
					if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
						FrmMain.pbIsMaximized = true;
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Set background color to original setting when jump from this form to other form + setting font property
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmMiscellaneous_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			GeneralPurpose.PaintForm(sender, e);
		}


		private void btnPopup_Cr_Click(object sender, System.EventArgs e)
		{
			// The popup's Tag is the AccInformation row count plus three, as text; for example, 10
			// rows give "13".
			popup_Cr.Tag = Convert.ToString(AccInformationView.Count + 3);
			pPopup.Show(this.txtMiscNo);
		}

		private void popup_DataGridAC_DoubleClick(object sender, System.EventArgs e)
		{
			// Form 6 searches the customer list; every other form searches the account reference
			// rows.
			if(iFormNo == 6)
			{
				popup_Search_C();
				return;
			}

			popup_Search();

		}


		private void popup_Search()
		{
			// Picking from the popup starts an add when none is running, so a pick always creates
			// a new row.
			if (!bAddNewIsClicked)
			{
				RecordAddNew();
			}
			// The text of the first column of the current popup row is placed into the combo,
			// where CheckMiscNo will later check and store it.
			string sTemp = (string)popup_Cr.grd[popup_Cr.grd.CurrentRowIndex, 0];
			txtMiscNo.ResetText();
			txtMiscNo.SelectedText = sTemp;
			// When the number is found in dsRef, its Misc_name and Misc_code are kept for
			// CheckMiscNo; when it is not, values from an earlier pick stay in place.
			int SearchCode = codeSearchView.Find(sTemp);
			if (SearchCode != -1)
			{
				sCRName = codeSearchView[SearchCode]["Misc_name"].ToString();
				sCRNo = codeSearchView[SearchCode]["Misc_code"].ToString();
			}
			pPopup.Close();
			txtMiscNo.Select();
		}
			
		private void popup_Search_C()
		{ 
			if (!bAddNewIsClicked)
			{
				RecordAddNew();
			}
			string sTemp = (string)popup_Cr.grd[popup_Cr.grd.CurrentRowIndex, 0];
			txtMiscNo.ResetText();
			txtMiscNo.SelectedText = sTemp;
			// textSearchView is sorted on cp_name_e, so Find matches on that column, and cp_code
			// is stored as both name and code.
			int SearchCode = textSearchView.Find(sTemp);
			if (SearchCode != -1)
			{
				sCRName = textSearchView[SearchCode]["cp_code"].ToString();
				sCRNo = textSearchView[SearchCode]["cp_code"].ToString();
			}
			pPopup.Close();
			txtMiscNo.Select();
		}
	
		private void popup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// F3 and F11 take the current popup row, in the same way as a double-click; F4
				// closes the popup and returns focus to the combo.
				case Keys.F3:
				case Keys.F11:
					if(iFormNo == 6)
					{
						popup_Search_C();
					}
					else
					{
						popup_Search();
					}
					return;
				case Keys.F4:
					pPopup.Close();
					txtMiscNo.Select();
					return;
			}
		}
		#endregion
	}
}
