using System;
using System.Collections;
using System.Data.Odbc;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// CodeEntryForm's designer code: the creation of the controls and components that its constructor
/// and its fee posting (CodeEntryForm.FeePosting) use (without their layout and captions); the
/// fee posting's views, commands and lists; and its caption step, position handlers and error step.
/// </summary>
public partial class CodeEntryForm : BaseForm
{
	// The fee posting's objects. The commands' SQL and parameters are in no file.
	private System.Data.DataView claimsView;
	private System.Data.DataView journalView;
	private OdbcCommand claimUpdateCommand = new OdbcCommand();
	private OdbcCommand closingInsertCommand = new OdbcCommand();
	private OdbcCommand journalInsertCommand = new OdbcCommand();
	private ArrayList feeAccounts = new ArrayList();
	private string creditAccount = "";
	private string blankFeeAccount = "";
	/// <summary>The posting writes while this is set; HandleWriteError clears it when a write fails.</summary>
	private bool writeEnabled = true;

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.helpProvider = new HelpProvider();
		this.inventoryDataSet = new LorveNia.dsInventory();
		this.tabControl = new TabControl();
		this.tabPage1 = new TabPage();
		this.tabPage2 = new TabPage();
		this.tabPage3 = new TabPage();
		this.tabPage4 = new TabPage();
		this.tabPage5 = new TabPage();
		this.comboBox1 = new ComboBox();
		this.textBox1A = new TextBox();
		this.dateTimePicker2 = new DateTimePicker();
		this.dataView2 = new System.Data.DataView();
		this.dataView3 = new System.Data.DataView();
		this.claimsView = new System.Data.DataView();
		this.journalView = new System.Data.DataView();
		this.gridColumn11 = new GridColumn();
		this.gridColumn17 = new GridColumn();
		this.gridColumn32 = new GridColumn();
		this.gridColumn33 = new GridColumn();
		this.gridColumn104 = new GridColumn();
		this.gridColumn106 = new GridColumn();
		((System.ComponentModel.ISupportInitialize)(this.inventoryDataSet)).BeginInit();
		this.tabControl.SuspendLayout();
		this.tabPage1.SuspendLayout();
		this.SuspendLayout();
		// 
		// the amount and quantity columns, whose formats the constructor sets
		// 
		foreach (GridColumn column in new GridColumn[] { this.gridColumn11, this.gridColumn17, this.gridColumn32, this.gridColumn33,
			this.gridColumn104, this.gridColumn106 })
		{
			column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		}
		// 
		// comboBox1: Escape on the first tab returns to it
		// 
		this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboBox1.Location = new System.Drawing.Point(8, 8);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(200, 24);
		this.comboBox1.TabIndex = 0;
		// 
		// textBox1A: the fee's item code (LoadNewItemCode)
		// 
		this.textBox1A.Location = new System.Drawing.Point(216, 8);
		this.textBox1A.Name = "textBox1A";
		this.textBox1A.Size = new System.Drawing.Size(160, 24);
		this.textBox1A.TabIndex = 1;
		// 
		// dateTimePicker2: the posting date
		// 
		this.dateTimePicker2.Format = DateTimePickerFormat.Short;
		this.dateTimePicker2.Location = new System.Drawing.Point(384, 8);
		this.dateTimePicker2.Name = "dateTimePicker2";
		this.dateTimePicker2.Size = new System.Drawing.Size(120, 24);
		this.dateTimePicker2.TabIndex = 2;
		// 
		// tabControl
		// 
		this.tabPage1.Controls.Add(this.comboBox1);
		this.tabPage1.Controls.Add(this.textBox1A);
		this.tabPage1.Controls.Add(this.dateTimePicker2);
		this.tabPage1.Name = "tabPage1";
		this.tabPage2.Name = "tabPage2";
		this.tabPage3.Name = "tabPage3";
		this.tabPage4.Name = "tabPage4";
		this.tabPage5.Name = "tabPage5";
		this.tabControl.Controls.Add(this.tabPage1);
		this.tabControl.Controls.Add(this.tabPage2);
		this.tabControl.Controls.Add(this.tabPage3);
		this.tabControl.Controls.Add(this.tabPage4);
		this.tabControl.Controls.Add(this.tabPage5);
		this.tabControl.Dock = DockStyle.Fill;
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.TabIndex = 0;
		// 
		// CodeEntryForm
		// 
		this.ClientSize = new System.Drawing.Size(800, 560);
		this.Controls.Add(this.tabControl);
		this.Name = "CodeEntryForm";
		((System.ComponentModel.ISupportInitialize)(this.inventoryDataSet)).EndInit();
		this.tabPage1.ResumeLayout(false);
		this.tabControl.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The caption step of this version's screens. The captions are hidden strings whose ids no file
	/// shows, so only its last part is done: the list the screen moves through (the claims that the
	/// fee posting works through) and the controls' layout recorded for the language.
	/// </summary>
	private void ApplyLocalizedText()
	{
		currentView = claimsView;
		amountFormatter.ApplyLanguageLayout(this, initialWidth, initialHeight);
	}

	/// <summary>Keeps dataView2Position equal to the current row of dataView2, as OnCurrentViewPositionChanged does for currentView.</summary>
	private void OnDataView2PositionChanged(object sender, EventArgs e)
	{
		dataView2Position = this.BindingContext[dataView2].Position;
	}

	/// <summary>Keeps dataView3Position equal to the current row of dataView3.</summary>
	private void OnDataView3PositionChanged(object sender, EventArgs e)
	{
		dataView3Position = this.BindingContext[dataView3].Position;
	}

	/// <summary>
	/// A failed write of the posting: the shared transaction is rolled back and no further row is
	/// written (as ChildPage05's HandleTransactionError does).
	/// </summary>
	private void HandleWriteError(string message)
	{
		writeEnabled = false;
		try
		{
			MainForm.Transaction.Rollback();
		}
		catch
		{
		}
		MessageBox.Show(message, MainForm.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
	}
}
