/*
 * Shows the open bank entries for one selected code and posts the current entry as a pair of
 * journal lines. The combo box supplies a code. ChangeBookCode or RefreshData then loads that
 * code's unprocessed rows into dsCommon1.Bank, and BankView feeds both the grid and the read-only
 * text boxes. BankView is filtered by the sign of Amount through the Credit/Debit radio buttons.
 * No control on this form starts a save: work runs when BackColorChanged fires a second time and
 * FrmMain.pToolBar names the action. Every method opens the shared FrmMain.ConnectionStd on demand
 * and closes it again.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	/// <summary>
	/// Life cycle: the constructor builds and labels the controls, and Load wires the commands and
	/// loads the first code. Closing saves the form state and sets flags on FrmMain. Every command
	/// here reuses the connection held by FrmMain.
	/// </summary>
	public class FrmBankCheckRT : MDIForm
	{ private ArrayList bankList = new ArrayList();
		/// <summary>
		/// View over dsCommon1.Bank. Its row filter keeps positive or negative amounts, and its
		/// current position picks the row that InsertData posts.
		/// </summary>
		private DataView BankView;
		/// <summary>
		/// Selects the still-open bank rows of the code held in AGLastBookCode. It is built in
		/// conSetInsertParameters and run by RefreshData and ChangeBookCode.
		/// </summary>
		private OdbcCommand CommStdBankRTList = new OdbcCommand();
		/// <summary>
		/// In the shown code this command only runs the distinct-code select in Load, whose rows go
		/// into dsAccounts.AccBalance.
		/// </summary>
		private OdbcCommand CommStdBankRTInsert = new OdbcCommand();
		/// <summary>
		/// Update that sets Processed and RT on one bank row. InsertData runs it between the two
		/// journal inserts.
		/// </summary>
		private OdbcCommand CommStdBankRTEdit = new OdbcCommand();
		/// <summary>
		/// Journal insert whose text and parameters come from gp.SetInsertCommand. InsertData runs
		/// it twice per save with the same booking number.
		/// </summary>
		private OdbcCommand CommAccountListInsert = new OdbcCommand();
		private ToolTip Tip = new ToolTip();
		/// <summary>
		/// Flips on each BackColorChanged, so the handler acts on only every second change.
		/// </summary>
		private Boolean BGotColor;
		/// <summary>
		/// Form size read right after InitializeForm. It is the baseline passed to gp for saving
		/// and restoring control sizes and form state.
		/// </summary>
		private int formwidth;
		private int formheight;
		/// <summary>
		/// Code last picked in CmbSelection. Both loaders bind it to the "?" placeholder, so a
		/// reload after a save fetches the same code again.
		/// </summary>
		private string AGLastBookCode;
		/// <summary>
		/// Captured in Load and written back each time the BackColorChanged handler acts.
		/// </summary>
		private Color MyBackColor;
		private GeneralPurpose gp = new GeneralPurpose();


		/// <summary>
		/// Toolbar mode applied whenever the form is entered or reloaded. Load sets it to
		/// DisableAllExceptSave.
		/// </summary>
		private LorveNiaEnum.RefreshToolbarText TbrRefresh; 
		/// <summary>
		/// Sorted by Account_Number over dsAccounts.AccBalance, the table that Load fills with the
		/// distinct open codes.
		/// </summary>
		private DataView AccountView;
		private System.Windows.Forms.ComboBox CmbSelection;
		private System.Windows.Forms.DateTimePicker DTPDate;
		private System.Windows.Forms.TextBox TxtNumber;
		private System.Windows.Forms.TextBox TxtAccount;
		private System.Windows.Forms.TextBox TxtRemarks;
		private System.Windows.Forms.RadioButton RBtnDebit;
		private System.Windows.Forms.RadioButton RBtnCredit;
		private System.Windows.Forms.Label LabelBookingCode;
		private System.Windows.Forms.Label LabelDate;
		private System.Windows.Forms.Label LabelTransNumber;
		private System.Windows.Forms.Label LabelAccount;
		private System.Windows.Forms.Label LabelSelection;


		private System.Windows.Forms.Label LabelRemarks;

		private System.Windows.Forms.TextBox TxtCode;
		private DataView BalanceView;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private dsAccount dsAccounts;
		private DevExpress.XtraGrid.GridControl GridBankRT;
		private DevExpress.XtraGrid.Views.Grid.GridView gboBankRT;
		private DevExpress.XtraGrid.Columns.GridColumn Account_Number;
		private DevExpress.XtraGrid.Columns.GridColumn Account_Name;
		private DevExpress.XtraGrid.Columns.GridColumn Remarks;
		private DevExpress.XtraGrid.Columns.GridColumn Amount;
		private DevExpress.XtraGrid.Columns.GridColumn Balance;
		private System.Windows.Forms.Panel panelFilter;
		private dsCommon dsCommon1;
		private OdbcCommand commAccountList;
		private System.ComponentModel.Container components = null;

		public FrmBankCheckRT()
		{
			// InitializeForm must run first, because LoadLabel and the lines below write to the
			// controls it creates.
			InitializeForm();
			LoadLabel();
			this.BackColor     = FrmMain.pcSkillColor;
			// Read after InitializeForm, so the stored width and height are the designed size and
			// not a size set later by the user or by restored form state.
			formwidth             = this.Width;
			formheight            = this.Height;
			// Points F1 help at the shared help file. The topic keyword is set in InitializeForm.
			helpProvider1.HelpNamespace = FrmMain.pszHelpFile;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the component container. The base call then disposes
			// the form and its controls.
			if ( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose(disposing);
		}
 
		private void InitializeForm()
		{
			// Builds every control, view and dataset and wires the event handlers. The resource
			// manager supplies only the form icon.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBankCheckRT));
			this.BankView = new System.Data.DataView();
			this.dsCommon1 = new LorveNia.dsCommon();
			this.BalanceView = new System.Data.DataView();
			this.dsAccounts = new LorveNia.dsAccount();
			this.commAccountList = new System.Data.Odbc.OdbcCommand();
			this.TxtCode = new System.Windows.Forms.TextBox();
			this.LabelBookingCode = new System.Windows.Forms.Label();
			this.LabelDate = new System.Windows.Forms.Label();
			this.LabelTransNumber = new System.Windows.Forms.Label();
			this.LabelAccount = new System.Windows.Forms.Label();
			this.LabelSelection = new System.Windows.Forms.Label();
			this.LabelRemarks = new System.Windows.Forms.Label();
			this.RBtnDebit = new System.Windows.Forms.RadioButton();
			this.RBtnCredit = new System.Windows.Forms.RadioButton();
			this.TxtRemarks = new System.Windows.Forms.TextBox();
			this.TxtAccount = new System.Windows.Forms.TextBox();
			this.TxtNumber = new System.Windows.Forms.TextBox();
			this.DTPDate = new System.Windows.Forms.DateTimePicker();
			this.CmbSelection = new System.Windows.Forms.ComboBox();
			this.AccountView = new System.Data.DataView();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.GridBankRT = new DevExpress.XtraGrid.GridControl();
			this.gboBankRT = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Account_Number = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Amount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Account_Name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Remarks = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Balance = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelFilter = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.BankView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BalanceView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AccountView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridBankRT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gboBankRT)).BeginInit();
			// Layout is suspended while controls are sized and added, and resumed at the end, so
			// the panel and form lay out once instead of after each change.
			this.panelFilter.SuspendLayout();
			this.SuspendLayout();
			// 
			// BankView
			// 
			this.BankView.AllowDelete = false;
			// With AllowNew and AllowDelete off, neither the grid nor the bound controls can add
			// or remove rows through this view. Rows change only when the table is reloaded.
			this.BankView.AllowNew = false;
			this.BankView.Table = this.dsCommon1.Bank;
			// 
			// dsCommon1
			// 
			this.dsCommon1.DataSetName = "dsCommon";
			this.dsCommon1.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// BalanceView
			// 
			this.BalanceView.AllowDelete = false;
			this.BalanceView.AllowNew = false;
			this.BalanceView.Table = this.dsAccounts.GLMast;
			// 
			// dsAccounts
			// 
			this.dsAccounts.DataSetName = "dsAccounts";
			this.dsAccounts.Locale = new System.Globalization.CultureInfo("en-US");
			this.dsAccounts.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// TxtCode
			// 
			this.TxtCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BankView, "Code", true));
			this.TxtCode.Enabled = false;
			this.TxtCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.TxtCode.Location = new System.Drawing.Point(166, 42);
			this.TxtCode.Name = "TxtCode";
			this.TxtCode.Size = new System.Drawing.Size(164, 26);
			this.TxtCode.TabIndex = 14;
			this.TxtCode.TabStop = false;
			// Reformats the bound Code text whenever the current row changes; see
			// TxtCode_TextChanged.
			this.TxtCode.TextChanged += new System.EventHandler(this.TxtCode_TextChanged);
			// 
			// LabelBookingCode
			// 
			this.LabelBookingCode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.LabelBookingCode.Location = new System.Drawing.Point(335, 103);
			this.LabelBookingCode.Name = "LabelBookingCode";
			this.LabelBookingCode.Size = new System.Drawing.Size(117, 20);
			this.LabelBookingCode.TabIndex = 13;
			this.LabelBookingCode.Text = "LabelBookingCode";
			this.LabelBookingCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelDate
			// 
			this.LabelDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.LabelDate.Location = new System.Drawing.Point(335, 71);
			this.LabelDate.Name = "LabelDate";
			this.LabelDate.Size = new System.Drawing.Size(117, 20);
			this.LabelDate.TabIndex = 12;
			this.LabelDate.Text = "LabelDate";
			this.LabelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelTransNumber
			// 
			this.LabelTransNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.LabelTransNumber.Location = new System.Drawing.Point(12, 104);
			this.LabelTransNumber.Name = "LabelTransNumber";
			this.LabelTransNumber.Size = new System.Drawing.Size(149, 20);
			this.LabelTransNumber.TabIndex = 11;
			this.LabelTransNumber.Text = "LabelTransNumber";
			this.LabelTransNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelAccount
			// 
			this.LabelAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.LabelAccount.Location = new System.Drawing.Point(12, 75);
			this.LabelAccount.Name = "LabelAccount";
			this.LabelAccount.Size = new System.Drawing.Size(149, 20);
			this.LabelAccount.TabIndex = 10;
			this.LabelAccount.Text = "LabelAccount";
			this.LabelAccount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelSelection
			// 
			this.LabelSelection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.LabelSelection.Location = new System.Drawing.Point(12, 45);
			this.LabelSelection.Name = "LabelSelection";
			this.LabelSelection.Size = new System.Drawing.Size(149, 20);
			this.LabelSelection.TabIndex = 9;
			this.LabelSelection.Text = "LabelSelection";
			this.LabelSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LabelRemarks
			// 
			this.LabelRemarks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.LabelRemarks.Location = new System.Drawing.Point(12, 12);
			this.LabelRemarks.Name = "LabelRemarks";
			this.LabelRemarks.Size = new System.Drawing.Size(149, 20);
			this.LabelRemarks.TabIndex = 8;
			this.LabelRemarks.Text = "LabelRemarks";
			this.LabelRemarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RBtnDebit
			// 
			this.RBtnDebit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.RBtnDebit.Location = new System.Drawing.Point(456, 43);
			this.RBtnDebit.Name = "RBtnDebit";
			this.RBtnDebit.Size = new System.Drawing.Size(148, 20);
			this.RBtnDebit.TabIndex = 7;
			this.RBtnDebit.Text = "RBtnDebit";
			// 
			// RBtnCredit
			// 
			this.RBtnCredit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.RBtnCredit.Location = new System.Drawing.Point(456, 15);
			this.RBtnCredit.Name = "RBtnCredit";
			this.RBtnCredit.Size = new System.Drawing.Size(148, 20);
			this.RBtnCredit.TabIndex = 6;
			this.RBtnCredit.Text = "RBtnCredit";
			// Only the credit button is hooked. Both buttons sit in the same panel, so checking
			// either one unchecks the other and raises this event. One handler therefore covers
			// both directions.
			this.RBtnCredit.CheckedChanged += new System.EventHandler(this.RBtnCredit_CheckedChanged);
			// 
			// TxtRemarks
			// 
			this.TxtRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BankView, "Remarks", true));
			this.TxtRemarks.Enabled = false;
			this.TxtRemarks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.TxtRemarks.Location = new System.Drawing.Point(457, 70);
			this.TxtRemarks.Name = "TxtRemarks";
			this.TxtRemarks.Size = new System.Drawing.Size(140, 26);
			this.TxtRemarks.TabIndex = 5;
			this.TxtRemarks.TabStop = false;
			// 
			// TxtAccount
			// 
			this.TxtAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BankView, "Account_Number", true));
			this.TxtAccount.Enabled = false;
			this.TxtAccount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.TxtAccount.Location = new System.Drawing.Point(166, 102);
			this.TxtAccount.Name = "TxtAccount";
			this.TxtAccount.Size = new System.Drawing.Size(164, 26);
			this.TxtAccount.TabIndex = 4;
			this.TxtAccount.TabStop = false;
			// 
			// TxtNumber
			// 
			this.TxtNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BankView, "Amount", true));
			this.TxtNumber.Enabled = false;
			this.TxtNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.TxtNumber.Location = new System.Drawing.Point(166, 72);
			this.TxtNumber.Name = "TxtNumber";
			this.TxtNumber.Size = new System.Drawing.Size(164, 26);
			this.TxtNumber.TabIndex = 3;
			this.TxtNumber.TabStop = false;
			this.TxtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TxtNumber.TextChanged += new System.EventHandler(this.TxtNumber_TextChanged);
			// 
			// DTPDate
			// 
			this.DTPDate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.DTPDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DTPDate.Location = new System.Drawing.Point(457, 100);
			this.DTPDate.Name = "DTPDate";
			this.DTPDate.Size = new System.Drawing.Size(140, 26);
			this.DTPDate.TabIndex = 2;
			// The design value is replaced in Load by FrmMain.pdDate. The picked date becomes
			// @date2 on both journal lines.
			this.DTPDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
			// 
			// CmbSelection
			// 
			this.CmbSelection.DisplayMember = "CodeName";
			this.CmbSelection.DropDownWidth = 350;
			this.CmbSelection.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.CmbSelection.Location = new System.Drawing.Point(166, 10);
			this.CmbSelection.Name = "CmbSelection";
			this.CmbSelection.Size = new System.Drawing.Size(185, 26);
			this.CmbSelection.TabIndex = 0;
			this.CmbSelection.Text = "CmbSelection";
			this.CmbSelection.ValueMember = "Code";
			this.CmbSelection.SelectedIndexChanged += new System.EventHandler(this.CmbSelection_SelectedIndexChanged);
			// 
			// AccountView
			// 
			this.AccountView.Sort = "Account_Number";
			this.AccountView.Table = this.dsAccounts.AccBalance;
			// 
			// GridBankRT
			// 
			this.GridBankRT.DataSource = this.BankView;
			this.GridBankRT.Location = new System.Drawing.Point(21, 157);
			this.GridBankRT.MainView = this.gboBankRT;
			this.GridBankRT.Name = "GridBankRT";
			this.GridBankRT.Size = new System.Drawing.Size(612, 212);
			this.GridBankRT.TabIndex = 9;
			this.GridBankRT.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gboBankRT});
			// 
			// gboBankRT
			// 
			this.gboBankRT.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Account_Number,
            this.Amount,
            this.Account_Name,
            this.Remarks,
            this.Balance});
			this.gboBankRT.GridControl = this.GridBankRT;
			this.gboBankRT.Name = "gboBankRT";
			this.gboBankRT.OptionsView.ShowGroupPanel = false;
			// 
			// Account_Number
			// 
			this.Account_Number.Caption = "Account_Number";
			this.Account_Number.FieldName = "Remarks";
			this.Account_Number.Name = "Account_Number";
			this.Account_Number.Visible = true;
			this.Account_Number.VisibleIndex = 0;
			// 
			// Amount
			// 
			this.Amount.Caption = "Amount";
			this.Amount.DisplayFormat.FormatString = "g";
			this.Amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.Amount.FieldName = "Code";
			this.Amount.Name = "Amount";
			this.Amount.Visible = true;
			this.Amount.VisibleIndex = 1;
			// 
			// Account_Name
			// 
			this.Account_Name.Caption = "Account_Name";
			this.Account_Name.FieldName = "Account_Name";
			this.Account_Name.Name = "Account_Name";
			this.Account_Name.Visible = true;
			this.Account_Name.VisibleIndex = 2;
			// 
			// Remarks
			// 
			this.Remarks.Caption = "Remarks";
			this.Remarks.FieldName = "Account_Number";
			this.Remarks.Name = "Remarks";
			this.Remarks.Visible = true;
			this.Remarks.VisibleIndex = 3;
			// 
			// Balance
			// 
			this.Balance.AppearanceCell.Options.UseTextOptions = true;
			this.Balance.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.Balance.Caption = "Balance";
			// Shows Amount with thousands grouping and two decimals, so 1234.5 appears as 1,234.50
			// in a culture that uses a comma for grouping and a dot for decimals.
			this.Balance.DisplayFormat.FormatString = "#,##0.00";
			this.Balance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.Balance.FieldName = "Amount";
			this.Balance.Name = "Balance";
			this.Balance.Visible = true;
			this.Balance.VisibleIndex = 4;
			// 
			// panelFilter
			// 
			this.panelFilter.BackColor = System.Drawing.Color.Transparent;
			this.panelFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelFilter.Controls.Add(this.TxtCode);
			this.panelFilter.Controls.Add(this.LabelRemarks);
			this.panelFilter.Controls.Add(this.LabelSelection);
			this.panelFilter.Controls.Add(this.TxtAccount);
			this.panelFilter.Controls.Add(this.LabelDate);
			this.panelFilter.Controls.Add(this.CmbSelection);
			this.panelFilter.Controls.Add(this.DTPDate);
			this.panelFilter.Controls.Add(this.LabelTransNumber);
			this.panelFilter.Controls.Add(this.TxtRemarks);
			this.panelFilter.Controls.Add(this.RBtnDebit);
			this.panelFilter.Controls.Add(this.RBtnCredit);
			this.panelFilter.Controls.Add(this.LabelAccount);
			this.panelFilter.Controls.Add(this.TxtNumber);
			this.panelFilter.Controls.Add(this.LabelBookingCode);
			this.panelFilter.Location = new System.Drawing.Point(21, 12);
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.Size = new System.Drawing.Size(612, 139);
			this.panelFilter.TabIndex = 13;
			// 
			// FrmBankCheckRT
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// Client area of the form. The constructor then reads the resulting outer size into
			// formwidth and formheight.
			this.ClientSize = new System.Drawing.Size(655, 381);
			this.Controls.Add(this.panelFilter);
			this.Controls.Add(this.GridBankRT);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			// F1 opens the BankRT.htm topic of the help file set in the constructor.
			this.helpProvider1.SetHelpKeyword(this, "BankRT.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmBankCheckRT";
			this.helpProvider1.SetShowHelp(this, true);
			this.Tag = "427";
			this.Text = "Bank Check / RT";
			// Closing, Load, Shown, Enter, BackColorChanged and Paint drive this form. SizeChanged
			// is hooked later, in Load.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmBankCheckRT_Closing);
			this.Load += new System.EventHandler(this.FrmBankCheckRT_Load);
			this.Shown += new System.EventHandler(this.FrmBankCheckRT_Shown);
			this.Enter += new System.EventHandler(this.FrmBankCheckRT_Enter);
			this.BackColorChanged += new System.EventHandler(this.FrmBankCheckRT_BackColorChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MyPaint);
			((System.ComponentModel.ISupportInitialize)(this.BankView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BalanceView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AccountView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridBankRT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gboBankRT)).EndInit();
			this.panelFilter.ResumeLayout(false);
			this.panelFilter.PerformLayout();
			// Resumes the form's layout after the panel's, so both lay out with their final
			// contents.
			this.ResumeLayout(false);

		}
		#region Form load and close

		private void FrmBankCheckRT_Load(object sender, System.EventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView view = gboBankRT;
			// Applies the application-wide grid font to the grid view.
			FrmMain.SetGridViewFont(view);
			// Fills bankList before it is bound below, so the combo receives its codes in one
			// step.
			gp.SetComboBoxData("Bank", bankList);
			// The commands need their connection, text and parameters before the combo is bound.
			// Binding a filled list can select the first item and raise SelectedIndexChanged,
			// which already runs the list query with @code.
			conSetInsertParameters();
			CmbSelection.DataSource = bankList;
			
			// English picks CodeName and any other language picks CodeName2, so the distinct codes
			// carry names in the user's language.
			if(FrmMain.psLanguage == "EN" )
				CommStdBankRTInsert.CommandText = "SELECT DISTINCT Code, CodeName FROM dbo.Bank WHERE (Processed = 0) ORDER BY Code";
			else
				CommStdBankRTInsert.CommandText = "SELECT DISTINCT Code, CodeName2 FROM dbo.Bank WHERE (Processed = 0) ORDER BY Code";
			// The shared connection is opened only if it is closed, and it is closed again right
			// after. Every loader in this form follows this pattern.
			if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			
			try
			{
				// Reads the rows into AccBalance. Any error is caught and dropped, leaving the
				// table as it was.
				dsAccounts.AccBalance.Load(CommStdBankRTInsert.ExecuteReader());
			}
			catch{}
			FrmMain.ConnectionStd.Close();

			// The posting date defaults to the application's working date.
			DTPDate.Value  = FrmMain.pdDate;
			// If this changes the index, the selection handler runs and loads the rows of the
			// first code.
			CmbSelection.SelectedIndex      = 0;
			// Credit is the starting direction. If this changes the check, CheckedChanged applies
			// the Amount >= 0 filter.
			RBtnCredit.Checked   = true;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// Stored after the constructor set the skin color, so BackColorChanged can put that
			// color back.
			MyBackColor     = this.BackColor;
			TbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAllExceptSave;
			// Every resize reruns the Shown handler, which rescales controls when a font change is
			// active.
			this.SizeChanged += new System.EventHandler(this.FrmBankCheckRT_Shown);
			// Restores the state that gp.SaveFormState stores in Closing.
			gp.GetFormState(this);
			// When FrmMain records a maximized state, the Shown handler runs at once so controls
			// are rescaled before display.
			if(FrmMain.pbIsMaximized)
				this.FrmBankCheckRT_Shown(this, new System.EventArgs());
		}

		public void LoadLabel()
		{
			// Every label and caption text comes from FrmMain.GetWord by key, so the texts follow
			// the chosen language.
			LabelRemarks.Text     = FrmMain.GetWord("531861");
			LabelSelection.Text      = FrmMain.GetWord("531943");
			LabelAccount.Text     = FrmMain.GetWord("52640");
			LabelTransNumber.Text = FrmMain.GetWord("7442");
			LabelDate.Text        = FrmMain.GetWord("52652");
			LabelBookingCode.Text = FrmMain.GetWord("52641");
			RBtnCredit.Text       = FrmMain.GetWord("52646");
			RBtnDebit.Text	  = FrmMain.GetWord("52647");
			Account_Number.Caption = FrmMain.GetWord("52652");
			Account_Name.Caption = FrmMain.GetWord("106123");
			// The Remarks column caption copies the transaction-number label. FilterValue later
			// rewrites both together when the direction changes.
			Remarks.Caption      = LabelTransNumber.Text;
			Balance.Caption      = FrmMain.GetWord("52640");
			Amount.Caption       = FrmMain.GetWord("531943");
			gboBankRT.ViewCaption = FrmMain.GetWord("52416");

			// With a font change active, control sizes are saved against formwidth and formheight
			// for later rescaling by ControlsSizeGet.
			if (FrmMain.pbFontChange == true)
				gp.ControlsSizeSave(this, formwidth, formheight);
		}

		private void FrmBankCheckRT_Enter(object sender, System.EventArgs e)
		{
			// Each time the form is entered, the toolbar is reset to TbrRefresh and the
			// record-count status text is cleared. ChangeBookCode sets that text again.
			RefreshToolbar(TbrRefresh);
			FrmMain.toolStripStatusLabel2.Text = "";
		}

		#endregion

		#region otherMethods
		private void conSetInsertParameters()
		{
			// All four commands share FrmMain.ConnectionStd, so each must be enlisted in any
			// transaction open on it before it runs.
			CommStdBankRTList.Connection= FrmMain.ConnectionStd;
			CommStdBankRTInsert.Connection = FrmMain.ConnectionStd;
			CommStdBankRTEdit.Connection = FrmMain.ConnectionStd;
			CommAccountListInsert.Connection = FrmMain.ConnectionStd;
			// InsertData later sets parameters by name: @employee_id, @date, @date2,
			// @account_number, @account_name, @remarks, @reference, @debit, AddNumber, @currency,
			// @transfer and @timestamp. The command built here must hold all of them, or that
			// lookup throws.
			gp.SetInsertCommand("AddNumber", CommAccountListInsert);

			// Lists only bank rows that are still open: Processed, BankOB, Receive and RT must all
			// equal FrmMain.pszFalse. The "@code" parameter added below fills the "?" placeholder,
			// so the chosen code narrows this query.
			CommStdBankRTList.CommandText       = "SELECT  Code, CodeName,CodeName2, Code_Number, Date, Account_Number, Bank_Account, Amount, Remarks, TimeStamp FROM dbo.Bank WHERE Processed = " + FrmMain.pszFalse + " AND BankOB = " + FrmMain.pszFalse + " AND Receive = " + FrmMain.pszFalse + " AND RT = "  + FrmMain.pszFalse + " AND Code = ? ORDER BY Code";
			// The code is passed as a bound value, while the pszFalse flags above are written into
			// the SQL text.
			CommStdBankRTList.Parameters.Add(new OdbcParameter("@code", OdbcType.NVarChar, 13));

			// ODBC binds "?" placeholders by position, not by name. The parameters must therefore
			// be added in this order: processed, rt, timestamp, employee_id, timestamp,
			// Code_Number. The list added below follows that order.
			CommStdBankRTEdit.CommandText     = "UPDATE dbo.Bank SET Processed = ?, RT = ?, TimeStamp = ? WHERE (Employee_ID = ?) AND (TimeStamp = ?) AND (Code_Number = ?)";
			CommStdBankRTEdit.Parameters.Add(new OdbcParameter("@processed", OdbcType.Bit, 0));
			CommStdBankRTEdit.Parameters.Add(new OdbcParameter("@rt", OdbcType.Bit, 0));
			CommStdBankRTEdit.Parameters.Add(new OdbcParameter("@timestamp", OdbcType.DateTime));
			CommStdBankRTEdit.Parameters.Add(new OdbcParameter("@employee_id", OdbcType.NVarChar, 10));
			CommStdBankRTEdit.Parameters.Add(new OdbcParameter("@oldtimestamp", OdbcType.DateTime));
			CommStdBankRTEdit.Parameters.Add(new OdbcParameter("Code_Number", OdbcType.Int));
		}

		private void InsertCancelOB()
		{

		}

		/// <summary>
		/// Hands the form and the toolbar mode to gp.RefreshColor.
		/// </summary>
		private void RefreshToolbar(LorveNiaEnum.RefreshToolbarText toolbartext)
		{
			gp.RefreshColor(this, toolbartext, "");
		}

		/// <summary>
		/// Assigns AliceBlue to the parent and then its old color. Each assignment that changes the
		/// color raises the parent's BackColorChanged, so a parent that is not already AliceBlue
		/// sees two changes and ends with its own color. A parent already AliceBlue sees none.
		/// </summary>
		private void SetBackColor()
		{
			Color oldColor = this.ParentForm.BackColor;
			this.ParentForm.BackColor = Color.AliceBlue;
			this.ParentForm.BackColor = oldColor;
		}

		private void FrmBankCheckRT_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Form state is saved first, while the form and its controls are still intact.
			gp.SaveFormState(this, formwidth, formheight);
			InsertCancelOB();
			// Tells FrmMain to refresh its menu for the bank-return function and to disable the
			// whole toolbar.
			FrmMain.pbMenu       = true;
			FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionBankReturn;
			FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
			// Runs before Dispose because it reads ParentForm, which must still be set.
			SetBackColor();
			this.Dispose();
		}

		/// <summary>
		/// Parses the text with the current culture and writes it back with grouping and two
		/// decimals. Text that does not parse, such as an empty box, is left as it is. Writing Text
		/// raises this handler again, but the formatted string parses back to the same value and
		/// yields the same string. For example, "1500" becomes "1,500.00" in a culture with comma
		/// grouping and a dot decimal.
		/// </summary>
		private void TxtNumber_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txtbox = (TextBox) sender;
			try
			{
				double value = double.Parse(txtbox.Text);
				txtbox.Text = value.ToString("#,##0.00");
			}
			catch{}
		}

		/// <summary>
		/// If the bound Code text parses as a date in the current culture, it is replaced by that
		/// date's long date string. Text that does not parse is left as it is.
		/// </summary>
		private void TxtCode_TextChanged(object sender, System.EventArgs e)
		{
			TextBox txtbox = (TextBox) sender;
			try
			{
				System.DateTime date = System.DateTime.Parse(txtbox.Text);
				txtbox.Text = date.ToLongDateString();
			}
			catch{}
		}

		/// <summary>
		/// The first change of each pair only sets BGotColor and returns. The second resets the
		/// flag, restores MyBackColor and acts on FrmMain.pToolBar.
		/// </summary>
		private void FrmBankCheckRT_BackColorChanged(object sender, System.EventArgs e)
		{
			if (BGotColor == false)
			{
				BGotColor = true;
				return;
			}
			// The flag is cleared before BackColor is written. If that write raises this event
			// again, it counts as the first change of a new pair.
			BGotColor   = false;
			this.BackColor=MyBackColor;

			switch (FrmMain.pToolBar)
			{
				case LorveNiaEnum.TableMovementText.RecordSave:
					// Save posts the current row; see InsertData.
					InsertData();
					break;
				case LorveNiaEnum.TableMovementText.RecordEdit:
					if (BankView.Count == 0)	//no data		
						break;
					break;
				case LorveNiaEnum.TableMovementText.RecordRestore:
					// Restore reloads the rows of the current code.
					RefreshData();
					break;
			}
		}
		#endregion

		#region Refreshdata, Updatedata and Insertdata
		/// <summary>
		/// Posts the entry under the current BankView position as a pair of journal lines that
		/// share one booking number and one timestamp, and marks that bank row as processed.
		/// Nothing happens when the view has no current row (position -1). The three statements run
		/// one after another on FrmMain.ConnectionStd in one transaction. Each one catches and shows
		/// its own error; after a failure the steps left are skipped and nothing is committed.
		/// </summary>
		private void InsertData()
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Position of BankView's currency manager in this form's BindingContext, the one the
			// bound text boxes follow. A value of -1 means there is no row, for example when the
			// filter hides every row.
			int intPosition = this.BindingContext[BankView].Position;
			string pszAccountCode = "";

			if (intPosition != -1)
			{
				// One timestamp, shared by both journal lines and written as the bank row's new
				// TimeStamp.
				FrmMain.pdTimeStamp = gp.GetTimeStamp();
				
				if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
					FrmMain.ConnectionStd.Open();		
				bool bSaveOk = true;
				// Both commands that run are given the transaction, because an ODBC command on a
				// connection with a pending local transaction fails unless its Transaction is set
				// to it.
				FrmMain.pTransaction = FrmMain.ConnectionStd.BeginTransaction(IsolationLevel.ReadCommitted);
				CommAccountListInsert.Transaction = FrmMain.pTransaction;
				CommStdBankRTEdit.Transaction = FrmMain.pTransaction;

				CommStdBankRTEdit.Parameters["@processed"].Value = true;
				CommStdBankRTEdit.Parameters["@rt"].Value = true;
				CommStdBankRTEdit.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;       
				CommStdBankRTEdit.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;	
				// The old TimeStamp and Code_Number pick the row. The update matches only while
				// the stored TimeStamp still equals the value read at load and Employee_ID equals
				// the current user.
				CommStdBankRTEdit.Parameters["@oldtimestamp"].Value = BankView[intPosition]["TimeStamp"];
				CommStdBankRTEdit.Parameters["Code_Number"].Value = BankView[intPosition]["Code_Number"];			
				
				// The remarks text is the translated prefix, then " - ", then the row's own
				// remarks. For example, prefix P and remarks Deposit give "P - Deposit".
				string pszRemarks = FrmMain.GetWord("52529") + " - " + BankView[intPosition]["Remarks"].ToString();
				// One booking number is drawn before either insert and reused by both lines, which
				// ties the two lines together.
				string pszNumber  = gp.GetNewNumber("Booking");

				#region Debit
				try
				{
					CommAccountListInsert.Parameters["@employee_id"].Value = FrmMain.psEmployee_id; 
                    CommAccountListInsert.Parameters["@date"].Value = BankView[intPosition]["Date"];
                    CommAccountListInsert.Parameters["@date2"].Value = DTPDate.Value.Date;
					// The direction sets the accounts. With Credit checked, the debit line goes to
					// Account_Number and the credit line to Bank_Account; with Debit checked the
					// two are swapped. For a row with Account_Number A, Bank_Account B and Amount
					// 100, Credit gives a debit to A of 100 and a credit to B of 100.
					if(RBtnCredit.Checked)
						pszAccountCode = BankView[intPosition]["Account_Number"].ToString().Trim();
					else
						pszAccountCode = BankView[intPosition]["Bank_Account"].ToString().Trim();
					CommAccountListInsert.Parameters["@account_number"].Value = pszAccountCode;					
					// The account name comes from FrmMain.GetAccountName for the trimmed code.
					CommAccountListInsert.Parameters["@account_name"].Value =  FrmMain.GetAccountName(pszAccountCode);
					CommAccountListInsert.Parameters["@remarks"].Value =  pszRemarks;
					// On this line the amount goes in @debit with @reference set to 0. The credit
					// line puts the amount in @reference and 0 in @debit.
					CommAccountListInsert.Parameters["@reference"].Value = 0;
					CommAccountListInsert.Parameters["@debit"].Value = BankView[intPosition]["Amount"];
					CommAccountListInsert.Parameters["AddNumber"].Value = pszNumber;
					// The debit line carries "IDR" in @currency and @transfer, while the credit
					// line sets both to empty strings.
					CommAccountListInsert.Parameters["@currency"].Value = "IDR";
					CommAccountListInsert.Parameters["@transfer"].Value = "IDR";
					CommAccountListInsert.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;
					CommAccountListInsert.ExecuteNonQuery();
				}
				catch (System.Exception except)
				{
					bSaveOk = false;
					System.Windows.Forms.MessageBox.Show(except.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
				#endregion

				#region Update Bankcheck table
				// The if governs the whole try-catch that follows, so after an earlier failure the
				// update is neither run nor reported.
				if (bSaveOk)
				try
				{
					// The bank row is marked processed between the two journal lines. If the
					// credit insert then fails, the flag is rolled back with the debit line.
					CommStdBankRTEdit.ExecuteNonQuery();
				}
				catch (System.Exception except)
				{
					bSaveOk = false;
					System.Windows.Forms.MessageBox.Show(except.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
				#endregion

				#region Credit
				// As with the update, the if covers the whole try-catch, so the credit line runs
				// only when the debit line and the flag update both succeeded.
				if (bSaveOk)
				try
				{
					CommAccountListInsert.Parameters["@employee_id"].Value = FrmMain.psEmployee_id;
                    CommAccountListInsert.Parameters["@date"].Value = BankView[intPosition]["Date"];
                    CommAccountListInsert.Parameters["@date2"].Value = DTPDate.Value.Date;
					if(RBtnCredit.Checked)
						pszAccountCode = BankView[intPosition]["Bank_Account"].ToString().Trim();
					else
						pszAccountCode = BankView[intPosition]["Account_Number"].ToString().Trim();
					CommAccountListInsert.Parameters["@account_number"].Value = pszAccountCode;			
					CommAccountListInsert.Parameters["@account_name"].Value =  FrmMain.GetAccountName(pszAccountCode);
					CommAccountListInsert.Parameters["@remarks"].Value =  pszRemarks;
					CommAccountListInsert.Parameters["@reference"].Value = BankView[intPosition]["Amount"];
					CommAccountListInsert.Parameters["@debit"].Value = 0;
					CommAccountListInsert.Parameters["AddNumber"].Value = pszNumber;
					CommAccountListInsert.Parameters["@currency"].Value = "";
					CommAccountListInsert.Parameters["@transfer"].Value = "";
					CommAccountListInsert.Parameters["@timestamp"].Value = FrmMain.pdTimeStamp;
					CommAccountListInsert.ExecuteNonQuery();
				}
				catch (System.Exception except)
				{
					bSaveOk = false;
					System.Windows.Forms.MessageBox.Show(except.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
				#endregion
				// All three statements stand or fall together. The transaction commits only if
				// every step ran; otherwise the debit line and the processed flag are undone.
				if (bSaveOk)
					FrmMain.pTransaction.Commit();
				else
					FrmMain.pTransaction.Rollback();
				FrmMain.ConnectionStd.Close();

				// Reloads after either commit or rollback. A committed row is now Processed, so it
				// drops out of the list query; a rolled-back row stays.
				RefreshData();
			}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void RefreshData()
		{
			// The rows are cleared only when the table holds something. The Load below then appends
			// to an empty table, so rows from an earlier load are not doubled.
			if ( dsCommon1.Bank.Rows.Count > 0 )
				dsCommon1.Bank.Clear();
			// Reuses the last selected code.
			CommStdBankRTList.Parameters["@code"].Value = AGLastBookCode;
			if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
		
			try
			{
				// A read error is caught and dropped, leaving the table empty after the clear
				// above.
				dsCommon1.Bank.Load(CommStdBankRTList.ExecuteReader());
			}
			catch{}
			FrmMain.ConnectionStd.Close();

			// Reapplies the direction filter and the matching captions, then resets the toolbar.
			FilterValue();
			RefreshToolbar(TbrRefresh);
		}

		private void CmbSelection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// With no selection, SelectedValue is null and ToString throws. The catch then
				// leaves AGLastBookCode and the loaded rows unchanged.
				AGLastBookCode = CmbSelection.SelectedValue.ToString();					
				ChangeBookCode();
			}
			catch{}
		}

		/// <summary>
		/// Credit keeps rows with Amount &gt;= 0 and Debit keeps rows with Amount &lt;= 0, so a
		/// zero amount appears under both. For example, amounts 500, -200 and 0 show 500 and 0 for
		/// Credit, and -200 and 0 for Debit. The transaction-number label and the Remarks column
		/// caption switch words with the direction.
		/// </summary>
		private void FilterValue()
		{
			if (RBtnCredit.Checked)
			{
				BankView.RowFilter	= "Amount >= 0";
				LabelTransNumber.Text 	= FrmMain.GetWord("7442");
			}
			else
			{
				BankView.RowFilter	= "Amount <= 0";
				LabelTransNumber.Text 	= FrmMain.GetWord("502717");
			}
			Remarks.Caption	= LabelTransNumber.Text;
		}

		private void RBtnCredit_CheckedChanged(object sender, System.EventArgs e)
		{
			FilterValue();
		}

		/// <summary>
		/// Performs the same reload as RefreshData for a newly chosen code, adding a wait cursor
		/// and a record-count status text.
		/// </summary>
		private void ChangeBookCode()
		{
			InsertCancelOB();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// Rows are cleared only when there are any, so the Load below starts from an empty
			// table and does not double rows.
			int intPosCount = dsCommon1.Bank.Rows.Count;
			int intCounter = 0;
            if (intPosCount > intCounter)
                dsCommon1.Bank.Clear();

            CommStdBankRTList.Parameters["@code"].Value = AGLastBookCode;
			if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
				FrmMain.ConnectionStd.Open();
			
			try
			{
				dsCommon1.Bank.Load(CommStdBankRTList.ExecuteReader());
			}
			catch{}
			FrmMain.ConnectionStd.Close();

			FilterValue();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// BankView.Count is read after FilterValue, so it counts only rows that pass the
			// current direction filter. The count is formatted with FrmMain.pszNumberF.
			FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + " : " + BankView.Count.ToString(FrmMain.pszNumberF);
		}


		#endregion

		#region toolstrip and menu
		/// <summary>
		/// Also runs on every SizeChanged and from Load when maximized. With a font change active,
		/// it rescales the controls against the baseline size.
		/// </summary>
		private void FrmBankCheckRT_Shown(object sender, System.EventArgs e)
		{
			if (FrmMain.pbFontChange)
				gp.ControlsSizeGet(this, formwidth, formheight);
			// Puts the caret at the start of the combo text with nothing highlighted.
			CmbSelection.Select(0,0);
		}
		#endregion

		#region windows
		//Windows Message
		protected override void WndProc( ref System.Windows.Forms.Message m )
		{
			// 0x0112 is the Windows WM_SYSCOMMAND message.
			if(m.Msg == 0x0112)
			{
				// The low four bits of the command value are masked off because Windows uses them
				// internally. 0xF030 is SC_MAXIMIZE and 0xF120 is SC_RESTORE. Restore clears
				// FrmMain.pbIsMaximized, maximize sets it, and other commands leave it alone.
				bool value = ( ((int) m.WParam & 0xFFF0) == 0xF120) | ( ((int) m.WParam & 0xFFF0) == 0xF030);
				if(value)
				{
					FrmMain.pbIsMaximized         = false;
					if(((int) m.WParam & 0xFFF0) == 0xF030)
						FrmMain.pbIsMaximized         = true;
				}
			}
			// Every message, handled or not, still reaches the base procedure, so the window
			// maximizes and restores as normal.
			base.WndProc( ref m );
		}

		private void MyPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Painting is handed to gp.PaintForm along with the sender and the paint arguments.
			gp.PaintForm(sender , e);
		}
		#endregion
	}
}
