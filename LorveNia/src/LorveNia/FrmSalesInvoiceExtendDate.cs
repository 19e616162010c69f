/*
 * Shows sales or purchase invoices whose transaction date falls in a chosen range, and lets the
 * user edit their due and transaction dates, save those edits or delete one invoice. The
 * constructor reads the form number and sets captions. Load sets the date range and calls
 * PreShowStd1, which builds every ODBC command once; btnShow_Click then fills dsInventory.Sales
 * through dvShowStd, which the grid displays. Edits in the grid's date editors set isTextChanged
 * and switch the toolbar to save/restore. Toolbar actions arrive as pairs of BackColorChanged
 * events that dispatch restore, save or delete, all using the shared FrmMain.ConnectionStd, opened
 * when found closed.
 */
namespace LorveNia {
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Data.Odbc;
    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.DXErrorProvider;

	public class FrmSalesInvoiceExtendDate : MDIForm {
		/// <summary>
		/// Built by PreShowStd1 for listing, updating, deleting, running usp_RecDelete and counting
		/// C2001 references; btnShow_Click, bttn_Save and bttn_Delete need PreShowStd1 to have run
		/// first, because they look up parameters by name.
		/// </summary>
		private OdbcCommand oCmdShowStd = new OdbcCommand();
		private OdbcCommand oCmdUpdStd = new OdbcCommand();
		private OdbcCommand oCmdDelStd = new OdbcCommand();
		private OdbcCommand oCmdDelStd1 = new OdbcCommand();
		private OdbcCommand oCmdDelStd2 = new OdbcCommand();
		private ToolTip toolTip;
		private GeneralPurpose gp = new GeneralPurpose();
		private System.Drawing.Color backColor;
		/// <summary>
		/// Toggles on each BackColorChanged so that only every second change runs a toolbar action.
		/// </summary>
		private bool backColorChanged = false;
		/// <summary>
		/// True once the grid has been edited after the last show or save; it stops repeated
		/// toolbar refreshes while the user keeps editing.
		/// </summary>
		private bool isTextChanged = false;
		/// <summary>
		/// 1 selects the sales queries and any other value the purchase queries; LoadLabel turns 3
		/// into 1.
		/// </summary>
		private int piFormNo;
		private int defaultWidth;
		private int defaultHeight;
		private LorveNiaEnum.RefreshToolbarText refreshNullText;
		private HelpProvider help;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Data.DataView dvShowStd;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Button btnShow;
		private dsInventory dsInventory;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colTran_id;
		private DevExpress.XtraGrid.Columns.GridColumn colTran_Date;
		private DevExpress.XtraGrid.Columns.GridColumn colAcc_Name;
		private DevExpress.XtraGrid.Columns.GridColumn colVoucher_Amt;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit IDdateEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn colDue_Date;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit IDdateEdit1;
		private System.ComponentModel.Container components = null;

		#region Function [FrmSalesInvoiceExtendDate]
			#region Body
				/// <summary>
				/// FrmMain.piFormNo must be copied before LoadLabel runs, since LoadLabel reads it
				/// and may rewrite it.
				/// </summary>
				public FrmSalesInvoiceExtendDate() {
					InitializeComponent();
					toolTip = new ToolTip();
					piFormNo = FrmMain.piFormNo;
					LoadLabel();
					this.BackColor = FrmMain.pcSkillColor;
					defaultWidth = this.Width;
					defaultHeight = this.Height;
					help.HelpNamespace = FrmMain.pszHelpFile;
				}
		#endregion
		#endregion

		#region Function [Dispose] : void
			#region Body
				/// <summary>
				/// Disposes the designer component container, then the base form.
				/// </summary>
				protected override void Dispose(bool disposing) {
					if(disposing) { if(components != null) { components.Dispose(); } }
					base.Dispose(disposing);
				}
		#endregion
		#endregion

		#region Function [InitializeComponent] : void
			#region Body
				/// <summary>
				/// Designer layout. The grid cannot delete rows itself and dvShowStd disallows new
				/// rows, so deletions go only through bttn_Delete. Both date editors report value
				/// changes to gridView1_Changed, and only the due-date editor also reports key
				/// presses.
				/// </summary>
				private void InitializeComponent() {
					System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSalesInvoiceExtendDate));
					this.help = new System.Windows.Forms.HelpProvider();
					this.label2 = new System.Windows.Forms.Label();
					this.label3 = new System.Windows.Forms.Label();
					this.dvShowStd = new System.Data.DataView();
					this.dsInventory = new dsInventory();
					this.dpStartDate = new System.Windows.Forms.DateTimePicker();
					this.dpEndDate = new System.Windows.Forms.DateTimePicker();
					this.btnShow = new System.Windows.Forms.Button();
					this.gridControl1 = new DevExpress.XtraGrid.GridControl();
					this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
					this.colTran_id = new DevExpress.XtraGrid.Columns.GridColumn();
					this.colTran_Date = new DevExpress.XtraGrid.Columns.GridColumn();
					this.IDdateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
					this.colAcc_Name = new DevExpress.XtraGrid.Columns.GridColumn();
					this.colVoucher_Amt = new DevExpress.XtraGrid.Columns.GridColumn();
					this.IDdateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
					this.colDue_Date = new DevExpress.XtraGrid.Columns.GridColumn();
					((System.ComponentModel.ISupportInitialize)(this.dvShowStd)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.dsInventory)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit2)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit2.VistaTimeProperties)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit1)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit1.VistaTimeProperties)).BeginInit();
					this.SuspendLayout();
					// 
					// label2
					// 
					this.label2.BackColor = System.Drawing.Color.Transparent;
					this.label2.Location = new System.Drawing.Point(3, 17);
					this.label2.Name = "label2";
					this.label2.Size = new System.Drawing.Size(102, 20);
					this.label2.TabIndex = 4;
					this.label2.Text = "S/INV No. From ";
					this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
					// 
					// label3
					// 
					this.label3.BackColor = System.Drawing.Color.Transparent;
					this.label3.Location = new System.Drawing.Point(305, 17);
					this.label3.Name = "label3";
					this.label3.Size = new System.Drawing.Size(87, 20);
					this.label3.TabIndex = 5;
					this.label3.Text = "To";
					this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
					// 
					// dvShowStd
					// 
					this.dvShowStd.AllowNew = false;
					this.dvShowStd.Table = this.dsInventory.Sales;
					// 
					// dsInventory
					// 
					this.dsInventory.DataSetName = "dsInventory";
					this.dsInventory.Locale = new System.Globalization.CultureInfo("en-US");
					this.dsInventory.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
					// 
					// dpStartDate
					// 
					this.dpStartDate.Location = new System.Drawing.Point(111, 18);
					this.dpStartDate.Name = "dpStartDate";
					this.dpStartDate.Size = new System.Drawing.Size(188, 26);
					this.dpStartDate.TabIndex = 6;
					this.dpStartDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
					// 
					// dpEndDate
					// 
					this.dpEndDate.Location = new System.Drawing.Point(400, 18);
					this.dpEndDate.Name = "dpEndDate";
					this.dpEndDate.Size = new System.Drawing.Size(179, 26);
					this.dpEndDate.TabIndex = 7;
					this.dpEndDate.Value = new System.DateTime(2006, 4, 27, 0, 0, 0, 0);
					// 
					// btnShow
					// 
					this.btnShow.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
					this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
					this.btnShow.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
					this.btnShow.Image = ((System.Drawing.Image)(resources.GetObject("btnShow.Image")));
					this.btnShow.Location = new System.Drawing.Point(590, 17);
					this.btnShow.MaximumSize = new System.Drawing.Size(29, 24);
					this.btnShow.Name = "btnShow";
					this.btnShow.Size = new System.Drawing.Size(29, 24);
					this.btnShow.TabIndex = 9;
					this.btnShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
					this.btnShow.UseVisualStyleBackColor = false;
                    this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
					// 
					// gridControl1
					// 
					this.gridControl1.DataSource = this.dvShowStd;
					this.gridControl1.Location = new System.Drawing.Point(24, 50);
					this.gridControl1.MainView = this.gridView1;
					this.gridControl1.Name = "gridControl1";
					this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.IDdateEdit1,
            this.IDdateEdit2});
					this.gridControl1.Size = new System.Drawing.Size(646, 334);
					this.gridControl1.TabIndex = 10;
					this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
					// 
					// gridView1
					// 
					this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTran_id,
            this.colTran_Date,
            this.colAcc_Name,
            this.colVoucher_Amt,
            this.colDue_Date});
					this.gridView1.GridControl = this.gridControl1;
					this.gridView1.Name = "gridView1";
					this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
					// 
					// colTran_id
					// 
					this.colTran_id.Caption = "colTran_id";
					this.colTran_id.FieldName = "Tran_id";
					this.colTran_id.Name = "colTran_id";
					this.colTran_id.Visible = true;
					this.colTran_id.VisibleIndex = 0;
					this.colTran_id.Width = 119;
					// 
					// colTran_Date
					// 
					this.colTran_Date.Caption = "colTran_Date";
					this.colTran_Date.ColumnEdit = this.IDdateEdit2;
					this.colTran_Date.FieldName = "Tran_Date";
					this.colTran_Date.Name = "colTran_Date";
					this.colTran_Date.Visible = true;
					this.colTran_Date.VisibleIndex = 1;
					this.colTran_Date.Width = 99;
					// 
					// IDdateEdit2
					// 
					this.IDdateEdit2.AutoHeight = false;
					this.IDdateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
					this.IDdateEdit2.Name = "IDdateEdit2";
					this.IDdateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
					this.IDdateEdit2.EditValueChanged += new System.EventHandler(this.gridView1_Changed);
					// 
					// colAcc_Name
					// 
					this.colAcc_Name.Caption = "colAcc_Name";
					this.colAcc_Name.FieldName = "Acc_Name";
					this.colAcc_Name.Name = "colAcc_Name";
					this.colAcc_Name.Visible = true;
					this.colAcc_Name.VisibleIndex = 2;
					this.colAcc_Name.Width = 170;
					// 
					// colVoucher_Amt
					// 
					this.colVoucher_Amt.Caption = "colVoucher_Amt";
					this.colVoucher_Amt.FieldName = "Tran_Total";
					this.colVoucher_Amt.Name = "colVoucher_Amt";
					this.colVoucher_Amt.Visible = true;
					this.colVoucher_Amt.VisibleIndex = 3;
					this.colVoucher_Amt.Width = 110;
					// 
					// IDdateEdit1
					// 
					this.IDdateEdit1.AutoHeight = false;
					this.IDdateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
					this.IDdateEdit1.Name = "IDdateEdit1";
					this.IDdateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
					this.IDdateEdit1.EditValueChanged += new System.EventHandler(this.gridView1_Changed);
					this.IDdateEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridView1_KeyPress);
					// 
					// colDue_Date
					// 
					this.colDue_Date.Caption = "colDue_Date";
					this.colDue_Date.ColumnEdit = this.IDdateEdit1;
					this.colDue_Date.FieldName = "Due_Date";
					this.colDue_Date.Name = "colDue_Date";
					this.colDue_Date.Visible = true;
					this.colDue_Date.VisibleIndex = 4;
					this.colDue_Date.Width = 100;
					// 
					// FrmSalesInvoiceExtendDate
					// 
					this.AcceptButton = this.btnShow;
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
					this.BackColor = System.Drawing.SystemColors.ControlLightLight;
					this.ClientSize = new System.Drawing.Size(690, 403);
					this.Controls.Add(this.gridControl1);
					this.Controls.Add(this.btnShow);
					this.Controls.Add(this.dpEndDate);
					this.Controls.Add(this.dpStartDate);
					this.Controls.Add(this.label3);
					this.Controls.Add(this.label2);
					this.DoubleBuffered = true;
					this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
					this.help.SetHelpKeyword(this, "");
					this.help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
					this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
					this.Name = "LorveNia.FrmSalesInvoiceExtendDate";
					this.help.SetShowHelp(this, true);
					this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
					this.Tag = "200";
					this.Text = "Extend Due Date for Sales Invoices";
					this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmGLVoucher_Closing);
					this.Load += new System.EventHandler(this.FrmGLVoucher_Load);
					this.BackColorChanged += new System.EventHandler(this.FrmGLVoucher_BackColorChanged);
					this.SizeChanged += new System.EventHandler(this.FrmGLVoucher_SizeChanged);
					this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmHidePortLand_Paint);
					this.Enter += new System.EventHandler(this.FrmGLVoucher_Enter);
					((System.ComponentModel.ISupportInitialize)(this.dvShowStd)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.dsInventory)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit2.VistaTimeProperties)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit2)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit1.VistaTimeProperties)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.IDdateEdit1)).EndInit();
					this.ResumeLayout(false);

				}
		#endregion
		#endregion

		#region Function [FrmGLVoucher_Load] : void / Argument : object,EventArgs
			#region Body
				private void FrmGLVoucher_Load(object sender, System.EventArgs e) {
					// Change grid view font.
						FrmMain.SetGridViewFont(this.gridView1);
					// End.
					// Help.
						if(piFormNo == 1) { // Sales.
							// piFormNo has already been turned from 3 into 1 by LoadLabel, so that
							// form number also gets the sales help topic.
							help.SetHelpKeyword(this,"Signal_Base/Sales_Signal/SalesInvoice/SalesInvoiceExtendDate.htm");
						} else { // Purchase.
							help.SetHelpKeyword(this,"Signal_Base/Purchase_Signal/Purchase_Invoice/PurchaseInvoiceExtendDate.htm");
						}
					// End.
					// Set initial date time.
						GetPeriodSE gpse1 = new GetPeriodSE(); gpse1.Process("Single Day");
						// The range starts at the start of GetPeriodSE's "Single Day" period and
						// ends at the end of its "Accounting Year" period.
						this.dpStartDate.Value = gpse1.StartDate;
						gpse1.Process("Accounting Year");
						this.dpEndDate.Value = gpse1.EndDate;
					// End.
						PreShowStd1();
					// Forbidden Mouse.
						Cursor.Current = Cursors.Default;
					// End.
					// Set color.
						backColor = this.BackColor;
					// End.
					// User authority.
						refreshNullText = LorveNiaEnum.RefreshToolbarText.DeleteOnly;
						// Starts with the delete-only toolbar state; textBox_TextChanged switches
						// to save/restore once an edit happens.
						RefreshDynamicToolbar(refreshNullText);
					// End.
						this.SizeChanged += new System.EventHandler(this.FrmGLVoucher_SizeChanged);

						gp.GetFormState(this);
                        
                        // Applies the resize logic straight away when the main form has recorded a
                        // maximized state, so the form opens laid out as maximized.
                        if (FrmMain.pbIsMaximized) {FrmGLVoucher_SizeChanged(this, new EventArgs());}
                        

				}
		#endregion
		#endregion

		#region Function [LoadLabel] : void
			#region Body
				public void LoadLabel() {
					this.label2.Text = FrmMain.GetWord("S_INV_No.");
					this.label3.Text = FrmMain.GetWord("To");

					this.toolTip.SetToolTip(this.btnShow, FrmMain.GetWord("Find"));

					// Numbers 1 and 3 get the customer-style captions; every other number gets the
					// supplier-style captions.
					if(piFormNo == 1 | piFormNo == 3) {
						this.colTran_id.Caption = FrmMain.GetWord("Acc_id");
						this.colAcc_Name.Caption = FrmMain.GetWord("Customer");
						this.colTran_Date.Caption = FrmMain.GetWord("Date");

					} else {
						this.colTran_id.Caption = FrmMain.GetWord("ID");
						this.colAcc_Name.Caption = FrmMain.GetWord("Supplier");
						this.colTran_Date.Caption = FrmMain.GetWord("Tran_Date");
					}

					// After this, number 3 behaves as sales for the rest of the form and keeps
					// only its own "Total" amount caption.
					if(piFormNo == 3) {
						piFormNo = 1;
						this.colVoucher_Amt.Caption = FrmMain.GetWord("Total");
					} else {
						this.colVoucher_Amt.Caption = FrmMain.GetWord("Voucher_Amt");
					}
					this.colDue_Date.Caption = FrmMain.GetWord("Due_Date");

					if(FrmMain.pbFontChange) {
						gp.ControlsSizeSave(this, defaultWidth, defaultHeight);
					}
				}
		#endregion
		#endregion

		#region Event [FrmGLVoucher_Enter] : void / Argument : object,EventArgs
			#region Body
				/// <summary>
				/// Runs each time the form is activated inside the main window. It restores this
				/// form's toolbar state and shows the current row count of dvShowStd in the status
				/// bar.
				/// </summary>
				private void FrmGLVoucher_Enter(Object sender, System.EventArgs e) {
					RefreshDynamicToolbar(refreshNullText);
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + dvShowStd.Count.ToString(FrmMain.pszNumberF);
				}
		#endregion
		#endregion

		#region Procedure [SqlText] : string / Argument : string
			#region Body
				/// <summary>
				/// Doubles every single quote so the value can sit inside a quoted SQL literal, for
				/// example O'Neil becomes O''Neil. A null value becomes an empty string.
				/// </summary>
				private static string SqlText(string value) {
					return value == null ? "" : value.Replace("'", "''");
				}
		#endregion
		#endregion

		#region Procedure [PreShowStd1] : void
			#region Sales : 1 , Purchase : 2
				/// <summary>
				/// Called once from Load. Calling it again would add a second copy of every
				/// parameter.
				/// </summary>
				private void PreShowStd1() {

					OdbcCommand oCmdShowStd = this.oCmdShowStd;
					OdbcCommand oCmdUpdStd = this.oCmdUpdStd;
					OdbcCommand oCmdDelStd = this.oCmdDelStd;
					OdbcCommand oCmdDelStd1 = this.oCmdDelStd1;
					OdbcCommand oCmdDelStd2 = this.oCmdDelStd2;

					oCmdShowStd.Connection = oCmdUpdStd.Connection = oCmdDelStd2.Connection = FrmMain.ConnectionStd;
					oCmdDelStd.Connection = FrmMain.ConnectionStd;
					oCmdDelStd1.Connection = FrmMain.ConnectionStd;
					string szSQL = "";
					// Sales users whose access is limited by department see only rows for their
					// location or, when sales are not split by location, only their own employee
					// rows. Unlimited users and supervisors instead get FrmMain.pszSalesAuthority
					// appended to the inner query.
					if(piFormNo == 1) { // Query
						if(FrmMain.pbIsSOByLocation) {
							szSQL = "Where (Location = N'" + SqlText(FrmMain.pszLocation) + "') ";
						} else {
							szSQL = "Where (Employee_ID = '" + SqlText(FrmMain.psEmployee_id) + "') ";
						}
						if(!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
							oCmdShowStd.CommandText =
								"Select * From (Select * From dbo.ufn_Sales() " + FrmMain.pszSalesAuthority + ") S " +
								"Where (Tran_Date >= ? And Tran_Date < ?)";
						} else {
							oCmdShowStd.CommandText =
								"Select * From dbo.ufn_Sales() " +
								   szSQL +
								   "And (Tran_Date >= ? And Tran_Date < ?) ";
						}
						oCmdUpdStd.CommandText = 
							"Update S0000 Set " +
								 "Last_Modified_By = ?, " +
								 "Due_Date = ?, " +
								 "Tran_Date = ?, " +
								 "Timestamp = ? " +
							   "Where Tran_id = ?";
						oCmdDelStd.CommandText = 
							"Delete From S0000 " +
							 "Where Tran_id = ?";
						oCmdDelStd1.CommandText = 
							"Execute usp_RecDelete ?, ?";
						oCmdDelStd2.CommandText = 
							"Select Count(*) From C2001 " +
							  "Where Tran_Id = ? AND Module_Id = ?";
					} else { // Purchase.
						// Limited purchase users see only their own department's rows.
						szSQL = "Where (Department_No = N'" + SqlText(FrmMain.pszDepartmentNo) + "') ";
						if(!FrmMain.pbDepartmentNo || FrmMain.pbIsSupervisor) {
							oCmdShowStd.CommandText =
								"Select * From dbo.ufn_Purchase() " +
								"Where (Tran_Date >= ? And Tran_Date < ?)";
						} else {
							oCmdShowStd.CommandText =
								"Select * From dbo.ufn_Purchase() " + 
								   szSQL +
								   "And (Tran_Date >= ? And Tran_Date < ?)";
						}
						oCmdUpdStd.CommandText = 
							"Update P0001 Set " +
								 "Last_Modified_By = ?, " +
								 "Due_Date = ?, " +
								 "Tran_Date = ?, " +
								 "Timestamp = ? " +
							   "Where Tran_id = ?";
						oCmdDelStd.CommandText = 
							"Delete From P0001 " +
							 "Where Tran_id = ?";
						oCmdDelStd1.CommandText = 
							"Execute usp_RecDelete ?, ?";
						oCmdDelStd2.CommandText = 
							"Select Count(*) From C2001 " +
							  "Where Tran_Id = ? AND Module_Id = ?";
					}

					// ODBC binds each ? marker by position, not by name, so every command's
					// parameters must be added in the same order as its markers appear. The names
					// only serve the later lookups.
					oCmdShowStd.Parameters.Add("@f",OdbcType.DateTime,0);
					oCmdShowStd.Parameters.Add("@t",OdbcType.DateTime,0);
					oCmdDelStd2.Parameters.Add("@tran_id",OdbcType.NVarChar,15);
					oCmdDelStd2.Parameters.Add("@module_id",OdbcType.Int);
					oCmdDelStd.Parameters.Add("@tran_id",OdbcType.NVarChar,15);
					// usp_RecDelete therefore receives the module id first and the transaction id
					// second.
					oCmdDelStd1.Parameters.Add("@module_id",OdbcType.Int);
					oCmdDelStd1.Parameters.Add("@tran_id",OdbcType.NVarChar,15);
					oCmdUpdStd.Parameters.Add("@last_modified_by",OdbcType.NVarChar,10);
					oCmdUpdStd.Parameters.Add("@due_date",OdbcType.DateTime,0);
					oCmdUpdStd.Parameters.Add("Tran_Date",OdbcType.DateTime,0);
					oCmdUpdStd.Parameters.Add("@timestamp",OdbcType.DateTime);
					oCmdUpdStd.Parameters.Add("@tran_id",OdbcType.NVarChar,15);
					
				}
		#endregion
		#endregion

		#region Procedure [RefreshDynamicToolbar] : void / Argument : LorveNiaEnum.RefreshToolbarText
			#region Body
				private void RefreshDynamicToolbar(LorveNiaEnum.RefreshToolbarText newText) {
					gp.RefreshColor(this, newText, "");
				}
		#endregion
		#endregion

		#region Event [LabelColorChange] : void
			#region Body
				/// <summary>
				/// Sets the parent form's colour to AliceBlue and then back. The parent ends with
				/// its original colour but sees the change events.
				/// </summary>
				private void LabelColorChange() {
					System.Drawing.Color tmpColor = this.ParentForm.BackColor;
					this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
					this.ParentForm.BackColor = tmpColor;
				}
		#endregion
		#endregion

                /// <summary>
                /// Saves the form's size and state, then tells the main form which menu (sales or
                /// purchase) and toolbar state to restore before this form disposes itself.
                /// </summary>
                private void FrmGLVoucher_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
                    gp.SaveFormState(this, defaultWidth, defaultHeight);
                    FrmMain.pbMenu = true;
                    if (piFormNo == 1)
                        FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionSalesRS;
                    else
                        FrmMain.pMenuRefresh = LorveNiaEnum.MenuRefresh.FunctionPurchaseRP;
                    FrmMain.pTbrRefresh = LorveNiaEnum.RefreshToolbarText.DisableAll;
                    LabelColorChange();
                    this.Dispose();
                }

		#region Event [FrmGLVoucher_BackColorChanged] : void / Argument : object,EventArgs
			#region Body
				/// <summary>
				/// A single toolbar command arrives as two colour changes. The first only arms the
				/// flag. The second resets the saved colour and runs the action selected by
				/// FrmMain.pToolBar.
				/// </summary>
				private void FrmGLVoucher_BackColorChanged(object sender, System.EventArgs e) {
					if(!backColorChanged) {
						backColorChanged = true;
					} else {
						backColorChanged = false;
						this.BackColor = backColor;
							switch(FrmMain.pToolBar) {
								case LorveNiaEnum.TableMovementText.RecordRestore:
									// Restore throws away unsaved edits by reloading the same date
									// range from the database.
									btnShow_Click();
									RefreshDynamicToolbar(refreshNullText);
									break;
								case LorveNiaEnum.TableMovementText.RecordSave:
									bttn_Save();
									break;
								case LorveNiaEnum.TableMovementText.RecordDelete:
									bttn_Delete();
									break;
							}
					}
				}
		#endregion
		#endregion

		#region TextChanged
			#region Body
				private void textBox_TextChanged() {

					// With no rows loaded there is nothing to save, so the toolbar stays as it is.
					if (dvShowStd.Count != 0) {
						isTextChanged = true;
						RefreshDynamicToolbar(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
					}
				}
		#endregion
		#endregion

		#region Event [btnShow_Click] : void / Argument : object,EventArgs
			#region Body
				private void btnShow_Click(object sender, System.EventArgs e) {
					btnShow_Click();
					FrmMain.toolStripStatusLabel2.Text = FrmMain.pszRecord + ": " + dvShowStd.Count.ToString(FrmMain.pszNumberF);
				}
		#endregion
		#endregion

		#region Procedure [btnShow_Click] : void
			#region Body
				/// <summary>
				/// Both ends of the range are cut to midnight, and one day is added to the end to
				/// make it an exclusive bound. For example, a start of 1 March 14:30 and an end of
				/// 31 March 09:00 query Tran_Date &gt;= 1 March 00:00 and &lt; 1 April 00:00, so
				/// all of 31 March is included.
				/// </summary>
				private void btnShow_Click() {

					this.isTextChanged = false;
					// The table is cleared before the query runs, so a failed query leaves the
					// grid empty. The connection is left open afterwards.
					dsInventory.Sales.Clear();
					oCmdShowStd.Parameters["@f"].Value =
						 DateTime.Parse(this.dpStartDate.Value.ToShortDateString());
					DateTime tmpDate = this.dpEndDate.Value;
					DateTime t = DateTime.Parse(tmpDate.ToShortDateString());
					t = t.AddDays(1);
					oCmdShowStd.Parameters["@t"].Value = t;

					if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
					{
						FrmMain.ConnectionStd.Open();
					}
					try {
						dsInventory.Sales.Load(oCmdShowStd.ExecuteReader());
					}
					catch (Exception ex) {
						System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle,
															 MessageBoxButtons.OK,
															 MessageBoxIcon.Warning,
															 MessageBoxDefaultButton.Button1);
					}
			}
		#endregion
		#endregion

		#region [bttn_Save] : void
			#region Body
				/// <summary>
				/// Moving focus and closing the editor first pushes any value still being typed
				/// into the row, so that row counts as modified.
				/// </summary>
				private void bttn_Save() { //Save.
					btnShow.Focus();
					gridView1.CloseEditor();
					gridView1.UpdateCurrentRow();
					this.BindingContext[dvShowStd].EndCurrentEdit();
						
					if (FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
					{
						FrmMain.ConnectionStd.Open();
					}
				
					// Every row saved in one pass gets the same timestamp.
					System.DateTime tmpDate = FrmMain.pdTimeStamp;
					// Only rows edited since the last load or save are sent, each one matched by
					// Tran_id. A failing row shows its error, and the loop moves on to the next
					// row.
					dvShowStd.RowStateFilter = DataViewRowState.ModifiedCurrent;
					for(int i = 0; i < dvShowStd.Count; i++) {
						oCmdUpdStd.Parameters["@last_modified_by"].Value = FrmMain.psEmployee_id;
						oCmdUpdStd.Parameters["@due_date"].Value = dvShowStd[i]["Due_Date"];
						oCmdUpdStd.Parameters["Tran_Date"].Value = dvShowStd[i]["Tran_Date"];
						oCmdUpdStd.Parameters["@timestamp"].Value = tmpDate;
						oCmdUpdStd.Parameters["@tran_id"].Value = dvShowStd[i]["Tran_id"];
						try {
							oCmdUpdStd.ExecuteNonQuery();
						}
						catch (Exception ex) {
							System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle,
																 MessageBoxButtons.OK,
																 MessageBoxIcon.Warning,
																 MessageBoxDefaultButton.Button1);
						}
					}	
					dvShowStd.RowStateFilter = DataViewRowState.CurrentRows;
					// Marks every row as unchanged, so the next save sends only rows edited after
					// this one.
					dvShowStd.Table.AcceptChanges();
					FrmMain.ConnectionStd.Close();
					isTextChanged = false;
					RefreshDynamicToolbar(refreshNullText);
				}
		#endregion
		#endregion

		#region [bttn_Delete] : void
			#region Body
				private void bttn_Delete() {
					// Position is -1 when the view has no rows, and then nothing happens.
					int i = this.BindingContext[dvShowStd].Position;
					if(i == -1) {
						return;
					}
					if(FrmMain.ConnectionStd.State == System.Data.ConnectionState.Closed)
						FrmMain.ConnectionStd.Open();

					oCmdDelStd2.Parameters["@tran_id"].Value = dvShowStd[i]["Tran_id"];
					oCmdDelStd2.Parameters["@module_id"].Value = dvShowStd[i]["Module_id"];
					// A non-zero count of C2001 rows for this transaction and module blocks the
					// deletion. Only a count of zero leads to the confirmation question.
					int iLen = int.Parse(oCmdDelStd2.ExecuteScalar().ToString());
					if(iLen == 0) {
						if(gp.SendMessageBoxR(LorveNiaEnum.ErrorMessageR.Do_you_want_to_delete_record) == DialogResult.No) {
							FrmMain.ConnectionStd.Close();
							return;
						}
						oCmdDelStd1.Parameters["@tran_id"].Value = dvShowStd[i]["Tran_id"];
						oCmdDelStd1.Parameters["@module_id"].Value = dvShowStd[i]["Module_id"];
						oCmdDelStd.Parameters["@tran_id"].Value = dvShowStd[i]["Tran_id"];
						try	{
							// Errors from either delete are ignored silently. The grid row is
							// removed only when the table delete succeeds.
							oCmdDelStd.ExecuteNonQuery();
							this.BindingContext[dvShowStd].Position = i - 1;
							this.BindingContext[dvShowStd].RemoveAt(i);
						}
						catch {}
						try {
							oCmdDelStd1.ExecuteNonQuery();
						}
						catch {}
					} else {
						System.Windows.Forms.MessageBox.Show("This_record_cannot_be_deleted", FrmMain.psTitle,
							 MessageBoxButtons.OK,
							 MessageBoxIcon.Error,
							 MessageBoxDefaultButton.Button1);
					}
					// Closes the shared connection on the decline path and at the end of both
					// normal paths.
					FrmMain.ConnectionStd.Close();
				}
		#endregion
		#endregion

		#region Event [FrmGLVoucher_SizeChanged] : void / Argument : object,EventArgs
			#region Body
				private void FrmGLVoucher_SizeChanged(object sender, System.EventArgs e) {
					// Rescales the controls only when the main form reports a font change.
					if(FrmMain.pbFontChange) { gp.ControlsSizeGet(this, defaultWidth, defaultHeight); }
				}
		#endregion
		#endregion

		#region OverridWndProc
			#region Body
				/// <summary>
				/// For system command messages (0x112), the low four bits of WParam are cleared
				/// before comparing. The value 61488 sets FrmMain.pbIsMaximized to true, 61728 sets
				/// it to false, and any other command leaves it unchanged. The message is always
				/// passed on to the base form.
				/// </summary>
				protected override void WndProc(ref Message m) {
					if(m.Msg == 0x112) {
						if(((int)m.WParam & 0xFFF0) == 61728 || ((int)m.WParam & 0xFFF0) == 61488) { FrmMain.pbIsMaximized = ((int)m.WParam & 0xFFF0) == 61488; }
					}
					base.WndProc(ref m);
				}
		#endregion
		#endregion

		#region Function [FrmHidePortLand_Paint] : void / Argument : object,PaintEventArgs
			#region Body
				private void FrmHidePortLand_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
					gp.PaintForm(sender, e);
				}
		#endregion
		#endregion

		#region Function [gridView1_Changed] : void / Argument : object,EventArgs
			#region Body
				/// <summary>
				/// Only the first edit after a show or save reaches textBox_TextChanged. Later
				/// edits find the flag already set.
				/// </summary>
				private void gridView1_Changed(object sender, EventArgs e) {
					if(!isTextChanged) { textBox_TextChanged(); }				
				}
		#endregion
		#endregion

		#region Function [gridView1_KeyPress] : void / Argument : object,KeyPressEventArgs
			#region Body
		private void gridView1_KeyPress(object sender, KeyPressEventArgs e) {
					if(!isTextChanged) { textBox_TextChanged(); }				
				}
		#endregion
		#endregion
	}
}
