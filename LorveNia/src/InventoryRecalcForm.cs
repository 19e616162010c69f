/*
 * A Windows Forms dialog that, when OK is pressed, runs a cost and budget recalculation on a
 * BackgroundWorker inside one transaction on MainForm.ConnectionPrimary. Form_Load first reads the
 * account periods into accountDateView, and every later step indexes those rows, so they must be
 * loaded before the run. The worker first rebuilds the INVR_SaleDetail rows with per-code
 * quantities and running values and writes each code's value back to the database. It then shifts
 * the period dates in memory and inserts one INV_Budgeting row per period. The transaction is
 * committed only if no step failed and no cancel was requested. Failures go through ShowError,
 * which rolls back and clears processSucceeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Data.Common;
using LorveNia;

public class InventoryRecalcForm: System.Windows.Forms.Form
{
	/// <summary>
	/// Supplies the DbCommand that Form_Load uses for its reads on MainForm.Connection, outside the
	/// recalculation transaction.
	/// </summary>
	private LorveNia.DbProviderClass commandFactory = new LorveNia.DbProviderClass();
	private DbCommand command;
	/// <summary>
	/// Set up once in PrepareBudgetInsert and reused for every period row in InsertBudgetRows.
	/// </summary>
	private OdbcCommand budgetInsertCommand = new OdbcCommand();
	/// <summary>
	/// Holds the balance-query reader for one sale-detail row at a time in RecalculateCost and is
	/// closed after that row's read loop.
	/// </summary>
	private OdbcDataReader reader;
	private DataTable securityTable = new DataTable();
	private MenuCommands.ViewMode viewMode;
	private Color savedBackColor;
	/// <summary>
	/// Flipped by Form_BackColorChanged to decide whether a color change should be reverted to
	/// savedBackColor.
	/// </summary>
	private bool backColorToggled = false;
	private DateTime lastPeriodEnd;
	private DateTime firstPeriodStart;
	private DateTime nextYearStart;
	/// <summary>
	/// Reset to true at the start of each run. ShowError clears it, and so does a cancel after the
	/// cost step. It decides whether budget rows are inserted and whether the transaction is
	/// committed.
	/// </summary>
	private bool processSucceeded = true;
	private dsAccount accountData;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.Label label1;
	private System.Data.DataView accountDateView;
	private System.Windows.Forms.HelpProvider helpProvider;
	private dsInventory inventoryData;
	private dsCommon commonData;
	private System.Data.DataView inventoryView;
	private System.Data.DataView saleTypeView;
	private System.Data.DataView customerView;
	private dsInventoryR inventoryReportData;
	private System.Data.DataView saleDetailView;
	private System.Data.DataView inventoryDetailView;
	private AmountFormatter amountFormatter = new AmountFormatter();
	/// <summary>
	/// Sorted by Code, so unitView.Find in GetUnitRate searches the Code column.
	/// </summary>
	private System.Data.DataView unitView;
	private System.Data.DataView extraView;
	private System.ComponentModel.BackgroundWorker recalcWorker;
	private System.Windows.Forms.Label label9;
	private System.ComponentModel.Container components = null;

	public InventoryRecalcForm()
	{
		// The designer must build the controls and recalcWorker first, because the next two calls
		// attach handlers to them and set their text.
		InitializeComponent();
		WireBackgroundWorker();
		ApplyLocalizedText();

		// If this changes the color, it raises BackColorChanged, because the handler was attached
		// after the designer's own BackColor assignment. That flips backColorToggled before
		// Form_Load saves savedBackColor.
		BackColor = MainForm.ControlDarkColor;
		helpProvider.HelpNamespace = MainForm.HelpFile;
	}

	#region Windows Form Designer generated code

	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryRecalcForm));
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.label1 = new System.Windows.Forms.Label();
		this.button1 = new System.Windows.Forms.Button();
		this.button2 = new System.Windows.Forms.Button();
		this.helpProvider = new System.Windows.Forms.HelpProvider();
		this.inventoryData = new dsInventory();
		this.inventoryView = new System.Data.DataView();
		this.unitView = new System.Data.DataView();
		this.extraView = new System.Data.DataView();
		this.accountData = new dsAccount();
		this.accountDateView = new System.Data.DataView();
		this.commonData = new dsCommon();
		this.saleTypeView = new System.Data.DataView();
		this.customerView = new System.Data.DataView();
		this.inventoryReportData = new dsInventoryR();
		this.saleDetailView = new System.Data.DataView();
		this.inventoryDetailView = new System.Data.DataView();
		this.recalcWorker = new System.ComponentModel.BackgroundWorker();
		this.label9 = new System.Windows.Forms.Label();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.inventoryData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.inventoryView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.unitView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.extraView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.accountData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.accountDateView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.commonData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.saleTypeView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.customerView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.inventoryReportData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.saleDetailView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.inventoryDetailView)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.groupBox1.Location = new System.Drawing.Point(34, 28);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(413, 195);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "groupBox1";
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.label1.Location = new System.Drawing.Point(26, 30);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(361, 138);
		this.label1.TabIndex = 0;
		this.label1.Text = @"การคำนวนนี้ใช้สำหรับคำนวนต้นทุนสินค้า และตรวจสอบยอดยกมาของสินค้าให้ตรงตามงบประมาณประจำเดือน เมื่อเสร็จแล้ว ท่านสามารถเรียกดูรายงาน การคำนวนต้นทุนสินค้า หรือ ยอดยกมา ของสินค้าแต่ละรหัสได้";
		// 
		// button1
		// 
		this.button1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
		this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.button1.Location = new System.Drawing.Point(465, 35);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(126, 30);
		this.button1.TabIndex = 2;
		this.button1.Text = "ตกลง";
		this.button1.UseVisualStyleBackColor = false;
		this.button1.Click += new System.EventHandler(this.OkButton_Click);
		// 
		// button2
		// 
		this.button2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
		this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.button2.Location = new System.Drawing.Point(465, 71);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(126, 30);
		this.button2.TabIndex = 3;
		this.button2.Text = "ยกเลิก";
		this.button2.UseVisualStyleBackColor = false;
		this.button2.Visible = false;
		this.button2.Click += new System.EventHandler(this.CancelButton_Click);
		// 
		// inventoryData
		// 
		this.inventoryData.DataSetName = "dsInventory";
		this.inventoryData.Locale = new System.Globalization.CultureInfo("th-TH");
		this.inventoryData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// inventoryView
		// 
		this.inventoryView.Table = this.inventoryData.Inventory;
		// 
		// unitView
		// 
		this.unitView.Sort = "Code";
		this.unitView.Table = this.inventoryData.InventoryUnit;
		// 
		// accountData
		// 
		this.accountData.DataSetName = "dsAccount";
		this.accountData.Locale = new System.Globalization.CultureInfo("th-TH");
		this.accountData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// accountDateView
		// 
		this.accountDateView.AllowDelete = false;
		this.accountDateView.AllowNew = false;
		this.accountDateView.Table = this.accountData.AccountDate;
		// 
		// commonData
		// 
		this.commonData.DataSetName = "dsCommon";
		this.commonData.Locale = new System.Globalization.CultureInfo("th-TH");
		this.commonData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// saleTypeView
		// 
		this.saleTypeView.Table = this.commonData.SaleType;
		// 
		// customerView
		// 
		this.customerView.Table = this.commonData.Customer;
		// 
		// inventoryReportData
		// 
		this.inventoryReportData.DataSetName = "dsInventoryR";
		this.inventoryReportData.Locale = new System.Globalization.CultureInfo("th-TH");
		this.inventoryReportData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
		// 
		// saleDetailView
		// 
		this.saleDetailView.Table = this.inventoryReportData.SaleDetail;
		// 
		// inventoryDetailView
		// 
		this.inventoryDetailView.Sort = "Val";
		this.inventoryDetailView.Table = this.commonData.InventoryDetail;
		// 
		// recalcWorker
		// 
		this.recalcWorker.WorkerReportsProgress = true;
		this.recalcWorker.WorkerSupportsCancellation = true;
		// 
		// label9
		// 
		this.label9.AutoSize = true;
		this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.label9.ForeColor = System.Drawing.Color.Red;
		this.label9.Location = new System.Drawing.Point(198, 232);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(236, 24);
		this.label9.TabIndex = 57;
		this.label9.Text = "*** Canceling Process... ***";
		this.label9.Visible = false;
		// 
		// InventoryRecalcForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.ClientSize = new System.Drawing.Size(627, 268);
		this.Controls.Add(this.label9);
		this.Controls.Add(this.button2);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.groupBox1);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.helpProvider.SetHelpKeyword(this, null);
		this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		this.Icon = ((Icon)(resources.GetObject("$Icon")));
		this.Name = "InventoryRecalcForm";
		this.helpProvider.SetShowHelp(this, true);
		this.Text = "อัพเดรทงบประมาณขาย";
		this.Activated += new System.EventHandler(this.Form_Activated);
		this.Closing += new System.ComponentModel.CancelEventHandler(this.Form_Closing);
		this.Load += new System.EventHandler(this.Form_Load);
		this.BackColorChanged += new System.EventHandler(this.Form_BackColorChanged);
		this.Enter += new System.EventHandler(this.Form_Activated);
		this.groupBox1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.inventoryData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.inventoryView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.unitView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.extraView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.accountData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.accountDateView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.commonData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.saleTypeView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.customerView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.inventoryReportData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.saleDetailView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.inventoryDetailView)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	/// <summary>
	/// Fills the in-memory tables on the shared connection. Each read has an empty catch, so a
	/// failed query just leaves its table as it was. The final indexing still needs at least 13
	/// AccountDate rows.
	/// </summary>
	private void Form_Load(object sender, System.EventArgs e)  //Load
	{
		// Clone copies only the schema, so securityTable starts empty but has InventoryDetail's
		// columns for the Load below.
		securityTable = commonData.InventoryDetail.Clone();
		command = commandFactory.GetCommand();
		command.Connection = MainForm.Connection;

		PrepareBudgetInsert();

		command.CommandText = "Select * From AccountDate Order By Series";
		if (MainForm.Connection.State != ConnectionState.Open)
		{
			MainForm.Connection.Open();
		}
		try
		{
			// accountDateView has no sort, so its row order is the Order By Series order of this
			// load: row 0 is the first period and row 12 the thirteenth.
			accountData.AccountDate.Load(command.ExecuteReader());
		}
		catch
		{
		}

		command.CommandText = "Select * FROM User_Security, User_Activity_Reference WHERE User_Security.SP_ID = User_Activity_Reference.SP_ID and prog_name='af3210'";
		try
		{
			securityTable.Load(command.ExecuteReader());
		}
		catch
		{
		}

		try
		{
			// CommandText has not changed, so this runs the security query again and loads its
			// rows into InventoryDetail.
			commonData.InventoryDetail.Load(command.ExecuteReader());
		}
		catch
		{
		}

		command.CommandText = "Select AccountDate From INV_Account";

		try
		{
			// The INV_Account result goes into InventoryUnit, which unitView wraps and GetUnitRate
			// searches.
			inventoryData.InventoryUnit.Load(command.ExecuteReader());
		}
		catch
		{
		}

		firstPeriodStart = (DateTime)accountDateView[0]["DateLast"];
		nextYearStart = (DateTime)accountDateView[12]["DateLast"];

		Cursor.Current = Cursors.Default;
		// Captured after the constructor's color assignment. This is the color
		// Form_BackColorChanged restores.
		savedBackColor = this.BackColor;

		viewMode = MenuCommands.ViewMode.Normal;
		ApplyViewMode(viewMode);
	}

	/// <summary>
	/// Each caption is the result of MainForm.LookupString for its Thai source text. The font is
	/// applied twice because this.Controls lists only top-level controls, and label1 sits inside
	/// groupBox1.
	/// </summary>
	public void ApplyLocalizedText()
	{
		label1.Text = MainForm.LookupString("การคำนวนนี้ใช้สำหรับคำนวนต้นทุนสินค้า และตรวจสอบยอดยกมาของสินค้าให้ตรง"
							 + "ตามงบประมาณประจำเดือน เมื่อเสร็จแล้ว ท่านสามารถเรียกดูรายงาน การคำนวนต้นทุนสินค้า "
							 + "หรือ ยอดยกมา ของสินค้าแต่ละรหัสได้");
		button2.Text = MainForm.LookupString("ยกเลิก");
		button1.Text = MainForm.LookupString("ตกลง");

		groupBox1.Text = MainForm.LookupString("อัพเดรทงบประมาณขาย");

		foreach (Control control in this.Controls)
		{
			control.Font = MainForm.DefaultFont;
		}

		foreach (Control control in groupBox1.Controls)
		{
			control.Font = MainForm.DefaultFont;
		}
	}

	private void PrepareBudgetInsert()
	{
		budgetInsertCommand.Connection = MainForm.ConnectionPrimary;
		budgetInsertCommand.CommandText = "Insert Into INV_Budgeting(s_Year, s_Month,b_Auto_Upd_Cost,UserCode,Changed,USER_ID)"
						 + " SELECT @p1, @p2, @p3, @p4, @p5, @p6";
		budgetInsertCommand.Parameters.Add("DateLast", OdbcType.DateTime, 0);
		budgetInsertCommand.Parameters.Add("DateEnd", OdbcType.DateTime, 0);
		budgetInsertCommand.Parameters.Add("@p3", OdbcType.Bit);
		budgetInsertCommand.Parameters.Add("@p4", OdbcType.NVarChar, 10);
		budgetInsertCommand.Parameters.Add("@p5", OdbcType.DateTime);
		budgetInsertCommand.Parameters.Add("s_Series", OdbcType.Int);
	}

	/// <summary>
	/// Also wired to Enter, so the toolbar state is reapplied each time the form becomes active.
	/// </summary>
	private void Form_Activated(object sender, System.EventArgs e)  // Activated
	{
		ApplyViewMode(viewMode);
		MainForm.ExtraStatusLabel.Text = "";
	}
	private void ApplyViewMode(MenuCommands.ViewMode mode)
	{
		amountFormatter.SetToolbarState(this, mode, "INV");
	}
	/// <summary>
	/// Sets the parent to AliceBlue and back, forcing its BackColorChanged handling to run when
	/// this form closes.
	/// </summary>
	private void RefreshParentColor()
	{
		Color parentColor = this.ParentForm.BackColor;
		this.ParentForm.BackColor = System.Drawing.Color.AliceBlue;
		this.ParentForm.BackColor = parentColor;
	}

	/// <summary>
	/// Resets MainForm's shared click, close and view-mode flags before the form is disposed.
	/// </summary>
	private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e)  //Closing
	{
		MainForm.clickHandlingEnabled = true;
		MainForm.CloseMode = MenuCommands.ExitMode.Closed;
		MainForm.CurrentViewMode = MenuCommands.ViewMode.Normal;
		RefreshParentColor();
		base.Dispose();
		Close();
	}

	/// <summary>
	/// Inserts one budget row per accountDateView row, after ShiftAccountPeriods has rewritten the
	/// dates. With 13 rows, row 6 reports 6*100/13 = 46 percent. The loop stops on a cancel or on
	/// the first failed insert, whose ShowError has already rolled back.
	/// </summary>
	private void InsertBudgetRows(BackgroundWorker worker)
	{
		// ConnectionPrimary has a pending local transaction from RunRecalculation, and ADO.NET
		// rejects commands on it unless this is set.
		budgetInsertCommand.Transaction = MainForm.Transaction;
		for (int row = 0; row < accountDateView.Count; row++)
		{
			worker.ReportProgress(row * 100 / accountDateView.Count);
			if (worker.CancellationPending)
			{
				break;
			}
			budgetInsertCommand.Parameters["DateLast"].Value = accountDateView[row]["DateLast"];
			budgetInsertCommand.Parameters["DateEnd"].Value = accountDateView[row]["DateEnd"];
			budgetInsertCommand.Parameters["@p3"].Value = false;
			budgetInsertCommand.Parameters["@p4"].Value = MainForm.CompanyCode;
			// StartTime was taken from the server clock in OkButton_Click, so every row of one run
			// gets the same Changed value.
			budgetInsertCommand.Parameters["@p5"].Value = MainForm.StartTime;
			budgetInsertCommand.Parameters["s_Series"].Value = accountDateView[row]["s_Series"];
			try
			{
				budgetInsertCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				break;
			}
		}
	}

	/// <summary>
	/// Once the flag is true, each outside color change is undone at once. The handler clears the
	/// flag and assigns savedBackColor, and the nested event from that assignment sets the flag
	/// back to true.
	/// </summary>
	private void Form_BackColorChanged(object sender, System.EventArgs e)
	{
		if (backColorToggled)
		{
			backColorToggled = false;
			BackColor = savedBackColor;
		}
		else
		{
			backColorToggled = true;
		}
	}

	/// <summary>
	/// Copies row 12's dates into row 0 and then rewrites rows 1 to 23 as consecutive calendar
	/// months, so at least 24 rows are needed. If row 0 now starts on the first of a month, row 1
	/// runs from the first of the next month to one day before the month after that, which is that
	/// month's last day.
	/// </summary>
	private void ShiftAccountPeriods()
	{
		lastPeriodEnd = (DateTime)accountDateView[11]["DateEnd"];
		DateTime startDate = (DateTime)accountDateView[12]["DateLast"];
		DateTime endDate = (DateTime)accountDateView[12]["DateEnd"];
		// The round trip through the short date string, using the current culture both ways, drops
		// the time of day.
		startDate = DateTime.Parse(startDate.ToShortDateString());
		endDate = DateTime.Parse(endDate.ToShortDateString());
		accountDateView[0]["DateLast"] = startDate;
		accountDateView[0]["DateEnd"] = endDate;
		accountDateView[0].EndEdit();

		DateTime monthStart = startDate.AddMonths(1);
		DateTime monthEnd = monthStart.AddMonths(1).AddDays(-1);
		for (int row = 1; row < 24; row++)
		{
			accountDateView[row]["DateLast"] = monthStart;
			accountDateView[row]["DateEnd"] = monthEnd;
			monthStart = monthStart.AddMonths(1);
			monthEnd = monthStart.AddMonths(1).AddDays(-1);
			accountDateView[row].EndEdit();
		}
	}

	/// <summary>
	/// Hiding the control box and disabling OK stop the form from being closed, or the worker
	/// started a second time, while it runs. Cancel is shown only now.
	/// </summary>
	private void OkButton_Click(object sender, System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		MainForm.ProgressBar.Visible = true;
		MainForm.ProgressBar.Value = 5;

		MainForm.StartTime = MainForm.GetServerTime();
		button2.Visible = true;
		ControlBox = false;
		button1.Enabled = false;
		recalcWorker.RunWorkerAsync();
	}

	/// <summary>
	/// This only requests a cancel. The worker stops at its next CancellationPending check, and the
	/// completed handler then closes the form.
	/// </summary>
	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		label9.Visible = true;
		button2.Enabled = false;
		recalcWorker.CancelAsync();
	}

	/// <summary>
	/// Runs on the worker thread in a fixed order: begin the transaction, RecalculateCost,
	/// ShiftAccountPeriods, InsertBudgetRows, then commit or roll back. Every command in those
	/// steps reads MainForm.Transaction, so it must be started first.
	/// </summary>
	private bool RunRecalculation(BackgroundWorker worker, DoWorkEventArgs args)
	{
		if (MainForm.ConnectionPrimary.State == ConnectionState.Closed)
		{
			MainForm.ConnectionPrimary.Open();
		}
		processSucceeded = true;

		MainForm.Transaction = MainForm.ConnectionPrimary.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

		worker.ReportProgress(45);
		RecalculateCost(worker);

		// Runs even when a cancel is pending, because the cancel check comes after it.
		ShiftAccountPeriods();

		worker.ReportProgress(55);

		if (worker.CancellationPending)
		{
			processSucceeded = false;
			args.Cancel = true;
		}
		else
		{
			worker.ReportProgress(65);

			if (processSucceeded == true)
			{
				InsertBudgetRows(worker);
			}
		}

		// Checked again so that a cancel during the inserts also rolls back. A failing rollback is
		// ignored, for example after ShowError has already rolled back.
		if (worker.CancellationPending)
		{
			args.Cancel = true;
			try
			{
				MainForm.Transaction.Rollback();
			}
			catch
			{
			}
		}
		else
		{
			// If processSucceeded is false here, only ShowError can have cleared it, and it has
			// already rolled back.
			if (processSucceeded == true)
			{
				try
				{
					MainForm.Transaction.Commit();
				}
				catch (Exception ex)
				{
					ShowError(ex.Message);
				}
			}
		}

		worker.ReportProgress(100);

		Cursor.Current = Cursors.Default;
		return true;
	}

	/// <summary>
	/// Rebuilds the SaleDetail table in stages. It loads unclosed rows, fills balances per code,
	/// merges quantity query results, converts units, computes running quantity and value per code,
	/// and then writes each code's value to INVR_SaleDetail.Sell.
	/// </summary>
	private void RecalculateCost(BackgroundWorker worker)
	{
		// Calculate Cost
		saleDetailView.RowFilter = "";
		string costType = "313201";
		DateTime periodStart = (DateTime)accountDateView[0]["DateLast"];
		DateTime periodEnd = (DateTime)accountDateView[11]["DateEnd"];
		DateTime budgetDate = (DateTime)accountDateView[12]["DateLast"];

		// One extra day lets the half-open test DocDate < @p2 in the quantity query cover all of
		// the last period's final day.
		periodEnd = periodEnd.AddDays(1);

		saleDetailView.RowFilter = "";
		OdbcCommand updateCommand = new OdbcCommand();
		OdbcCommand balanceCommand = new OdbcCommand();
		OdbcCommand qtyCommand = new OdbcCommand();
		OdbcCommand detailCommand = new OdbcCommand();

		detailCommand.Connection = MainForm.ConnectionPrimary;
		balanceCommand.Connection = MainForm.ConnectionPrimary;
		qtyCommand.Connection = MainForm.ConnectionPrimary;
		updateCommand.Connection = MainForm.ConnectionPrimary;

		detailCommand.Transaction = MainForm.Transaction;
		balanceCommand.Transaction = MainForm.Transaction;
		qtyCommand.Transaction = MainForm.Transaction;
		updateCommand.Transaction = MainForm.Transaction;

		// Parameters are bound by position here too, so the first added ("@p2") takes the first
		// marker in the SQL text.
		updateCommand.CommandText = "Update INVR_SaleDetail Set Sell = @p2 Where Code = @p1";
		updateCommand.Parameters.Add("@p2", OdbcType.Double);
		updateCommand.Parameters.Add("Code", OdbcType.NVarChar, 20);

		detailCommand.CommandText = "Select * From INVR_SaleDetail Where Close = false Order"
							  + " By Code,DocType,DocNo,Line_Number";
		if (MainForm.AccessLevel == 4)
		{
			// Inv_Code is aliased to Code so that the rows match the other branch's column names.
			// DocType 59 quantities count as negative.
			balanceCommand.CommandText = "Select Inv_Code as Code,SUM(Inv_Qty * Case DocType When 59 Then -1 Else 1 End) as Balance,"
							  + " YEAR(DocDate) as YearN,MONTH(DocDate) as MonthN"
							  + " From COMPIS_INV_Tran"
							  + " Where (DocDate BETWEEN @p1 AND @p2) and DocType in(6,55,15,16) and Inv_Qty > 0 and Set_ID>0 and Inv_Code = @p3"
							  + " GROUP BY Inv_Code,YEAR(DocDate),MONTH(DocDate)";
		}
		else
		{
			balanceCommand.CommandText = "Select Code,SUM(Balance * Case DocType When 59 Then -1 Else 1 End) as Balance,"
							  + " YEAR(DocDate) as YearN,MONTH(DocDate) as MonthN"
							  + " From INV_Tran"
							  + " Where (DocDate BETWEEN @p1 AND @p2) and DocType in(6,55,15,16) and Balance > 0 and Set_ID>0 and Code = @p3"
							  + " GROUP BY Code,YEAR(DocDate),MONTH(DocDate)";
		}

		// The markers are filled in order: DateLast goes to @p1, DateEnd to @p2 and Code to @p3.
		balanceCommand.Parameters.Add("DateLast", OdbcType.DateTime, 0);
		balanceCommand.Parameters.Add("DateEnd", OdbcType.DateTime, 0);
		balanceCommand.Parameters.Add("Code", OdbcType.NVarChar, 20);

		qtyCommand.Parameters.Add("DateLast", OdbcType.DateTime, 0);
		qtyCommand.Parameters.Add("DateEnd", OdbcType.DateTime, 0);

		try
		{
			saleDetailView.Table.Clear();
		}
		catch
		{
		}

		if (!worker.CancellationPending)
		{
			try
			{
				inventoryReportData.SaleDetail.Load(detailCommand.ExecuteReader());
			}
			catch
			{
			}
		}

		double costIn;
		double costOut;
		double rate;
		double runningQty;
		double runningValue;
		double sellValue;

		for (int row = 0; row < saleDetailView.Count; row++)
		{
			saleDetailView[row]["Date"] = periodStart;
			saleDetailView[row]["DType"] = costType;
			saleDetailView[row].EndEdit();
		}

		worker.ReportProgress(10);

		saleDetailView.RowFilter = "Bal > '0' ";

		saleDetailView.RowFilter = "";
		costIn = 0;
		costOut = 0;

		// BETWEEN makes this window inclusive at both ends, from one year before periodStart
		// through periodStart.
		balanceCommand.Parameters["DateLast"].Value = periodStart.AddYears(-1);
		balanceCommand.Parameters["DateEnd"].Value = periodStart;

		// If the query returns several year-month groups for a code, each one overwrites Cost, so
		// the last group read wins. costIn is reset for each row, but costOut is not.
		for (int row = 0; row < saleDetailView.Count; row++)
		{
			// The bar restarts from 0 on each loop. With 200 rows, row 50 reports 25.
			worker.ReportProgress((row * 100) / saleDetailView.Count);
			if (worker.CancellationPending)
			{
				break;
			}

			costIn = 0;
			try
			{
				balanceCommand.Parameters["Code"].Value = saleDetailView[row]["Code"];
				reader = balanceCommand.ExecuteReader();
				while (reader.Read())
				{
					try
					{
						costIn = double.Parse(reader["Balance"].ToString());
					}
					catch
					{
					}
					try
					{
						costOut = double.Parse(reader["Sell"].ToString());
					}
					catch
					{
					}
					saleDetailView[row]["Cost"] = costIn;
					saleDetailView[row]["Sell"] = costOut;
					saleDetailView[row].EndEdit();
				}
				reader.Close();
			}
			catch
			{
			}
		}
		worker.ReportProgress(30);

		qtyCommand.Parameters["DateLast"].Value = periodStart;
		qtyCommand.Parameters["DateEnd"].Value = periodEnd;

		//find Qty for Each Code
		qtyCommand.CommandText = "Select Code, Sum(Qty) as Qty From INV_Tran"
						  + " Where Set_ID>0 and DocType in(6,55,15,16) and DocDate >= @p1 and DocDate < @p2 and Qty > 0 GROUP BY Code";

		if (!worker.CancellationPending)
		{
			try
			{
				// DataTable.Load merges rows that match the table's primary key and appends the
				// rest, so each quantity query adds to the rows already there.
				inventoryReportData.SaleDetail.Load(qtyCommand.ExecuteReader());
			}
			catch
			{
			}
		}

		// Document types in this list subtract their quantity and all others add. Only rows dated
		// before periodStart with a nonzero Balance are counted.
		qtyCommand.CommandText = "Select Code,SUM(Case When DocType IN(59,81,86,302,311,315,316,340,303,312) Then -1 * Qty Else Qty End) as Qty"
						  + " From INV_Tran Where Set_ID>0 and DocDate < @p1 and Balance <> 0 GROUP BY Code";

		if (!worker.CancellationPending)
		{
			try
			{
				inventoryReportData.SaleDetail.Load(qtyCommand.ExecuteReader());
			}
			catch
			{
			}
		}

		// The opening-quantity query depends on the access level. Level 1 counts the listed types
		// as positive and all others as negative, level 4 reads COMPIS_INV_Tran, and every other
		// level takes a plain sum.
		if (MainForm.AccessLevel == 1)
		{
			qtyCommand.CommandText = "Select Code,SUM(Case When DocType IN(223,231,221,241,246,249,243,224,232,222,242,247,250,244)"
							  + " Then Qty Else -1 * Qty End) as Qty From INV_Tran"
							  + " Where Set_ID>0 and DocDate < @p1 and Qty > 0"
							  + " and dim_type <> 4 GROUP BY Code";
		}
		else if (MainForm.AccessLevel == 4)
		{
			qtyCommand.CommandText = "Select Inv_Code as Code,SUM(Case When DocType IN(59,54,81,302,316) Then -1 * Inv_Qty Else Inv_Qty End) as Qty"
							  + " From COMPIS_INV_Tran"
							  + " Where Set_ID>0 and DocDate < @p1 and Inv_Qty > 0 GROUP BY Inv_Code";
		}
		else
		{
			qtyCommand.CommandText = "Select Code,SUM(Qty) as Qty From INV_Tran Where Set_ID>0 and DocDate < @p1 and Qty > 0"
							  + " and dim_type <> 4 GROUP BY Code";
		}

		if (!worker.CancellationPending)
		{
			try
			{
				inventoryReportData.SaleDetail.Load(qtyCommand.ExecuteReader());
			}
			catch
			{
			}
		}

		worker.ReportProgress(50);

		//Set Qty To Right Direction
		saleDetailView.RowFilter = "Type = '" + costType + "'";
		for (int row = 0; row < saleDetailView.Count; row++)
		{
			// GetUnitRate returns 1 for the base unit, another unit's rate, or 0 when there is no
			// match. Only rates above 1 change values.
			rate = GetUnitRate(saleDetailView[row]["Code"].ToString(), saleDetailView[row]["WHCode"].ToString());
			if (rate > 1)
			{
				costIn = 0;
				costOut = 0;
				try
				{
					costIn = double.Parse(saleDetailView[row]["Cost"].ToString());
				}
				catch
				{
				}

				try
				{
					costOut = double.Parse(saleDetailView[row]["Cost1"].ToString());
				}
				catch
				{
				}
				// For example, Cost 3 with rate 12 becomes 36, rounded to MainForm.MaxItems
				// digits. Cost1 is converted only when Cost is not positive.
				if (costIn > 0)
				{
					saleDetailView[row]["Cost"] = System.Math.Round((costIn * rate), MainForm.MaxItems, MainForm.RoundingMode);
					saleDetailView[row].EndEdit();
				}
				else
				{
					if (costOut > 0)
					{
						saleDetailView[row]["Cost1"] = System.Math.Round((costOut * rate), MainForm.MaxItems, MainForm.RoundingMode);
						saleDetailView[row].EndEdit();
					}
				}
			}
		}
		worker.ReportProgress(60);

		//Set Value to zero if Balance = 0
		saleDetailView.RowFilter = "";
		// Sorting keeps each code's rows together, which the lastCode change test below relies on.
		saleDetailView.Sort = "Code,DType,DocNo,Line_Number";

		runningQty = 0;
		runningValue = 0;
		sellValue = 0;

		string lastCode = "";
		// For code A, rows (Cost 10, Sell 100) then (Cost1 4, Sell 40) give Manual 10 with Balance
		// 100, then Manual 6 with Balance 60. A third row with Cost1 6 brings the quantity to 0,
		// which zeroes Manual and Balance.
		for (int row = 0; row < saleDetailView.Count; row++)
		{
			worker.ReportProgress((row * 100) / saleDetailView.Count);
			if (worker.CancellationPending)
			{
				break;
			}
			costIn = 0;
			costOut = 0;
			sellValue = 0;
			try
			{
				costIn = double.Parse(saleDetailView[row]["Cost"].ToString());
			}
			catch
			{
			}
			try
			{
				costOut = double.Parse(saleDetailView[row]["Cost1"].ToString());
			}
			catch
			{
			}
			try
			{
				sellValue = double.Parse(saleDetailView[row]["Sell"].ToString());
			}
			catch
			{
			}

			if (lastCode == saleDetailView[row]["Code"].ToString())
			{
				runningQty = runningQty + costIn - costOut;
				if (costIn > 0)
				{
					runningValue += sellValue;
				}
				else
				{
					runningValue -= sellValue;
				}
			}
			else
			{
				lastCode = saleDetailView[row]["Code"].ToString();
				runningQty = costIn - costOut;
				if (costIn > 0)
				{
					runningValue = sellValue;
				}
				else
				{
					runningValue = sellValue * -1;
				}

				// When a new code starts, the previous row was the last one of the old code, so it
				// is the one marked with CalcValue.
				if (row > 0)
				{
					saleDetailView[row - 1]["CalcValue"] = true;
					saleDetailView[row - 1].EndEdit();
				}
			}

			if (row == saleDetailView.Count - 1)
			{
				saleDetailView[row]["CalcValue"] = true;
			}

			// Resetting runningValue means the next row of the same code starts its value from
			// zero.
			if (runningQty == 0)
			{
				runningQty = 0;
				saleDetailView[row]["Manual"] = 0;
				saleDetailView[row]["Balance"] = 0;
				runningValue = 0;
			}
			else
			{
				saleDetailView[row]["Manual"] = runningQty;
				// A negative running value is stored as 0 in Balance but is kept in runningValue
				// for the following rows.
				if (runningValue > 0)
				{
					saleDetailView[row]["Balance"] = runningValue;
				}
				else
				{
					saleDetailView[row]["Balance"] = 0;
				}
			}
			saleDetailView[row].EndEdit();
		}
		worker.ReportProgress(70);

		DataSet reportSet = new DataSet();
		new DataSetHelper(ref reportSet);

		DataTable tempTable = new DataTable("Temp");
		tempTable = inventoryReportData.Tables["Temp"].Copy();
		reportSet.Tables.Add(tempTable);
		// Only rows with a nonzero Manual are written back in the loop below.
		tempTable.DefaultView.RowFilter = "Manual <> 0";

		if (!worker.CancellationPending)
		{
			try
			{
				inventoryReportData.SaleDetail.Load(qtyCommand.ExecuteReader());
			}
			catch
			{
			}
		}

		// Writes each remaining row's Balance into Sell for its Code. The first failure calls
		// ShowError and ends the loop.
		for (int row = 0; row < tempTable.DefaultView.Count; row++)
		{
			worker.ReportProgress((row * 100) / tempTable.DefaultView.Count);
			if (worker.CancellationPending)
			{
				break;
			}
			updateCommand.Parameters["Code"].Value = tempTable.DefaultView[row]["Code"];
			updateCommand.Parameters["@p2"].Value = tempTable.DefaultView[row]["Balance"];

			try
			{
				updateCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				ShowError(ex.Message);
				break;
			}
		}
		worker.ReportProgress(90);
	}

	/// <summary>
	/// Finds the item's row by Code and compares unitCode with the base unit first, then with
	/// OtherInventoryUnitCode1 to 5. If slot 2 holds BOX with rate 12, asking for BOX returns 12. A
	/// missing column or a rate that is not a double is caught, and the next slot is tried.
	/// </summary>
	private double GetUnitRate(string code, string unitCode)
	{
		string codeColumn;
		string rateColumn;
		int index;
		int unitNo;
		double rate = 0;

		// The filter is cleared so that Find searches every row.
		unitView.RowFilter = "";
		index = unitView.Find(code);

		if (index != -1)
		{
			if ((unitView[index]["InventoryUnitCode"].ToString().Trim() == unitCode) == true)
			{
				rate = 1;
				return rate;
			}
			else
			{
				for (unitNo = 1; unitNo <= 5; unitNo++)
				{
					codeColumn = "OtherInventoryUnitCode" + unitNo;
					try
					{
						if ((unitView[index][codeColumn].ToString().Trim() == unitCode) == true)
						{
							rateColumn = "OtherInventoryUnitRate" + unitNo;
							rate = (double)unitView[index][rateColumn];
							break;
						}
					}
					catch
					{
					}
				}
			}
		}
		return rate;
	}

	/// <summary>
	/// Clears processSucceeded and rolls back the shared transaction before showing the message. An
	/// error from the rollback is ignored.
	/// </summary>
	private void ShowError(string message)
	{
		processSucceeded = false;
		try
		{
			MainForm.Transaction.Rollback();
		}
		catch
		{
		}
		MessageBox.Show(message, MainForm.AppTitle,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
	}

	private void WireBackgroundWorker()
	{
		recalcWorker.DoWork += new DoWorkEventHandler(this.RecalcWorker_DoWork);
		recalcWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.RecalcWorker_RunWorkerCompleted);
		recalcWorker.ProgressChanged += new ProgressChangedEventHandler(this.RecalcWorker_ProgressChanged);
	}

	/// <summary>
	/// An exception thrown by RunRecalculation reaches RecalcWorker_RunWorkerCompleted as e.Error.
	/// </summary>
	private void RecalcWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		BackgroundWorker worker = sender as BackgroundWorker;
		e.Result = RunRecalculation(worker, e);
	}

	/// <summary>
	/// Shows the error, closes the form on cancel, or reports success. OK and Cancel are then both
	/// hidden, so the run cannot be started again from this form.
	/// </summary>
	private void RecalcWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if (e.Error != null)
		{
			MessageBox.Show(e.Error.Message, MainForm.AppTitle,
										MessageBoxButtons.OK,
										MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button1);
		}
		else if (e.Cancelled)
		{
			MainForm.ProgressBar.Visible = false;
			this.Close();
		}
		else
		{
			MessageBox.Show(MainForm.LookupString("อัพเดรทงบประมาณขาย ข้อมูลเรียบร้อยแล้ว"), MainForm.AppTitle,
										MessageBoxButtons.OK,
										MessageBoxIcon.Warning,
										MessageBoxDefaultButton.Button1);
		}

		MainForm.ProgressBar.Visible = false;
		Cursor.Current = Cursors.Default;
		button1.Visible = false;
		button2.Visible = false;
		this.ControlBox = true;
	}

	private void RecalcWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		MainForm.ProgressBar.Value = e.ProgressPercentage;
	}
}
