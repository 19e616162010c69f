/*
 * Queries attendance rows for a date range through ODBC stored procedures, shows them in a grid,
 * and writes edited rows back. Load sets the pickers from GetPeriodSE, fills the status combo and
 * binds four commands to MainForm.ConnectionPrimary. The search button, or the back-color handler
 * when MainForm.BusyMode is 싱글, refills the table; the same handler saves when BusyMode is 멀티.
 * Combo index 2 routes both loading and saving to the limited command pair. isEditing is set by
 * the first grid edit and cleared by a search or a save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;
using System.Data.Odbc;
using LorveNia;

public class DateRangeForm : BaseForm {
	
	#region 윈도우 폼디자이너에서 생성된 코드 
	
	/// <summary>
	/// Win32 system-command message and the restore and maximize command codes, compared in WndProc
	/// after masking WParam.
	/// </summary>
	private const int WM_SYSCOMMAND = 0x0112;
	private const int SC_RESTORE = 0xF120;
	private const int SC_MAXIMIZE = 0xF030;
	
	/// <summary>
	/// Two select/update pairs; the limited pair is used only when comboBox1 index 2 is chosen.
	/// </summary>
	private System.Data.Odbc.OdbcCommand selectCommand = new System.Data.Odbc.OdbcCommand();
	private System.Data.Odbc.OdbcCommand updateCommand = new System.Data.Odbc.OdbcCommand();
	private System.Data.Odbc.OdbcCommand selectLimitedCommand = new System.Data.Odbc.OdbcCommand();
	private System.Data.Odbc.OdbcCommand updateLimitedCommand = new System.Data.Odbc.OdbcCommand();
	private System.Windows.Forms.ToolTip toolTip;
	private Color savedBackColor;
	/// <summary>
	/// backColorToggle makes DateRangeForm_BackColorChanged act only on alternate calls; isEditing
	/// records that the grid holds unsaved edits.
	/// </summary>
	private bool backColorToggle, isEditing;
	/// <summary>
	/// Client size right after InitializeComponent, used as the baseline for resizing, language
	/// layout and saving the form size.
	/// </summary>
	private int initialHeight, initialWidth;
	private MenuCommands.ViewMode viewMode;
	private AmountFormatter formatter = new AmountFormatter();
	private System.Windows.Forms.HelpProvider helpProvider;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.DateTimePicker dateTimePicker1;
	private System.Windows.Forms.DateTimePicker dateTimePicker2;
	private System.Windows.Forms.Button button1;
	private DevExpress.XtraGrid.GridControl gridControl;
	private DevExpress.XtraGrid.Views.Grid.GridView gridView;
	private DevExpress.XtraGrid.Columns.GridColumn colEmpNo;
	private DevExpress.XtraGrid.Columns.GridColumn colAttDate;
	private DevExpress.XtraGrid.Columns.GridColumn colEmpName;
	private DevExpress.XtraGrid.Columns.GridColumn colMeetDate;
	private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryMeetDate;
	private DevExpress.XtraGrid.Columns.GridColumn colLeaveTime;
	private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryAttDate;
	private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
	private System.Data.DataView dataView;
	private LorveNia.dsCommon dsCommon1;
	private ComboBox comboBox1;
	private DevExpress.XtraGrid.Columns.GridColumn colRealTime;
	private System.ComponentModel.Container components;


	public DateRangeForm()  {
		InitializeComponent();
		
		// When MainForm.UseCache is set, the form is mirrored right to left.
		if (MainForm.UseCache)  {
			RightToLeftLayout = true;
		}
				
		toolTip = new ToolTip();
		RefreshCaptions();
		
		BackColor = MainForm.ControlDarkColor;				
		initialWidth = Width;
        initialHeight = Height;
		helpProvider.HelpNamespace = MainForm.HelpFilePath;
	} //End of constructor DateRangeForm()
	#region 보조 코드 
	
	/// <summary>
	/// DateRangeForm_Closing calls Dispose itself, so this runs while the form is closing; the
	/// formatter is disposed together with the container components.
	/// </summary>
	protected override void Dispose(bool disposing)  {
		if (disposing)  {
			Hide();
			Parent = null;
			formatter.Dispose();			
			if (components != null)  {
				components.Dispose();
			}
		}					
		base.Dispose(disposing);
	}
	
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeForm));
		this.helpProvider = new System.Windows.Forms.HelpProvider();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
		this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
		this.button1 = new System.Windows.Forms.Button();
		this.gridControl = new DevExpress.XtraGrid.GridControl();
		this.dataView = new System.Data.DataView();
		this.dsCommon1 = new LorveNia.dsCommon();
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.colEmpNo = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colAttDate = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryAttDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		this.colEmpName = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colMeetDate = new DevExpress.XtraGrid.Columns.GridColumn();
		this.repositoryMeetDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		this.colLeaveTime = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colRealTime = new DevExpress.XtraGrid.Columns.GridColumn();
		this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
		this.comboBox1 = new System.Windows.Forms.ComboBox();
		((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryAttDate)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryAttDate.CalendarTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryMeetDate)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryMeetDate.CalendarTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
		this.splitContainerControl1.SuspendLayout();
		this.SuspendLayout();
		// 
		// label1
		// 
		this.label1.BackColor = System.Drawing.Color.Transparent;
		this.label1.Location = new System.Drawing.Point(9, 12);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(78, 20);
		this.label1.TabIndex = 4;
		this.label1.Text = "조회일자";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label2
		// 
		this.label2.BackColor = System.Drawing.Color.Transparent;
		this.label2.Location = new System.Drawing.Point(243, 12);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(87, 20);
		this.label2.TabIndex = 5;
		this.label2.Text = "~";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// dateTimePicker1
		// 
		this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dateTimePicker1.Location = new System.Drawing.Point(90, 12);
		this.dateTimePicker1.Name = "dateTimePicker1";
		this.dateTimePicker1.Size = new System.Drawing.Size(147, 23);
		this.dateTimePicker1.TabIndex = 6;
		this.dateTimePicker1.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
		this.dateTimePicker1.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
		// 
		// dateTimePicker2
		// 
		this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
		this.dateTimePicker2.Location = new System.Drawing.Point(336, 12);
		this.dateTimePicker2.Name = "dateTimePicker2";
		this.dateTimePicker2.Size = new System.Drawing.Size(138, 23);
		this.dateTimePicker2.TabIndex = 7;
		this.dateTimePicker2.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
		this.dateTimePicker2.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
		// 
		// button1
		// 
		this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
		this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
		this.button1.Image = ((System.Drawing.Image)(resources.GetObject("img_search.Image")));
		this.button1.Location = new System.Drawing.Point(649, 12);
		this.button1.MaximumSize = new System.Drawing.Size(29, 24);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(29, 24);
		this.button1.TabIndex = 9;
		this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.button1.UseVisualStyleBackColor = false;
		this.button1.Click += new System.EventHandler(this.SearchButton_Click);
		// 
		// gridControl
		// 
		this.gridControl.DataSource = this.dataView;
		this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridControl.Location = new System.Drawing.Point(0, 0);
		this.gridControl.MainView = this.gridView;
		this.gridControl.Name = "gridControl";
		this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryMeetDate,
			this.repositoryAttDate});
		this.gridControl.Size = new System.Drawing.Size(690, 348);
		this.gridControl.TabIndex = 10;
		this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
		// 
		// dataView
		// 
		this.dataView.Table = this.dsCommon1.ManualAttendance;
		// 
		// dsCommon1
		// 
		this.dsCommon1.DataSetName = "dsCommon";
		this.dsCommon1.Locale = new System.Globalization.CultureInfo("ko-KR");
		this.dsCommon1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// gridView
		// 
		this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colEmpNo,
			this.colAttDate,
			this.colEmpName,
			this.colMeetDate,
			this.colLeaveTime,
			this.colRealTime});
		this.gridView.GridControl = this.gridControl;
		this.gridView.Name = "gridView";
		this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
		// 
		// colEmpNo
		// 
		this.colEmpNo.Caption = "사번";
		this.colEmpNo.FieldName = "emp_no";
		this.colEmpNo.Name = "사번";
		this.colEmpNo.Visible = true;
		this.colEmpNo.VisibleIndex = 0;
		this.colEmpNo.Width = 99;
		// 
		// colAttDate
		// 
		this.colAttDate.Caption = "근무일";
		this.colAttDate.ColumnEdit = this.repositoryAttDate;
		this.colAttDate.FieldName = "att_date";
		this.colAttDate.Name = "근무일";
		this.colAttDate.Visible = true;
		this.colAttDate.VisibleIndex = 1;
		this.colAttDate.Width = 102;
		// 
		// repositoryAttDate
		// 
		this.repositoryAttDate.AutoHeight = false;
		this.repositoryAttDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryAttDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
		this.repositoryAttDate.Name = "repositoryAttDate";
		this.repositoryAttDate.EditValueChanged += new System.EventHandler(this.Editor_EditValueChanged);
		// 
		// colEmpName
		// 
		this.colEmpName.Caption = "사원명";
		this.colEmpName.FieldName = "emp_name";
		this.colEmpName.Name = "사원명";
		this.colEmpName.Visible = true;
		this.colEmpName.VisibleIndex = 2;
		this.colEmpName.Width = 177;
		// 
		// colMeetDate
		// 
		this.colMeetDate.Caption = "근무시간";
		this.colMeetDate.ColumnEdit = this.repositoryMeetDate;
		this.colMeetDate.FieldName = "meet_date";
		this.colMeetDate.Name = "근무시간";
		this.colMeetDate.Visible = true;
		this.colMeetDate.VisibleIndex = 3;
		this.colMeetDate.Width = 113;
		// 
		// repositoryMeetDate
		// 
		this.repositoryMeetDate.AutoHeight = false;
		this.repositoryMeetDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.repositoryMeetDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
		this.repositoryMeetDate.Name = "repositoryMeetDate";
		this.repositoryMeetDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Editor_KeyPress);
		this.repositoryMeetDate.EditValueChanged += new System.EventHandler(this.Editor_EditValueChanged);
		// 
		// colLeaveTime
		// 
		this.colLeaveTime.Caption = "퇴근시간";
		this.colLeaveTime.FieldName = "leave_time";
		this.colLeaveTime.Name = "퇴근시간";
		this.colLeaveTime.Visible = true;
		this.colLeaveTime.VisibleIndex = 4;
		this.colLeaveTime.Width = 84;
		// 
		// colRealTime
		// 
		this.colRealTime.Caption = "근무세부시간";
		this.colRealTime.DisplayFormat.FormatString = "hh:mm:ss";
		this.colRealTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.colRealTime.FieldName = "real_time";
		this.colRealTime.ImageAlignment = System.Drawing.StringAlignment.Far;
		this.colRealTime.Name = "근무세부시간";
		this.colRealTime.Visible = true;
		this.colRealTime.VisibleIndex = 5;
		this.colRealTime.Width = 94;
		// 
		// splitContainerControl1
		// 
		this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.splitContainerControl1.Horizontal = false;
		this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
		this.splitContainerControl1.Name = "splitContainerControl1";
		this.splitContainerControl1.Panel1.Controls.Add(this.comboBox1);
		this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker1);
		this.splitContainerControl1.Panel1.Controls.Add(this.label1);
		this.splitContainerControl1.Panel1.Controls.Add(this.button1);
		this.splitContainerControl1.Panel1.Controls.Add(this.label2);
		this.splitContainerControl1.Panel1.Controls.Add(this.dateTimePicker2);
		this.splitContainerControl1.Panel1.Text = "Panel1";
		this.splitContainerControl1.Panel2.Controls.Add(this.gridControl);
		this.splitContainerControl1.Panel2.Text = "Panel2";
		this.splitContainerControl1.Size = new System.Drawing.Size(690, 403);
		this.splitContainerControl1.SplitterPosition = 49;
		this.splitContainerControl1.TabIndex = 11;
		this.splitContainerControl1.Text = "splitContainerControl1";
		// 
		// comboBox1
		// 
		this.comboBox1.FormattingEnabled = true;
		this.comboBox1.Location = new System.Drawing.Point(480, 12);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(163, 24);
		this.comboBox1.TabIndex = 10;
		// 
		// DateRangeForm
		// 
		this.AcceptButton = this.button1;
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.ClientSize = new System.Drawing.Size(690, 403);
		this.Controls.Add(this.splitContainerControl1);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
		this.helpProvider.SetHelpKeyword(this, "");
		this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "DateRangeForm";
		this.helpProvider.SetShowHelp(this, true);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Tag = "D04";
		this.Text = "근무자수동 등록 및 수정";
		this.Closing += new System.ComponentModel.CancelEventHandler(this.DateRangeForm_Closing);
		this.Load += new System.EventHandler(this.DateRangeForm_Load);
		this.BackColorChanged += new System.EventHandler(this.DateRangeForm_BackColorChanged);
		this.SizeChanged += new System.EventHandler(this.DateRangeForm_SizeChanged);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.DateRangeForm_Paint);
		this.Enter += new System.EventHandler(this.DateRangeForm_Enter);
		((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dsCommon1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryAttDate.CalendarTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryAttDate)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryMeetDate.CalendarTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.repositoryMeetDate)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
		this.splitContainerControl1.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion
	
	#endregion

	
	private void DateRangeForm_Load(object sender, EventArgs e) {
		// 폼 초기화		
		MainForm.SetGridFonts(gridView);		
	
		// 조회일자
		GetPeriodSE x = new GetPeriodSE();
		// The start and end dates come from two separate Process calls on the same GetPeriodSE
		// instance, reading StartDate after the first and EndDate after the second.
		x.Process("[m01_start_date]");		
		dateTimePicker1.Value = x.StartDate;
		x.Process("[m01_end_date]");		
		dateTimePicker2.Value = x.EndDate;
		
		// Index order matters: loading and saving treat index 0, index 1 and index 2 differently.
		comboBox1.Items.Add(MainForm.LookupString("정상"));
		comboBox1.Items.Add(MainForm.LookupString("지각"));
		comboBox1.Items.Add(MainForm.LookupString("조퇴"));
		comboBox1.SelectedIndex = 0;
		
		// The command parameters must exist before any load or save, because those methods set
		// parameter values by name.
		InitializeCommands();
		
		Cursor.Current = Cursors.Default;	
		savedBackColor = BackColor;			
				
		viewMode = MenuCommands.ViewMode.엑스비;		
		SetViewMode(viewMode);
		// From here on, resizing the form also runs DateRangeForm_SizeChanged through this
		// subscription.
		SizeChanged += new EventHandler(DateRangeForm_SizeChanged);		
		formatter.ApplyAppearance(this);
		
		// When MainForm.IsEncrypted is set by an earlier maximize, the controls are resized to the
		// current size immediately.
		if (MainForm.IsEncrypted)  {			
			DateRangeForm_SizeChanged(this, new EventArgs());
		}
	} //End of Load
	
	/// <summary>
	/// Public so that captions, the button tooltip and the language layout can be refreshed after a
	/// language change; the constructor also calls it.
	/// </summary>
	public void RefreshCaptions() {
		label1.Text = MainForm.LookupString("근무일자");
		label2.Text = MainForm.LookupString("조회일자");
		
		// 도구설명 데이타		
		toolTip.SetToolTip(this.button1, MainForm.LookupString("사원을 조회합니다."));		
			
		colEmpNo.Caption = MainForm.LookupString("사번");		
		colAttDate.Caption = MainForm.LookupString("근무일");
		colEmpName.Caption = MainForm.LookupString("사원명");
		colMeetDate.Caption = MainForm.LookupString("근무시간");
		colLeaveTime.Caption = MainForm.LookupString("퇴근시간");
		colRealTime.Caption = MainForm.LookupString("세부근무시간");
		
		formatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
	}
	
	
	private void DateRangeForm_Enter(object sender, EventArgs e) {
		SetViewMode(viewMode);
		// Shows the number of rows visible in dataView, formatted with MainForm.CountFormat.
		MainForm.ExtraStatusLabel.Text = MainForm.Phone + "   검색되는 내역은" + dataView.Count.ToString(MainForm.CountFormat);
	}
	private void InitializeCommands() {
		
		selectCommand.Connection = MainForm.ConnectionPrimary;
		updateCommand.Connection = MainForm.ConnectionPrimary;
		selectLimitedCommand.Connection = MainForm.ConnectionPrimary;
		updateLimitedCommand.Connection = MainForm.ConnectionPrimary;
		
		// The select command takes the state bit first, then start and end dates; parameters are
		// positional, so their order of addition must match the call.
		selectCommand.CommandText = "{CALL SP_SELECT_ATT_ManualEdit(?, ?, ?)}";	
		selectCommand.Parameters.Add("@accu_state", OdbcType.Bit);
		selectCommand.Parameters.Add("@sdate", OdbcType.DateTime, 0);
		selectCommand.Parameters.Add("@edate", OdbcType.DateTime, 0);
		
		updateCommand.CommandText = "{CALL SP_UPDATE_Worker_Meet(?, ?, ?, ?)}";
		updateCommand.Parameters.Add("@emp_no", OdbcType.NVarChar, 10);
		updateCommand.Parameters.Add("meet_date", OdbcType.DateTime, 0);		
		updateCommand.Parameters.Add("@amend_date", OdbcType.DateTime);
		updateCommand.Parameters.Add("active_flag", OdbcType.Int);
		
		selectLimitedCommand.CommandText = "{CALL SP_SELECT_ATT_ManualEdit(?, ?, ?)}";	
		// The limited select fixes the state bit to false here; its load method sets only the
		// dates.
		selectLimitedCommand.Parameters.Add("@accu_state", OdbcType.Bit).Value = false;
		selectLimitedCommand.Parameters.Add("@sdate", OdbcType.DateTime, 0);
		selectLimitedCommand.Parameters.Add("@edate", OdbcType.DateTime, 0);
		
		updateLimitedCommand.CommandText = "{CALL SP_UPDATE_WORKER_MEET2(?, ?, ?, ?)}";
		updateLimitedCommand.Parameters.Add("@emp_no", OdbcType.NVarChar, 10);
		updateLimitedCommand.Parameters.Add("meet_date", OdbcType.DateTime, 0);		
		updateLimitedCommand.Parameters.Add("@amend_date", OdbcType.DateTime);
		updateLimitedCommand.Parameters.Add("active_flag", OdbcType.Int);
	}
	private void SetViewMode(MenuCommands.ViewMode mode) {
		formatter.SetToolbarState(this, mode, "");
	}
	/// <summary>
	/// Setting the parent's color to AliceBlue and back raises its BackColorChanged twice, unless
	/// the color is already AliceBlue.
	/// </summary>
	private void RefreshParentBackColor() {
		Color color = ParentForm.BackColor;
		ParentForm.BackColor = Color.AliceBlue;
		ParentForm.BackColor = color;
	}
	private void DateRangeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
		formatter.SaveFormSize(this, initialWidth, initialHeight);
		
		MainForm.clickHandlingEnabled = true;
		MainForm.CurrentExitMode = MenuCommands.ExitMode.미사용;
		MainForm.CurrentViewMode = MenuCommands.ViewMode.없음;						
		RefreshParentBackColor();
		Dispose();
	} //End of DateRangeForm_Closing()
	
	
	private void DateRangeForm_BackColorChanged(object sender, EventArgs e) {
		// A call that finds the flag clear only sets it; the next call clears it, restores
		// savedBackColor and runs the load or save chosen by MainForm.BusyMode.
		if (backColorToggle)  {
			backColorToggle = false;
			BackColor = savedBackColor;
			switch (MainForm.BusyMode) {					
			case MenuCommands.ViewMode2.싱글:
				dsCommon1.ManualAttendance.Clear();
				// Combo index 2 uses the limited select; any other index uses the regular one.
				if (comboBox1.SelectedIndex == 2)
				{
					LoadLimitedRecords();
				}else{
					LoadRecords();
				}
				SetViewMode(viewMode);
				break;
			case MenuCommands.ViewMode2.멀티:
				if (comboBox1.SelectedIndex == 2)
				{
					SaveLimitedRecords();
				}else{
					SaveRecords();
				}
				break;
			}
			return;
		}
		backColorToggle = true;
	}
	private void BeginEdit()  {
		// Edit mode is entered only when the grid shows at least one row.
		if (dataView.Count != 0)  {
			isEditing = true;
			SetViewMode(MenuCommands.ViewMode.수정);
		}
	}
	private void SearchButton_Click(object sender, EventArgs e) {
		isEditing = false;
		dsCommon1.ManualAttendance.Clear();
		
		if (comboBox1.SelectedIndex == 2)
		{
			LoadLimitedRecords();
		}else{
			LoadRecords();
		}	
		

		MainForm.ExtraStatusLabel.Text = MainForm.Phone + "   검색되는 내역은" + dataView.Count.ToString(MainForm.CountFormat);
	}
	private void LoadRecords()  {
		// Passing the date through ToShortDateString and Parse drops the time of day. Example:
		// 2006-04-27 15:30 becomes 2006-04-28 00:00 after the added day, so @edate is midnight
		// after the chosen end date.
		DateTime endDate = DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
		endDate = endDate.AddDays(1);
		selectCommand.Parameters["@sdate"].Value = DateTime.Parse(dateTimePicker1.Value.ToShortDateString());	
		selectCommand.Parameters["@edate"].Value = endDate;
		
		// ★★★ V5.0 조회만 정상 vs 조회만 제한을 따로 분리조회한다.
		if (comboBox1.SelectedIndex == 0) //조회, 정상일땐 조회만 정상 상태가 0(정상)인경우만 조회한다.
		{
			selectCommand.Parameters["@accu_state"].Value = false;
		}else{
			selectCommand.Parameters["@accu_state"].Value = true;
		}
	
		// The shared connection is opened only if closed; loading leaves it open.
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)  {
			MainForm.ConnectionPrimary.Open();
		}
		try {
			// Loading adds to the table, so callers clear it first to avoid rows from earlier
			// searches accumulating.
			dsCommon1.ManualAttendance.Load(selectCommand.ExecuteReader());
		}
		catch (Exception ex)  {
			MessageBox.Show(ex.Message, MainForm.ProgramTitle,
				MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}	
	}

	
	//★★ 조회만 제한 조회
	private void LoadLimitedRecords()  {
		DateTime endDate = DateTime.Parse(dateTimePicker2.Value.ToShortDateString());
		endDate = endDate.AddDays(1);
		selectLimitedCommand.Parameters["@sdate"].Value = DateTime.Parse(dateTimePicker1.Value.ToShortDateString());	
		selectLimitedCommand.Parameters["@edate"].Value = endDate;
		
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)  {
			MainForm.ConnectionPrimary.Open();
		}
		try {
			dsCommon1.ManualAttendance.Load(selectLimitedCommand.ExecuteReader());
		}
		catch (Exception ex)  {
			MessageBox.Show(ex.Message, MainForm.ProgramTitle,
				MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}	
	}
	
	
	private void SaveRecords() {
		// Moving focus and closing the grid editor commits a pending cell edit into its row, so it
		// counts as modified before the filter is applied.
		button1.Focus();
		gridView.CloseEditor();
		gridView.UpdateCurrentRow();			
		
		BindingContext[dataView].EndCurrentEdit();
		
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)  {
			MainForm.ConnectionPrimary.Open();
		}		
					
		DateTime amendDate = MainForm.StartTime;
		
		// The filter limits dataView to modified rows, so only those are sent, one call each.
		dataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
		for (int n = 0; n < dataView.Count; n++)  {
			updateCommand.Parameters["@emp_no"].Value = dataView[n]["emp_no"];
			updateCommand.Parameters["meet_date"].Value = dataView[n]["meet_date"];
			updateCommand.Parameters["@amend_date"].Value = amendDate;
			// active_flag is read from the row even though no grid column shows it.
			updateCommand.Parameters["active_flag"].Value = dataView[n]["active_flag"];
			
			try {
				updateCommand.ExecuteNonQuery();
			}
			catch (Exception ex) {
				// A failing row shows a message and the loop goes on to the next row.
				MessageBox.Show(ex.Message, MainForm.ProgramTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}	
		dataView.RowStateFilter = DataViewRowState.CurrentRows;		
		// AcceptChanges marks every row unchanged, including rows whose update raised an error.
		dataView.Table.AcceptChanges();
		// Saving closes the shared connection; the next load or save reopens it.
		MainForm.ConnectionPrimary.Close();
		isEditing = false;
		SetViewMode(viewMode);
	}
	
	// ★★ 조회만 제한 용 수정 업데이트
	private void SaveLimitedRecords() {
		button1.Focus();
		gridView.CloseEditor();
		gridView.UpdateCurrentRow();			
		
		BindingContext[dataView].EndCurrentEdit();
		
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)  {
			MainForm.ConnectionPrimary.Open();
		}		
					
		// Same steps as SaveRecords, but rows are sent through the limited update procedure.
		DateTime amendDate = MainForm.StartTime;
		
		dataView.RowStateFilter = DataViewRowState.ModifiedCurrent;
		for (int n = 0; n < dataView.Count; n++)  {
			updateLimitedCommand.Parameters["@emp_no"].Value = dataView[n]["emp_no"];
			updateLimitedCommand.Parameters["meet_date"].Value = dataView[n]["meet_date"];
			updateLimitedCommand.Parameters["@amend_date"].Value = amendDate;
			updateLimitedCommand.Parameters["active_flag"].Value = dataView[n]["active_flag"];
			
			try {
				updateLimitedCommand.ExecuteNonQuery();
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, MainForm.ProgramTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
		}	
		dataView.RowStateFilter = DataViewRowState.CurrentRows;		
		dataView.Table.AcceptChanges();
		MainForm.ConnectionPrimary.Close();
		isEditing = false;
		SetViewMode(viewMode);
	}
	
	private void DateRangeForm_SizeChanged(object sender, EventArgs e) {
		formatter.ResizeControls(this, initialWidth, initialHeight);	
		// Clears any text selection in the combo box after the resize.
		comboBox1.Select(0,0);
	}
	
		
	
	protected override void WndProc(ref Message m) {
		// The low four bits of WParam are masked off before comparing. Restoring sets
		// MainForm.IsEncrypted to false; maximizing sets it to true.
		if (m.Msg == WM_SYSCOMMAND && (((int)m.WParam & 0xFFF0) == SC_RESTORE || ((int)m.WParam & 0xFFF0) == SC_MAXIMIZE)) {
			MainForm.IsEncrypted = false;			
			if (((int)m.WParam & 0xFFF0) == SC_MAXIMIZE) {
				MainForm.IsEncrypted = true;				
			}
		}
		base.WndProc(ref m);
	} //End of WndProc
	
	
	private void DateRangeForm_Paint(object sender, PaintEventArgs e) {
		formatter.PaintBackground(sender, e);
	}
	private void Editor_EditValueChanged(object sender, EventArgs e) {
		// Only the first edit after a search or save switches to edit mode; later edits do
		// nothing.
		if (!isEditing)  {
			BeginEdit();
		}
	}
	private void Editor_KeyPress(object sender, KeyPressEventArgs e) {
		if (!isEditing)  {
			BeginEdit();
		}
	}
	private void DatePicker_ValueChanged(object sender, EventArgs e) {
		// F4 opens the drop-down calendar only while the picker has focus, so values set in Load
		// while the picker is unfocused send no key.
		if (((DateTimePicker)sender).Focused)  {
			SendKeys.Send("{F4}");
		}
	}
}
