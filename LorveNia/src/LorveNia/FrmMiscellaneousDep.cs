/*
 * Edits one group of miscellaneous code records inside an MDI child form: code, description,
 * alternate code and a linked group entry. Load reads the group entries for the cboCC combo and
 * the grid lookup, then loads the records for the group chosen by mnFormNo into mcvwMisc, which
 * the grid, the code combo and the text boxes all bind to. Toolbar actions reach the form through
 * BackColorChanged, which runs the action held in FrmMain.pToolBar. The flags mbInsert, mbEditMode
 * and mbBindingChanged track whether the current row is new, edited or changed, and EditSaveRec,
 * EditRestoreRec and DeleteRec write or revert through FrmMain.ConnectionStd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using static LorveNia.LorveNiaEnum;
namespace LorveNia
{
	public class FrmMiscellaneousDep : MDIForm
	{
		private System.ComponentModel.Container components;

		/// <summary>
		/// Copied into the description and alternate code of a new row by ValidateNewCode.
		/// </summary>
		string psModule = "";
		string psMainCode = "";

		private LorveNia.dsCommon mcstDsCommon;
		/// <summary>
		/// Shared data source of the grid, the code combo and the bound text boxes, so
		/// BindingContext[mcvwMisc].Position is the current record for the whole form.
		/// </summary>
		private System.Data.DataView mcvwMisc;
		private System.Windows.Forms.Label aclpLbDesc;
		private System.Windows.Forms.Label aclpLbCode;
		private System.Windows.Forms.TextBox mcstTxtDesc;
		private System.Windows.Forms.ComboBox aclpCboProcess;
		private System.Windows.Forms.Label mcstLbAltCode;
		private System.Windows.Forms.TextBox mcstTxtAltCode;
		private System.Data.DataView mcvwAccount;
		private System.Windows.Forms.HelpProvider HelpProvider1;
		private System.Data.DataView mcvwCustomer;
		private DevExpress.XtraGrid.GridControl aclpDGMisc;
		private DevExpress.XtraGrid.Views.Grid.GridView grdMiscView;
		private DevExpress.XtraGrid.Columns.GridColumn gcCode;
		private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
		private DevExpress.XtraGrid.Columns.GridColumn gcAltCode;
		private System.Data.DataView mcvwGroupMain;
		private System.Windows.Forms.Panel tabPage1;
		private System.Windows.Forms.ComboBox cboCC;
		private System.Windows.Forms.Label lblCC;
		/// <summary>
		/// Read-only lookup editor that shows the description of the group entry whose code sits in
		/// the gcCCName column; its list is piAccounts.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit cboCCName;
		private DevExpress.XtraGrid.Columns.GridColumn gcCCName;

		public FrmMiscellaneousDep()
		{
			InitializeComponent();
			
			
			HelpProvider1.HelpNamespace = FrmMain.pszHelpFile;  
		
			

			// The design-time size is captured before LoadLabel, which passes it to
			// ControlsSizeSave when FrmMain.pbFontChange is set.
			mnFormWidth = this.Width;
			mnFormHeight = this.Height;
			
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
		}
		 


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMiscellaneousDep));
			this.mcstDsCommon = new LorveNia.dsCommon();
			this.mcvwMisc = new System.Data.DataView();
			this.mcstTxtAltCode = new System.Windows.Forms.TextBox();
			this.mcstLbAltCode = new System.Windows.Forms.Label();
			this.aclpLbDesc = new System.Windows.Forms.Label();
			this.aclpLbCode = new System.Windows.Forms.Label();
			this.mcstTxtDesc = new System.Windows.Forms.TextBox();
			this.aclpCboProcess = new System.Windows.Forms.ComboBox();
			this.mcvwAccount = new System.Data.DataView();
			this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
			this.mcvwCustomer = new System.Data.DataView();
			this.aclpDGMisc = new DevExpress.XtraGrid.GridControl();
			this.grdMiscView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcAltCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mcvwGroupMain = new System.Data.DataView();
			this.tabPage1 = new System.Windows.Forms.Panel();
			this.lblCC = new System.Windows.Forms.Label();
			this.cboCC = new System.Windows.Forms.ComboBox();
			this.cboCCName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.gcCCName = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.mcstDsCommon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwMisc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwAccount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.aclpDGMisc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdMiscView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwGroupMain)).BeginInit();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboCCName)).BeginInit();
			this.SuspendLayout();
			// 
			// mcstDsCommon
			// 
			this.mcstDsCommon.DataSetName = bv.axad(5044);
			this.mcstDsCommon.Locale = new System.Globalization.CultureInfo(bv.axad(5037));
			this.mcstDsCommon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// mcvwMisc
			// 
			this.mcvwMisc.Table = this.mcstDsCommon.MiscTable;
			// 
			// mcstTxtAltCode
			// 
			this.mcstTxtAltCode.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.mcvwMisc, bv.axad(18204), true));
			this.mcstTxtAltCode.Location = new System.Drawing.Point(204, 76);
			this.mcstTxtAltCode.Name = bv.axad(33732);
			this.mcstTxtAltCode.Size = new System.Drawing.Size(265, 26);
			this.mcstTxtAltCode.TabIndex = 2;
			this.mcstTxtAltCode.TextChanged += new System.EventHandler(this.MiscTxtbox_TextChanged);
			this.mcstTxtAltCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MiscTxtbox_KeyDown);
			this.mcstTxtAltCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MiscTxtbox_KeyPress);
			// 
			// mcstLbAltCode
			// 
			this.mcstLbAltCode.Location = new System.Drawing.Point(16, 78);
			this.mcstLbAltCode.Name = bv.axad(16823);
			this.mcstLbAltCode.Size = new System.Drawing.Size(180, 20);
			this.mcstLbAltCode.TabIndex = 7;
			this.mcstLbAltCode.Text = bv.axad(16823);
			this.mcstLbAltCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aclpLbDesc
			// 
			this.aclpLbDesc.Location = new System.Drawing.Point(16, 45);
			this.aclpLbDesc.Name = bv.axad(4885);
			this.aclpLbDesc.Size = new System.Drawing.Size(180, 20);
			this.aclpLbDesc.TabIndex = 6;
			this.aclpLbDesc.Text = bv.axad(4885);
			this.aclpLbDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// aclpLbCode
			// 
			this.aclpLbCode.Location = new System.Drawing.Point(16, 8);
			this.aclpLbCode.Name = bv.axad(4156);
			this.aclpLbCode.Size = new System.Drawing.Size(180, 20);
			this.aclpLbCode.TabIndex = 5;
			this.aclpLbCode.Text = bv.axad(4156);
			this.aclpLbCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mcstTxtDesc
			// 
			this.mcstTxtDesc.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19664), this.mcvwMisc, bv.axad(4525), true));
			this.mcstTxtDesc.Location = new System.Drawing.Point(204, 44);
			this.mcstTxtDesc.Name = bv.axad(4151);
			this.mcstTxtDesc.Size = new System.Drawing.Size(265, 26);
			this.mcstTxtDesc.TabIndex = 1;
			this.mcstTxtDesc.TextChanged += new System.EventHandler(this.MiscTxtbox_TextChanged);
			this.mcstTxtDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MiscTxtbox_KeyDown);
			this.mcstTxtDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MiscTxtbox_KeyPress);
			// 
			// aclpCboProcess
			// 
			this.aclpCboProcess.DataSource = this.mcvwMisc;
			this.aclpCboProcess.DisplayMember = bv.axad(4916);
			this.aclpCboProcess.ItemHeight = 18;
			this.aclpCboProcess.Location = new System.Drawing.Point(204, 9);
			this.aclpCboProcess.Name = bv.axad(16798);
			this.aclpCboProcess.Size = new System.Drawing.Size(140, 26);
			this.aclpCboProcess.TabIndex = 0;
			this.aclpCboProcess.ValueMember = bv.axad(4916);
			this.aclpCboProcess.SelectedIndexChanged += new System.EventHandler(this.aclpCboProcess_SelectedIndexChanged);
			this.aclpCboProcess.Click += new System.EventHandler(this.aclpCboProcess_Click);
			this.aclpCboProcess.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Procbox_KeyDown);
			this.aclpCboProcess.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Procbox_KeyPress);
			this.aclpCboProcess.Validating += new System.ComponentModel.CancelEventHandler(this.aclpCboProcess_Validating);
			// 
			// mcvwAccount
			// 
			this.mcvwAccount.AllowDelete = false;
			this.mcvwAccount.AllowEdit = false;
			this.mcvwAccount.AllowNew = false;
			this.mcvwAccount.Sort = bv.axad(19628);
			this.mcvwAccount.Table = this.mcstDsCommon.AccInformation;
			// 
			// mcvwCustomer
			// 
			this.mcvwCustomer.AllowDelete = false;
			this.mcvwCustomer.AllowEdit = false;
			this.mcvwCustomer.AllowNew = false;
			this.mcvwCustomer.Table = this.mcstDsCommon.Customer;
			// 
			// aclpDGMisc
			// 
			this.aclpDGMisc.DataSource = this.mcvwMisc;
			this.aclpDGMisc.Location = new System.Drawing.Point(37, 175);
			this.aclpDGMisc.LookAndFeel.SkinName = bv.axad(583811);
			this.aclpDGMisc.MainView = this.grdMiscView;
			this.aclpDGMisc.Name = bv.axad(4507);
			this.aclpDGMisc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cboCCName});
			this.aclpDGMisc.Size = new System.Drawing.Size(495, 234);
			this.aclpDGMisc.TabIndex = 0;
			this.aclpDGMisc.TabStop = false;
			this.aclpDGMisc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdMiscView});
			// 
			// grdMiscView
			// 
			this.grdMiscView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCode,
            this.gcDescription,
            this.gcAltCode,
            this.gcCCName});
			this.grdMiscView.GridControl = this.aclpDGMisc;
			this.grdMiscView.Name = bv.axad(4500);
			this.grdMiscView.OptionsView.ShowGroupPanel = false;
			// 
			// gcCode
			// 
			this.gcCode.Caption = bv.axad(4482);
			this.gcCode.FieldName = bv.axad(4916);
			this.gcCode.Name = bv.axad(4482);
			this.gcCode.Visible = true;
			this.gcCode.VisibleIndex = 0;
			this.gcCode.Width = 106;
			// 
			// gcDescription
			// 
			this.gcDescription.Caption = bv.axad(4529);
			this.gcDescription.FieldName = bv.axad(4525);
			this.gcDescription.Name = bv.axad(4529);
			this.gcDescription.Visible = true;
			this.gcDescription.VisibleIndex = 1;
			this.gcDescription.Width = 179;
			// 
			// gcAltCode
			// 
			this.gcAltCode.Caption = bv.axad(4185);
			this.gcAltCode.FieldName = bv.axad(18204);
			this.gcAltCode.Name = bv.axad(4185);
			this.gcAltCode.Visible = true;
			this.gcAltCode.VisibleIndex = 2;
			this.gcAltCode.Width = 227;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.Transparent;
			this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPage1.Controls.Add(this.lblCC);
			this.tabPage1.Controls.Add(this.cboCC);
			this.tabPage1.Controls.Add(this.aclpLbCode);
			this.tabPage1.Controls.Add(this.mcstTxtAltCode);
			this.tabPage1.Controls.Add(this.aclpCboProcess);
			this.tabPage1.Controls.Add(this.mcstLbAltCode);
			this.tabPage1.Controls.Add(this.mcstTxtDesc);
			this.tabPage1.Controls.Add(this.aclpLbDesc);
			this.tabPage1.Location = new System.Drawing.Point(37, 26);
			this.tabPage1.Name = bv.axad(4140);
			this.tabPage1.Size = new System.Drawing.Size(495, 143);
			this.tabPage1.TabIndex = 5;
			// 
			// lblCC
			// 
			this.lblCC.Location = new System.Drawing.Point(16, 110);
			this.lblCC.Name = bv.axad(32888);
			this.lblCC.Size = new System.Drawing.Size(180, 20);
			this.lblCC.TabIndex = 10;
			this.lblCC.Text = bv.axad(32888);
			this.lblCC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboCC
			// 
			this.cboCC.DataBindings.Add(new System.Windows.Forms.Binding(bv.axad(19600), this.mcvwMisc, bv.axad(18608), true));
			this.cboCC.DisplayMember = bv.axad(4525);
			this.cboCC.DropDownWidth = 240;
			this.cboCC.Location = new System.Drawing.Point(204, 108);
			this.cboCC.Name = bv.axad(16864);
			this.cboCC.Size = new System.Drawing.Size(140, 26);
			this.cboCC.TabIndex = 3;
			this.cboCC.ValueMember = bv.axad(4916);
			this.cboCC.SelectedIndexChanged += new System.EventHandler(this.cboCC_SelectedIndexChanged);
			this.cboCC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboCC_KeyDown);
			this.cboCC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboCC_KeyPress);
			this.cboCC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cboCC_MouseDown);
			// 
			// cboCCName
			// 
			this.cboCCName.AutoHeight = false;
			this.cboCCName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cboCCName.DisplayMember = bv.axad(4525);
			this.cboCCName.Name = bv.axad(30028);
			this.cboCCName.NullText = "";
			this.cboCCName.ReadOnly = true;
			this.cboCCName.ValueMember = bv.axad(4916);
			// 
			// gcCCName
			// 
			this.gcCCName.Caption = bv.axad(4212);
			this.gcCCName.ColumnEdit = this.cboCCName;
			this.gcCCName.FieldName = bv.axad(18608);
			this.gcCCName.Name = bv.axad(4212);
			this.gcCCName.Visible = true;
			this.gcCCName.VisibleIndex = 3;
			this.gcCCName.Width = 176;
			// 
			// FrmMiscellaneousDep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(566, 434);
			this.Controls.Add(this.tabPage1);
			this.Controls.Add(this.aclpDGMisc);
			this.Font = new System.Drawing.Font(bv.axad(4318), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			HelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(bv.axad(4731))));
			this.Name = bv.axad(1194840);
			HelpProvider1.SetShowHelp(this, true);
			this.Tag = bv.axad(337155);
			this.Text = bv.axad(337208);
			this.Activated += new System.EventHandler(this.FrmMiscellaneousDep_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmMiscellaneousDep_Closing);
			this.Load += new System.EventHandler(this.FrmMiscellaneousDep_Load);
			this.Shown += new System.EventHandler(this.FrmMiscellaneousDep_Shown);
			this.BackColorChanged += new System.EventHandler(this.FrmMiscellaneousDep_BackColorChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMiscellaneousDep_Paint);
			this.Enter += new System.EventHandler(this.FrmMiscellaneousDep_Activated);
			((System.ComponentModel.ISupportInitialize)(this.mcstDsCommon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwMisc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwAccount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwCustomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.aclpDGMisc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdMiscView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mcvwGroupMain)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cboCCName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// All six commands run on FrmMain.ConnectionStd; Load connects the three read commands and
		/// SetDBConnection the three write commands.
		/// </summary>
		private OdbcCommand mcstSelectMainCmd = new OdbcCommand();
		private OdbcCommand mcstSelectCmd = new OdbcCommand();
		private OdbcCommand mcstFindCmd = new OdbcCommand();
		private OdbcCommand mcstInsertCmd = new OdbcCommand();
		private OdbcCommand mcstUpdateCmd = new OdbcCommand();
		private OdbcCommand mcstDeleteCmd = new OdbcCommand();
		/// <summary>
		/// Current row, reassigned from the binding position by each method before it is used.
		/// </summary>
		private DataRowView vw;
		/// <summary>
		/// Shared reader; every use closes it before another command runs on the same connection.
		/// </summary>
		private OdbcDataReader mcstDataReader;
		
		ArrayList MasterArray;
		private DialogResult answer;
		/// <summary>
		/// mbEditMode marks an edited existing row and mbInsert an unsaved row from AddNew; save,
		/// restore and delete clear both.
		/// </summary>
		private bool mbEditMode = false;
		private bool mbInsert = false;
		/// <summary>
		/// Alternates in FrmMiscellaneousDep_BackColorChanged so that only every other colour
		/// change runs a toolbar action.
		/// </summary>
		private bool mbDirectFocus = false;
		private bool mbNewRecord = false;
		/// <summary>
		/// Set once ValidateNewCode accepts a code for the new row, so Enter and Validating stop
		/// rechecking it.
		/// </summary>
		private bool mbCodeEntered = false;
		/// <summary>
		/// Marks pending changes that ConfirmSave must resolve by saving or restoring.
		/// </summary>
		private bool mbBindingChanged = false;
		// mouse down flag
		private bool mbMouseDown = false;
		/// <summary>
		/// Design-time size used when saving form state and when resizing controls after a font
		/// change.
		/// </summary>
		private int mnFormHeight;
		private int mnFormWidth;
		/// <summary>
		/// Copied from FrmMain.piFormNo; 1 selects one group code and help keyword, and any other
		/// value selects the other, as well as the menu refresh sent on close.
		/// </summary>
		private int mnFormNo;
		/// <summary>
		/// Position of the row added by AddNew; ValidateNewCode returns the code combo to it when a
		/// code is rejected.
		/// </summary>
		private int mnCurrentCount ;
		/// <summary>
		/// Code accepted for the unsaved new row; empty until ValidateNewCode sets it, and once
		/// set, further typing in the code combo is refused.
		/// </summary>
		private string mInsertKey = "";
		/// <summary>
		/// Group whose records are loaded, and which EditSaveRec writes into every saved row.
		/// </summary>
		private string psGroupMainCode = "";
		ArrayList piGroupMains = new ArrayList();
		/// <summary>
		/// Separate shallow copy of the group entries, used as the list of the grid lookup editor.
		/// </summary>
		ArrayList piAccounts = new ArrayList();		
		private RefreshToolbarText savetxt;
		/// <summary>
		/// Background colour captured at the end of Load; the toolbar handler puts it back after
		/// each action.
		/// </summary>
		private System.Drawing.Color orgcolor;
		private GeneralPurpose agnCtrl = new GeneralPurpose();
		
		/// <summary>
		/// Connects the read commands and builds the write commands before opening the connection.
		/// It fills the group entries, loads the records and closes the connection; later writes
		/// reopen it as needed.
		/// </summary>
		private void FrmMiscellaneousDep_Load(object sender, EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView vgrid = grdMiscView;
			FrmMain.SetGridViewFont(vgrid);
			mnFormNo = FrmMain.piFormNo;	
			MasterArray =  new ArrayList();
			mcstSelectCmd.Connection = FrmMain.ConnectionStd;
			mcstSelectMainCmd.Connection = FrmMain.ConnectionStd;
			mcstFindCmd.Connection = FrmMain.ConnectionStd;
			SetDBConnection();
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			// The language setting chooses which of two queries reads the group entries.
			if (FrmMain.psLanguage == bv.axad(4583))
			{
				mcstSelectMainCmd.CommandText = bv.axad(1194828);
			}
			else
			{
				mcstSelectMainCmd.CommandText = bv.axad(1194809);
			}
			mcstDataReader = mcstSelectMainCmd.ExecuteReader();
			while (mcstDataReader.Read())
			{
				// A row whose first two columns can't be read as strings throws and is skipped, so
				// the list holds only readable entries.
				try
				{
					piGroupMains.Add(new MiscTable((string)mcstDataReader[0], mcstDataReader.GetString(1)));
				}
				catch{}
			}			
			mcstDataReader.Close();

			if (mnFormNo == 1)
			{
				psGroupMainCode = bv.axad(492795);
				this.HelpProvider1.SetHelpKeyword(this, bv.axad(1069956));	
				// For form 1 only, an empty result triggers a second pair of language-dependent
				// queries.
				if (piGroupMains.Count == 0)
				{
					if (FrmMain.psLanguage == bv.axad(4583))
					{
						mcstSelectMainCmd.CommandText = bv.axad(492906);
					}
					else
					{
						mcstSelectMainCmd.CommandText = bv.axad(492839);
					}
					mcstDataReader = mcstSelectMainCmd.ExecuteReader();
					while (mcstDataReader.Read())
					{
						try 
						{
							piGroupMains.Add(new MiscTable((string)mcstDataReader[0], mcstDataReader.GetString(1)));
						}
						catch{}
					}
					mcstDataReader.Close();
				}
			}
			else
			{
				psGroupMainCode = bv.axad(18272);
				this.HelpProvider1.SetHelpKeyword(this, bv.axad(1070024));
			}
			cboCC.DataSource = piGroupMains;
			mcstSelectCmd.Parameters[bv.axad(337105)].Value = psGroupMainCode;
			try 
			{
				// If this read throws, the exception is swallowed and the table keeps the rows it
				// already had.
				mcstDsCommon.MiscTable.Load(mcstSelectCmd.ExecuteReader());
			}		
			catch{}

			piAccounts = (ArrayList)piGroupMains.Clone(); 
			cboCCName.DataSource = piAccounts;
			FrmMain.ConnectionStd.Close();	
			Cursor.Current = Cursors.Default;
			orgcolor = this.BackColor;
			savetxt = RefreshToolbarText.EnableAllExceptSaveRestoreRecurring;
			RefreshToolBar(savetxt);
			// Resizing reuses the Shown handler, so every size change reapplies the saved control
			// sizes and clears the combo text selection.
			this.SizeChanged += new System.EventHandler(this.FrmMiscellaneousDep_Shown);
			agnCtrl.GetFormState(this);
			if (FrmMain.pbIsMaximized == true)
			{
				FrmMiscellaneousDep_Shown(this, new System.EventArgs());
			}

		}
        /// <summary>
        /// Fetches captions through FrmMain.GetWord and copies each label's text to its grid
        /// column, so a label and its column always show the same caption. The description and
        /// alternate code captions share one word with different suffixes.
        /// </summary>
        public void LoadLabel()
        {
            aclpLbCode.Text = FrmMain.GetWord(bv.axad(30986));
            aclpLbDesc.Text = FrmMain.GetWord(bv.axad(30988)) + bv.axad(337337);
            mcstLbAltCode.Text = FrmMain.GetWord(bv.axad(30988)) + bv.axad(337330);
            lblCC.Text = FrmMain.GetWord(bv.axad(1194992));

            gcCode.Caption = aclpLbCode.Text;
            gcDescription.Caption = aclpLbDesc.Text;
            gcAltCode.Caption = mcstLbAltCode.Text;


            gcCCName.Caption = lblCC.Text;

            if (FrmMain.pbFontChange == true)
                agnCtrl.ControlsSizeSave(this, mnFormWidth, mnFormHeight);
            
        }
		/// <summary>
		/// Also wired to Enter. While a row is being added or edited, the toolbar is limited to
		/// save and restore; otherwise it returns to savetxt.
		/// </summary>
		private void FrmMiscellaneousDep_Activated(object sender, EventArgs e)
		{
			if (mbInsert == true || mbEditMode == true)
			{
				RefreshToolBar(RefreshToolbarText.DisableAllExceptSaveRestore);
			}
			else
			{
				RefreshToolBar(savetxt);
			}
			
			FrmMain.toolStripStatusLabel2.Text =  "";


		}
		/// <summary>
		/// Must run only once, because Parameters.Add appends and a second call would duplicate
		/// every parameter. ODBC binds parameters by position, so the order of these calls must
		/// match the placeholders in each command text. Insert and update share the first seven
		/// parameters, and update adds the integer row key last.
		/// </summary>
		private void SetDBConnection()
		{
			mcstInsertCmd.Connection = FrmMain.ConnectionStd;
			mcstUpdateCmd.Connection = FrmMain.ConnectionStd;
			mcstDeleteCmd.Connection = FrmMain.ConnectionStd;
			
			mcstSelectCmd.CommandText = bv.axad(1194986);
			// Each parameter gets a fixed size. The group parameter is 15 characters here and on
			// insert and update.
			mcstSelectCmd.Parameters.Add(bv.axad(337105), OdbcType.NVarChar, 15);
			mcstInsertCmd.CommandText = bv.axad(1194595);
			mcstInsertCmd.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			mcstInsertCmd.Parameters.Add(bv.axad(4916), OdbcType.NVarChar, 15);
			mcstInsertCmd.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 100);
			mcstInsertCmd.Parameters.Add(bv.axad(18204), OdbcType.NVarChar, 100);
			mcstInsertCmd.Parameters.Add(bv.axad(337105), OdbcType.NVarChar, 15);
			mcstInsertCmd.Parameters.Add(bv.axad(18608), OdbcType.NVarChar, 15);
			mcstInsertCmd.Parameters.Add(bv.axad(36750), OdbcType.DateTime);

		
			mcstUpdateCmd.CommandText = bv.axad(1194735) ;
			mcstUpdateCmd.Parameters.Add(bv.axad(36834), OdbcType.NVarChar, 10);
			mcstUpdateCmd.Parameters.Add(bv.axad(4916), OdbcType.NVarChar, 15);
			mcstUpdateCmd.Parameters.Add(bv.axad(4525), OdbcType.NVarChar, 100);
			mcstUpdateCmd.Parameters.Add(bv.axad(18204), OdbcType.NVarChar, 100);
			mcstUpdateCmd.Parameters.Add(bv.axad(337105), OdbcType.NVarChar, 15);
			mcstUpdateCmd.Parameters.Add(bv.axad(18608), OdbcType.NVarChar, 15);
			mcstUpdateCmd.Parameters.Add(bv.axad(36750), OdbcType.DateTime);
			mcstUpdateCmd.Parameters.Add(bv.axad(36886), OdbcType.Int);
		}
		/// <summary>
		/// Acts only when changes are flagged and the view has rows. In insert or edit mode it asks
		/// the user, where No restores and Yes saves; flagged changes outside those modes are
		/// restored without asking. mbNewRecord and mbEditMode are cleared on every path, while
		/// mbInsert is left to EditSaveRec or EditRestoreRec.
		/// </summary>
		private void ConfirmSave()
		{
			if (mbBindingChanged == true && BindingContext[mcvwMisc].Count != 0)
			{
				if (mbInsert == true || mbEditMode == true)
				{
					answer = agnCtrl.SendMessageBoxR(ErrorMessageR.Do_you_want_to_save_changes);
					if (answer == DialogResult.No)
					{
						mbNewRecord = false;
						EditRestoreRec();
					}
					else
					{
						EditSaveRec();
					}
				}
				else
				{
					EditRestoreRec();
				}
			}
			mbNewRecord = false;
			mbEditMode = false;
		}
		private void RefreshToolBar(RefreshToolbarText txt)
		{
            agnCtrl.RefreshColor(this, txt, "");
		}
		private void RestoreParentColor()
		{
			// Setting a different colour and then the original raises the parent's
			// BackColorChanged while leaving its colour unchanged; if the parent is already
			// AliceBlue, the first assignment raises nothing.
			System.Drawing.Color parentColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
			this.ParentForm.BackColor = parentColor;
		}
		
		private void FrmMiscellaneousDep_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			agnCtrl.PaintForm(sender, e);

		}

		void FrmMiscellaneousDep_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            agnCtrl.SaveFormState(this, mnFormWidth, mnFormHeight);

			// ConfirmSave runs before FrmMain.LoadMiscTable, so a save chosen at the prompt is
			// written before the shared table is reloaded.
			ConfirmSave();
			FrmMain.LoadMiscTable();
			FrmMain.pbMenu = true;

            if (mnFormNo == 1)
            {
                FrmMain.pMenuRefresh = MenuRefresh.DefaultMiscDep;
            }
            else
            {
                FrmMain.pMenuRefresh = MenuRefresh.DefaultMiscLoc;
			}
			FrmMain.pTbrRefresh = RefreshToolbarText.DisableAll;
			RestoreParentColor();

			this.Dispose();
		}
		
		
		
		private void MiscTxtbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (mbInsert == false && mbEditMode == false)
			{
				// Any key except Enter (13) and Escape (27) typed while idle puts the form into
				// edit mode.
				if (e.KeyChar != 13 && e.KeyChar != 27)
				{
					MiscEnableSaveRestore();
					mbBindingChanged = true;
				}
				
			}
		}
		private void MiscTxtbox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete raises no KeyPress, so it is caught here to start edit mode the same way.
			if (mbInsert == false && mbEditMode == false && e.KeyCode == Keys.Delete)
			{
				MiscEnableSaveRestore();
				mbBindingChanged = true;
				return;
			}
				
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Return)
			{
				ProcessTabKey(true);
				return; 
			}
				
			if (e.KeyCode == Keys.Up)
			{
				ProcessTabKey(false);
			}
			
		}
		private void MiscTxtbox_TextChanged(object sender, System.EventArgs e)
		{
			TextBox Txtsender = (TextBox)sender;
			
			if (mbInsert == false && mbEditMode == false)
			{
				// Only a focused box counts as edited; text that changes through the binding
				// during navigation leaves the mode untouched.
				if (Txtsender.Focused == true )
				{
					MiscEnableSaveRestore();
					mbBindingChanged = true;
				}
			}	
		}
		/// <summary>
		/// A colour change while mbDirectFocus is false only arms the flag. A change while it is
		/// armed disarms it, puts orgcolor back and runs the action in FrmMain.pToolBar. If putting
		/// orgcolor back really changes the colour, the nested event arms the flag again. Each
		/// navigation case resolves pending changes before moving the position.
		/// </summary>
		private void FrmMiscellaneousDep_BackColorChanged(object sender, System.EventArgs e)
		{
			if (mbDirectFocus == true)
			{
				mbDirectFocus = false;
                this.BackColor = orgcolor;
				aclpCboProcess.Select();
		
				switch (FrmMain.pToolBar)
				{
					case TableMovementText.MoveFirst:
						ConfirmSave();
						BindingContext[mcvwMisc].Position = 0;
						break;
      
					case TableMovementText.MovePrevious:
						ConfirmSave();
						BindingContext[mcvwMisc].Position -= 1;
						break;

					case TableMovementText.MoveNext:
						ConfirmSave();
						BindingContext[mcvwMisc].Position += 1;
						break;

					case TableMovementText.MoveLast:
						ConfirmSave();
						BindingContext[mcvwMisc].Position = BindingContext[mcvwMisc].Count - 1 ;
						break;
					
					case TableMovementText.RecordAdd:
						ConfirmSave();
						try
						{
						BindingContext[mcvwMisc].EndCurrentEdit();
						}
						catch (Exception er)
						{
							MessageBox.Show(er.Message, FrmMain.psTitle, MessageBoxButtons.OK,
								MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
							return;
						}
						AddNew();
						mbNewRecord = true;
						aclpDGMisc.Enabled = false;
				        break;
					case TableMovementText.RecordRestore:
						mbNewRecord = false;
						EditRestoreRec();
                        aclpDGMisc.Enabled = true;
                        break;

                    case TableMovementText.RecordSave:
                        EditSaveRec();
				        aclpDGMisc.Enabled = true;
						break;
					case TableMovementText.RecordDelete:
				
						aclpCboProcess.Select();
						// For the group selected when mnFormNo isn't 1, one fixed code may only be
						// changed, never deleted.
						if (psGroupMainCode == bv.axad(18272) && mcvwMisc[BindingContext[mcvwMisc].Position][bv.axad(4916)].ToString().Trim() == bv.axad(4624))
						{
                            agnCtrl.SendMessageBox(ErrorMessage.Can_not_delete_change_only);
							break;
						}
						answer = agnCtrl.SendMessageBoxR(ErrorMessageR.Do_you_want_to_delete_record);
				
						if (answer == DialogResult.Yes)	
						{
							DeleteRec();
						}
						RefreshToolBar(savetxt);
						break;
				
					case TableMovementText.RecordEdit:
		                break;
				}
				
			}
			else
			{
				mbDirectFocus = true;
			}
		}
		
		/// <summary>
		/// With rows present, it enters edit mode and disables the grid so the position can't move
		/// mid-edit. It resets mbBindingChanged, which every caller sets straight after.
		/// mbNewRecord lets a code-combo selection change call ConfirmSave. With no rows, it offers
		/// to add one, and declining restores.
		/// </summary>
		void MiscEnableSaveRestore()
		{
			if (mcvwMisc.Count != 0)
			{
				mbEditMode = true;
				mbBindingChanged = false;
				mbNewRecord = true;
				aclpDGMisc.Enabled = false;
				RefreshToolBar(RefreshToolbarText.DisableAllExceptSaveEditRestore);
			}
			else
			{
				agnCtrl.SendMessageBox(ErrorMessage.No_record_found);
				DialogResult addAnswer = agnCtrl.SendMessageBoxR(ErrorMessageR.Do_you_want_to_add_new);
				if (addAnswer == DialogResult.Yes)
				{
					AddNew();
				}
				else
				{
					EditRestoreRec();
				}
			}
		}

		private void cboCC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (mbInsert == false && mbEditMode == false)
			{
				if (e.KeyChar != 13 && e.KeyChar != 27)
				{
					MiscEnableSaveRestore();
					mbBindingChanged = true;
				}
			}
		}
		private void cboCC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{ 
			// Enter forwards a keystroke sequence through SendKeys.
			if (e.KeyCode == Keys.Return)
			{
				SendKeys.Send(bv.axad(64415));
			}
		}
		
		
		/// <summary>
		/// Fills the update parameters from the current row. The group comes from a row column and
		/// the last parameter is the row key read back after insert. On success, the row gets the
		/// new timestamp and its edit is ended; a failure is shown and the row stays in edit.
		/// </summary>
		private void Misc_SyncUpdate()
		{
			vw = (DataRowView)BindingContext[mcvwMisc].Current;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			mcstUpdateCmd.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			mcstUpdateCmd.Parameters[bv.axad(4916)].Value = vw[bv.axad(4916)];
			mcstUpdateCmd.Parameters[bv.axad(4525)].Value = vw[bv.axad(4525)];
			mcstUpdateCmd.Parameters[bv.axad(18204)].Value = vw[bv.axad(18204)];
			mcstUpdateCmd.Parameters[bv.axad(337105)].Value = vw[bv.axad(337894)];
			mcstUpdateCmd.Parameters[bv.axad(18608)].Value = vw[bv.axad(18608)];
			mcstUpdateCmd.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			mcstUpdateCmd.Parameters[bv.axad(36886)].Value = vw[bv.axad(36886)];
			try
			{
				mcstUpdateCmd.ExecuteNonQuery();
				vw[bv.axad(36750)] = FrmMain.pdTimeStamp;
				BindingContext[mcvwMisc].EndCurrentEdit();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		
		/// <summary>
		/// A failed insert is reported and the unsaved row is dropped. The follow-up lookup reads
		/// back the key the database assigned, matching on group and code, so later updates and
		/// deletes can address the row.
		/// </summary>
		private void Misc_SyncInsert()
		{
			Cursor.Current = Cursors.WaitCursor;
			vw = (DataRowView)BindingContext[mcvwMisc].Current;
			mcstInsertCmd.Parameters[bv.axad(36834)].Value = FrmMain.psEmployee_id;
			mcstInsertCmd.Parameters[bv.axad(4916)].Value = vw[bv.axad(4916)];
			mcstInsertCmd.Parameters[bv.axad(4525)].Value = vw[bv.axad(4525)];
			mcstInsertCmd.Parameters[bv.axad(18204)].Value = vw[bv.axad(18204)];
			mcstInsertCmd.Parameters[bv.axad(337105)].Value = vw[bv.axad(337894)];
			mcstInsertCmd.Parameters[bv.axad(18608)].Value = vw[bv.axad(18608)];
			mcstInsertCmd.Parameters[bv.axad(36750)].Value = FrmMain.pdTimeStamp;
			try
			{
				mcstInsertCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				vw.Row.RejectChanges();
				Cursor.Current = Cursors.Default;
				return;
			}
			// The group and code are placed inside quoted literals with single quotes doubled, so
			// a code O'Neil is sent as O''Neil.
			mcstFindCmd.CommandText = bv.axad(337820)
				+ vw[bv.axad(337894)].ToString().Replace("'", "''")
				+ bv.axad(337838)
				+ vw[bv.axad(4916)].ToString().Replace("'", "''")
				+ bv.axad(5791);
			mcstDataReader = mcstFindCmd.ExecuteReader();
			// With no matching row, or a first column that isn't an Int32, the row key keeps its
			// previous value.
			if (mcstDataReader.HasRows)
			{
				try
				{
					mcstDataReader.Read();
					vw[bv.axad(36886)] = mcstDataReader.GetInt32(0);
				}
				catch {}
			}
			mcstDataReader.Close();
			vw[bv.axad(36750)] = FrmMain.pdTimeStamp;
			BindingContext[mcvwMisc].EndCurrentEdit();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// The new row is committed to the view at once with an empty code, and its position is
		/// kept for ValidateNewCode. Clearing mInsertKey lets the next code typed be accepted.
		/// </summary>
		private void  AddNew()
		{
			mbCodeEntered = false;
			mbBindingChanged = true;
			mbInsert = true;
			BindingContext[mcvwMisc].AddNew();
			mInsertKey = string.Empty;
			BindingContext[mcvwMisc].EndCurrentEdit();
			mnCurrentCount = BindingContext[mcvwMisc].Position;
			aclpCboProcess.Select();
			RefreshToolBar(RefreshToolbarText.DisableAllExceptSaveEditRestore);
		}

		/// <summary>
		/// The key is read before the row leaves the view, because the view can no longer reach it
		/// afterwards. The database delete runs only for a row that had a key and isn't an unsaved
		/// insert; the key is appended to the command text. If the delete fails, the error is shown
		/// but the row stays out of the view.
		/// </summary>
		private void DeleteRec()
		{	
			int recno = -1;
			int CurrentPosition;
			if (BindingContext[mcvwMisc].Count > 0)
			{
				CurrentPosition = BindingContext[mcvwMisc].Position;
				recno = (int)mcvwMisc[CurrentPosition][bv.axad(36886)];
				BindingContext[mcvwMisc].RemoveAt(CurrentPosition);
			}
			if (recno != -1 && mbInsert == false)
			{	
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();

				mcstDeleteCmd.CommandText = bv.axad(997734) + recno;

				try
				{
					mcstDeleteCmd.ExecuteNonQuery();
				}
				catch (Exception er)
				{
					MessageBox.Show(er.Message, FrmMain.psTitle, MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}

				FrmMain.ConnectionStd.Close();
			}
			mbInsert = false;
			mbEditMode = false;
			mbBindingChanged = false;
			mbMouseDown = false;
			RefreshToolBar(savetxt);
		}
		private void EditSaveRec()
		{
			mbNewRecord = false;
			// Moving focus to the code combo validates the control that had focus, which pushes
			// its pending text into the bound row before the values are read.
			if (aclpCboProcess.Focused == false)
			{
				aclpCboProcess.Select();
			}
            // A row with a blank code is dropped rather than saved.
            if (string.IsNullOrEmpty(mcvwMisc[BindingContext[mcvwMisc].Position][bv.axad(4916)].ToString().Trim()))
            {
                BindingContext[mcvwMisc].RemoveAt(BindingContext[mcvwMisc].Position);
            }
            else if ((psGroupMainCode == bv.axad(71445) || psGroupMainCode == bv.axad(71432) ||
						psGroupMainCode == bv.axad(63614) || psGroupMainCode == bv.axad(96524)
						|| psGroupMainCode == bv.axad(29791) || psGroupMainCode == bv.axad(17597))
						&& agnCtrl.CheckAccount(aclpCboProcess.Text) == false)
            {
				agnCtrl.SendMessageBox(ErrorMessage.Invalid_Account_Code);
				aclpDGMisc.DataSource = null;
				
				if (BindingContext[mcvwMisc].Position != -1)
				{
					mcvwMisc[BindingContext[mcvwMisc].Position].Row.RejectChanges();
				}
				aclpDGMisc.DataSource = mcvwMisc;
            }
            else
            {
                BindingContext[mcvwMisc].EndCurrentEdit();
				vw = (DataRowView)BindingContext[mcvwMisc].Current;
				// Every saved row is stamped with the form's group code before the insert or
				// update reads it.
				vw[bv.axad(337894)] = psGroupMainCode;
				vw.EndEdit();
				FrmMain.pdTimeStamp = agnCtrl.GetTimeStamp();
				if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();

				if (mbInsert == true)
				{
					Misc_SyncInsert();
				}
				else
				{
					Misc_SyncUpdate();
				}
				FrmMain.ConnectionStd.Close();
                // Accepting changes on the whole table marks every row as unchanged, so a later
                // restore reverts only to this saved state.
                mcvwMisc.Table.AcceptChanges();
            }
			
			mbInsert = false;
			mbEditMode = false;
			mbBindingChanged = false;
			mbMouseDown = false;
			RefreshToolBar(savetxt);

		}
		/// <summary>
		/// Cancels the pending binding edit, then rejects the current row's changes. A row added by
		/// AddNew and never accepted is Added, so RejectChanges removes it from the table.
		/// </summary>
		private void EditRestoreRec()
		{
			mbBindingChanged = false;
			aclpDGMisc.DataSource = null;
			BindingContext[mcvwMisc].CancelCurrentEdit();
			if (BindingContext[mcvwMisc].Position != -1 )
			{
				mcvwMisc[BindingContext[mcvwMisc].Position].Row.RejectChanges();
			}
			aclpDGMisc.DataSource = mcvwMisc;
			mbInsert = false;
			mbEditMode = false;
			mbCodeEntered = false;
			mbMouseDown = false;
			RefreshToolBar(savetxt);
		}

		private void Procbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char leftKey = e.KeyChar;
			int down = 13;


			// Enter on a new row whose code isn't yet accepted validates it and moves on only if
			// it was accepted. Otherwise Enter selects the matching item and tabs forward, and any
			// other key is refused once the new code is fixed.
			if (leftKey == down)
			{
				if (mbInsert == true && mbCodeEntered == false)
				{
					ValidateNewCode();
					if (mbCodeEntered == true)
					{
						ProcessTabKey(true);
					}
					return;
				}
				aclpCboProcess.SelectedIndex = aclpCboProcess.FindString(aclpCboProcess.Text);
				ProcessTabKey(true);
			}
			else
			{
				if (mbInsert == true && string.IsNullOrEmpty(mInsertKey) == false)
				{
					agnCtrl.SendMessageBox(ErrorMessage.Can_not_change);
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// A selection change during an edit resolves the pending changes before the shared
		/// position moves.
		/// </summary>
		private void aclpCboProcess_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (mbEditMode == true && mbNewRecord == true)
			{
				ConfirmSave();
			}
		}

		private void ValidateNewCode()
		{
			if (string.IsNullOrEmpty(aclpCboProcess.Text))
			{
				return;
			}
			// FindStringExact ignores case, so if abc exists, ABC is rejected too. The new row's
			// own code is still empty, so it never matches itself.
			if (aclpCboProcess.FindStringExact(aclpCboProcess.Text) != -1)
			{
				agnCtrl.SendMessageBox(ErrorMessage.Existing_Code);
				aclpCboProcess.SelectedIndex = mnCurrentCount;
				aclpCboProcess.Text = "";
				aclpCboProcess.Select();
				return;
			}
			if (string.IsNullOrEmpty(mInsertKey) == false)
			{
				return;
			}
			mInsertKey = aclpCboProcess.Text;
			vw = (DataRowView)BindingContext[mcvwMisc].Current;
			vw[bv.axad(4916)] = aclpCboProcess.Text;
			vw[bv.axad(4525)] = psModule;
			vw[bv.axad(18204)] = psMainCode;
			mbCodeEntered = true;
		}

		/// <summary>
		/// Leaving the code combo during an insert validates the code just as Enter would.
		/// </summary>
		private void aclpCboProcess_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (mbInsert == true && mbCodeEntered == false)
			{
				ValidateNewCode();
			}
		}


		private void aclpCboProcess_Click(object sender, EventArgs e)
		{
			if (mbInsert == true && string.IsNullOrEmpty(mInsertKey) == false)
			{
				agnCtrl.SendMessageBox(ErrorMessage.Can_not_change);
			}
		}

		private void Procbox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The code combo's data source is mcvwMisc, so arrow keys during an insert would move
			// the shared position off the new row; they are suppressed.
			if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && mbInsert == true)
			{
				e.Handled = true;
			}
		}

		private void cboCC_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Only changes after a mouse press count as edits; the flag stays set until save,
            // restore or delete clears it.
            if (mbInsert == false && mbEditMode == false && mbMouseDown == true)
            {
                MiscEnableSaveRestore();
                mbBindingChanged = true;
            }
		}

		private void cboCC_MouseDown(object sender, MouseEventArgs e)
		{
			mbMouseDown = true;
		}

        /// <summary>
        /// Also handles SizeChanged. It reapplies saved control sizes after a font change, and
        /// Select(0, 0) clears the text selection in both combos.
        /// </summary>
        private void FrmMiscellaneousDep_Shown(object sender, System.EventArgs e)
        {
            if (FrmMain.pbFontChange)
                agnCtrl.ControlsSizeGet(this, mnFormWidth, mnFormHeight);

            aclpCboProcess.Select(0, 0);
            cboCC.Select(0, 0);
        }

	        protected override void WndProc(ref Message m)
		    {
		        const int WM_SYSCOMMAND = 0X112;
		        const int SC_RESTORE = 0xF120;
		        const int SC_MAXIMIZE = 0xF030;
		        if (m.Msg == WM_SYSCOMMAND)
		        {
		            // The low four bits of WParam are masked off before comparing, so 0xF122 &
		            // 0xFFF0 gives 0xF120, a restore. The result is stored in
		            // FrmMain.pbIsMaximized, which Load reads.
		            if (((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
		            {
		                FrmMain.pbIsMaximized = false;
		                if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)
		                    FrmMain.pbIsMaximized = true;
		            }
		        }

		        base.WndProc(ref m);
		    }
    }
	
}
