// FrmSalesInvoiceOnlyC's InitializeComponent, the detail popup grid, and the methods and handlers its
// steps call. Steps with no work do nothing.
namespace LorveNia
{
	using static LorveNia.LorveNiaEnum;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraTab;
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class FrmSalesInvoiceOnlyC
	{
		/// <summary>A popup grid with three columns.</summary>
		private class DetailPopupGrid : UserControl
		{
			internal GridControl gridControl = new GridControl();
			internal GridView gridView = new GridView();
			internal GridColumn colFirst = new GridColumn(), colSecond = new GridColumn(), colThird = new GridColumn();

			public DetailPopupGrid()
			{
				this.gridControl.Dock = DockStyle.Fill;
				this.gridControl.MainView = this.gridView;
				this.gridView.Columns.AddRange(new GridColumn[] { colFirst, colSecond, colThird });
				this.Controls.Add(this.gridControl);
			}
		}

		/// <summary>Creates the controls and components in a plain layout: the tab pages in their tab controls, each grid
		/// with a view, the other controls in a scrolling panel.</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.view = new DataView();
			this.helpProvider = new HelpProvider();
			this.tabControl = new TabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.accPanel = new AccPanel();
			this.comboBox1 = new ComboBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.textBox1 = new TextBox();
			this.checkBox1 = new CheckBox();
			this.dsCommon1 = new dsCommon();
			this.dataView1 = new DataView();
			this.dataView2 = new DataView();
			this.dataView3 = new DataView();
			this.dataView4 = new DataView();
			this.dataView5 = new DataView();
			this.dsInventory1 = new dsInventory();
			this.dataView6 = new DataView();
			this.checkBox2 = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.groupBox1 = new GroupBox();
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.textBox4 = new TextBox();
			this.textBox5 = new TextBox();
			this.textBox6 = new TextBox();
			this.textBox7 = new TextBox();
			this.textBox8 = new TextBox();
			this.comboBox2 = new ComboBox();
			this.comboBox3 = new ComboBox();
			this.textBox9 = new TextBox();
			this.textBox10 = new TextBox();
			this.textBox11 = new TextBox();
			this.textBox12 = new TextBox();
			this.textBox13 = new TextBox();
			this.textBox14 = new TextBox();
			this.textBox15 = new TextBox();
			this.groupBox4 = new GroupBox();
			this.textBox16 = new TextBox();
			this.textBox17 = new TextBox();
			this.comboBox4 = new ComboBox();
			this.comboBox5 = new ComboBox();
			this.textBox18 = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.dataView7 = new DataView();
			this.comboBox6 = new ComboBox();
			this.dataView8 = new DataView();
			this.label20 = new Label();
			this.textBox19 = new TextBox();
			this.comboBox7 = new ComboBox();
			this.comboBox8 = new ComboBox();
			this.label21 = new Label();
			this.listBox1 = new ListBox();
			this.button1 = new Button();
			this.button2 = new Button();
			this.textBox20 = new TextBox();
			this.dateTimePicker1 = new DateTimePicker();
			this.dateTimePicker2 = new DateTimePicker();
			this.dateTimePicker3 = new DateTimePicker();
			this.label22 = new Label();
			this.label23 = new Label();
			this.dataView9 = new DataView();
			this.dsInventoryR1 = new dsInventoryR();
			this.dataView10 = new DataView();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.label28 = new Label();
			this.label29 = new Label();
			this.label30 = new Label();
			this.label31 = new Label();
			this.xtraTabControl1 = new XtraTabControl();
			this.xtraTabPage1 = new XtraTabPage();
			this.gridControl1 = new GridControl();
			this.gridView1 = new GridView();
			this.gridColumn1 = new GridColumn();
			this.gridColumn2 = new GridColumn();
			this.gridColumn3 = new GridColumn();
			this.gridColumn4 = new GridColumn();
			this.gridColumn5 = new GridColumn();
			this.gridColumn6 = new GridColumn();
			this.gridColumn7 = new GridColumn();
			this.gridColumn8 = new GridColumn();
			this.gridColumn9 = new GridColumn();
			this.gridColumn10 = new GridColumn();
			this.repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
			this.gridColumn11 = new GridColumn();
			this.gridColumn12 = new GridColumn();
			this.gridColumn13 = new GridColumn();
			this.repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
			this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit3 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit4 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit5 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit6 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit7 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit8 = new RepositoryItemTextEdit();
			this.repositoryItemDateEdit1 = new RepositoryItemDateEdit();
			this.repositoryItemTextEdit9 = new RepositoryItemTextEdit();
			this.repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
			this.xtraTabPage2 = new XtraTabPage();
			this.gridControl2 = new GridControl();
			this.gridView2 = new GridView();
			this.gridColumn14 = new GridColumn();
			this.gridColumn15 = new GridColumn();
			this.gridColumn16 = new GridColumn();
			this.gridColumn17 = new GridColumn();
			this.gridColumn18 = new GridColumn();
			this.repositoryItemLookUpEdit2 = new RepositoryItemLookUpEdit();
			this.gridColumn19 = new GridColumn();
			this.gridColumn20 = new GridColumn();
			this.gridColumn21 = new GridColumn();
			this.gridColumn22 = new GridColumn();
			this.gridColumn23 = new GridColumn();
			this.gridColumn24 = new GridColumn();
			this.repositoryItemLookUpEdit3 = new RepositoryItemLookUpEdit();
			this.gridColumn25 = new GridColumn();
			this.repositoryItemLookUpEdit4 = new RepositoryItemLookUpEdit();
			this.gridColumn26 = new GridColumn();
			this.gridColumn27 = new GridColumn();
			this.repositoryItemLookUpEdit5 = new RepositoryItemLookUpEdit();
			this.repositoryItemTextEdit10 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit11 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit12 = new RepositoryItemTextEdit();
			this.repositoryItemTextEdit13 = new RepositoryItemTextEdit();
			this.repositoryItemDateEdit2 = new RepositoryItemDateEdit();
			this.repositoryItemTextEdit14 = new RepositoryItemTextEdit();
			this.repositoryItemButtonEdit3 = new RepositoryItemButtonEdit();
			this.repositoryItemTextEdit15 = new RepositoryItemTextEdit();
			this.TextQuantityBac = new RepositoryItemTextEdit();
			this.checkBox3 = new CheckBox();
			this.gridColumn28 = new GridColumn();
			this.label32 = new Label();
			this.comboBox9 = new ComboBox();
			this.textBox21 = new TextBox();
			this.dataView11 = new DataView();
			this.splitContainerControl1 = new SplitContainerControl();
			this.splitContainerControl2 = new SplitContainerControl();
			this.gridColumn29 = new GridColumn();
			this.gridColumn30 = new GridColumn();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			this.buttonEdit1 = new ButtonEdit();
			this.dateTimePicker4 = new DateTimePicker();
			this.label33 = new Label();
			this.textBox22 = new TextBox();
			this.label34 = new Label();
			this.comboBox10 = new ComboBox();
			this.pictureBox1 = new PictureBox();
			this.comboBox11 = new ComboBox();
			this.SuspendLayout();
			this.gridControl1.MainView = this.gridView1;
			this.gridControl2.MainView = this.gridView2;
			// The record list (auli) over Sales and the lines view (auhu) over SalesDetail.
			this.dataView2.Table = this.dsInventory1.Sales;
			this.view.Table = this.dsInventory1.SalesDetail;
			// The customer list (aulj), the item list (aulh) and the tax list (auln) the load fills; each is searched
			// by Find, so each takes its sort key.
			this.dataView3.Table = this.dsCommon1.Buyer;
			this.dataView3.Sort = "BuyerNo";
			this.dataView1.Table = this.dsInventory1.Inventory;
			this.dataView1.Sort = "ItemNo";
			this.dataView6.Table = this.dsCommon1.TaxTable;
			this.dataView6.Sort = "No";
			// The record lookup (popupGrid) lists the records; GridViewOpen finds the picked number in auli.
			this.popupGrid.gridControl1.DataSource = this.dataView2;
			this.tabControl.TabPages.Add(this.tabPage1);
			this.tabControl.TabPages.Add(this.tabPage2);
			this.xtraTabControl1.TabPages.Add(this.xtraTabPage1);
			this.xtraTabControl1.TabPages.Add(this.xtraTabPage2);
			FlowLayoutPanel items = new FlowLayoutPanel();
			items.Dock = DockStyle.Fill;
			items.AutoScroll = true;
			items.Controls.Add(this.accPanel);
			items.Controls.Add(this.comboBox1);
			items.Controls.Add(this.label1);
			items.Controls.Add(this.label2);
			items.Controls.Add(this.label3);
			items.Controls.Add(this.label4);
			items.Controls.Add(this.textBox1);
			items.Controls.Add(this.checkBox1);
			items.Controls.Add(this.checkBox2);
			items.Controls.Add(this.groupBox2);
			items.Controls.Add(this.groupBox1);
			items.Controls.Add(this.textBox2);
			items.Controls.Add(this.textBox3);
			items.Controls.Add(this.textBox4);
			items.Controls.Add(this.textBox5);
			items.Controls.Add(this.textBox6);
			items.Controls.Add(this.textBox7);
			items.Controls.Add(this.textBox8);
			items.Controls.Add(this.comboBox2);
			items.Controls.Add(this.comboBox3);
			items.Controls.Add(this.textBox9);
			items.Controls.Add(this.textBox10);
			items.Controls.Add(this.textBox11);
			items.Controls.Add(this.textBox12);
			items.Controls.Add(this.textBox13);
			items.Controls.Add(this.textBox14);
			items.Controls.Add(this.textBox15);
			items.Controls.Add(this.groupBox4);
			items.Controls.Add(this.textBox16);
			items.Controls.Add(this.textBox17);
			items.Controls.Add(this.comboBox4);
			items.Controls.Add(this.comboBox5);
			items.Controls.Add(this.textBox18);
			items.Controls.Add(this.label5);
			items.Controls.Add(this.label6);
			items.Controls.Add(this.label7);
			items.Controls.Add(this.label8);
			items.Controls.Add(this.label9);
			items.Controls.Add(this.label10);
			items.Controls.Add(this.label11);
			items.Controls.Add(this.label12);
			items.Controls.Add(this.label13);
			items.Controls.Add(this.label14);
			items.Controls.Add(this.label15);
			items.Controls.Add(this.label16);
			items.Controls.Add(this.label17);
			items.Controls.Add(this.label18);
			items.Controls.Add(this.label19);
			items.Controls.Add(this.comboBox6);
			items.Controls.Add(this.label20);
			items.Controls.Add(this.textBox19);
			items.Controls.Add(this.comboBox7);
			items.Controls.Add(this.comboBox8);
			items.Controls.Add(this.label21);
			items.Controls.Add(this.listBox1);
			items.Controls.Add(this.button1);
			items.Controls.Add(this.button2);
			items.Controls.Add(this.textBox20);
			items.Controls.Add(this.dateTimePicker1);
			items.Controls.Add(this.dateTimePicker2);
			items.Controls.Add(this.dateTimePicker3);
			items.Controls.Add(this.label22);
			items.Controls.Add(this.label23);
			items.Controls.Add(this.label24);
			items.Controls.Add(this.label25);
			items.Controls.Add(this.label26);
			items.Controls.Add(this.label27);
			items.Controls.Add(this.label28);
			items.Controls.Add(this.label29);
			items.Controls.Add(this.label30);
			items.Controls.Add(this.label31);
			items.Controls.Add(this.checkBox3);
			items.Controls.Add(this.label32);
			items.Controls.Add(this.comboBox9);
			items.Controls.Add(this.textBox21);
			items.Controls.Add(this.splitContainerControl1);
			items.Controls.Add(this.splitContainerControl2);
			items.Controls.Add(this.buttonEdit1);
			items.Controls.Add(this.dateTimePicker4);
			items.Controls.Add(this.label33);
			items.Controls.Add(this.textBox22);
			items.Controls.Add(this.label34);
			items.Controls.Add(this.comboBox10);
			items.Controls.Add(this.pictureBox1);
			items.Controls.Add(this.comboBox11);
			items.Controls.Add(this.gridControl1);
			items.Controls.Add(this.gridControl2);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabPage1.Controls.Add(items);
			this.Controls.Add(this.tabControl);
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Name = "FrmSalesInvoiceOnlyC";
			this.ResumeLayout(false);
			this.Load += new System.EventHandler(this.FrmSalesInvoiceOnlyC_Load);
			this.Activated += new System.EventHandler(this.FrmSalesInvoiceOnlyC_Activated);
			this.ResizeBegin += new System.EventHandler(this.FrmSalesInvoiceOnlyC_ResizeBegin);
			// FrmMain signals a toolbar command by setting the active screen's BackColor.
			this.BackColorChanged += new System.EventHandler(this.ToolBar_Click);
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// The form's closing, the record box's click and keys, and the rate box's keys and validation.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesInvoiceOnlyC_Closing);
			this.buttonEdit1.Click += new System.EventHandler(this.ButtonEdit1_ButtonClick);
			this.buttonEdit1.KeyDown += new KeyEventHandler(this.ButtonEdit1_KeyDown);
			this.textBox19.KeyPress += new KeyPressEventHandler(this.txtExchangeRate_KeyPress);
			this.textBox19.Validated += new System.EventHandler(this.txtExchangeRate_Validated);
			// The tab control's click and the lines grid's drag and drop, cell drawing, column menu and mouse.
			this.tabControl.Click += new System.EventHandler(this.tabControl1_SelectionChanged);
			this.gridControl1.DragDrop += new DragEventHandler(this.GridViewOrgQuery_DragDrop);
			this.gridControl1.DragOver += new DragEventHandler(this.GridViewOrgQuery_DragOver);
			this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView4_CustomDrawCell);
			this.gridView1.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
			this.gridView1.MouseDown += new MouseEventHandler(this.GridView_MouseDown);
			this.gridView1.MouseMove += new MouseEventHandler(this.GridView_MouseMove);
			this.gridView2.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
		}

		/// <summary>Asks FrmMain to set its toolbar to the given state.</summary>
		private void RefreshToolbar(RefreshToolbarText value) { this.Refresh22(value); }

		/// <summary>A failed write of the save: rolls back and clears auic.</summary>
		private void auua(string message) { this.MessageError(message); }

		/// <summary>The size handler the Load attaches and runs when maximized: the delayed show of the tabs.</summary>
		private void FrmSalesInvoiceOnlyC_SizeChanged(object sender, EventArgs e) { this.FrmInvoice_ResizeEnd(sender, e); }

		private void Report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e) { this.XtraReport1_DesignerLoaded(sender, e); }
		/// <summary>At load, after the reference tables: the record list is read (opening and closing ConnectionDb itself).</summary>
		private void SetEditable(bool value) { this.ListBoxLoad(value); }
		/// <summary>At the load with records: moves to the record named number, by the key the record lookup uses.</summary>
		private void ShowInvoice(string number)
		{
			int position = FrmMain.GetRecordPosition(this.auli, FrmMain.strTableNameSales, number);
			if (position != -1)
			{
				this.BindingContext[this.auli].Position = position;
			}
		}
		/// <summary>The shown record's lines and totals are read (.DetailDisplay's DisplayDetail for the number in the
		/// number box, as its validation handler reads them).</summary>
		private void ShowDetails() { this.DisplayDetail(this.auqv.Text); }
		/// <summary>At the load's end the report last used on this form is selected again.</summary>
		private void ApplyUserRights() { this.FillReportView(); }
		/// <summary>At the end of the load the grids' layouts are restored from the registry (false) and at closing saved (true).</summary>
		private void SetChanged(bool value) { this.ApplyFormStates(value); }
		/// <summary>On activation the toolbar and status bar follow the page shown.</summary>
		private void UpdateFormState(object sender, EventArgs e) { this.tabControl1_SelectionChanged(sender, e); }
		// The report steps of .DetailDisplay to .Totals: the layouts' list (SetReportLayout), print or preview (autk),
		// and the report rows of the two kinds of layout (FillDescriptions, FillDescriptionTotals).
		private void SetReportLayout(bool value) { this.FillComboBoxReports(value); }
		private void autk() { this.cmbReportView_SelectedIndexChanged(); }
		// Steps forwarded: the report designer, the totals and their home-currency amounts, the ledger posting,
		// a change marking the record edited.
		private void auum() { this.PreviewReport(); }
		private void RecalculateTotals() { this.CalcTotalAmount(); }
		private void CalculateHomeTotals() { this.CalcTotalAmount1(); }
		private void autx() { this.ComputeTotals(); }
		/// <summary>The save's balance step: the period column of the account year and the Withholding and Iva of the
		/// account's TransBalance row, inside the open transaction.</summary>
		private void auty(double amount, string account) { this.AddMiscellaneous(amount, account); }
		/// <summary>The last record was deleted: the shown record's totals and lines are cleared.</summary>
		private void ClearShownRecord() { this.ClearDetail(); }
		/// <summary>The lines and totals of the record named text are read (.DetailDisplay's DisplayDetail).</summary>
		private void ShowRecordLines(string text) { this.DisplayDetail(text); }
		/// <summary>After a save, a restore and on the list page: the amount boxes shown again in their
		/// number form (.Currency's FormatAmounts).</summary>
		private void FormatAmountBoxes() { this.FormatAmounts(); }
		private void MarkRecordChanged() { this.DataChanged(); }
		/// <summary>F5 in the remark box while aunj (button1) shows: a new number (.Currency's NewInvoice).</summary>
		private void StartNewInvoice() { this.NewInvoice(); }
		private void FillDescriptionTotals() { this.FillDescriptionFooter(); }
		private void FillDescriptions() { this.FillDescriptionRows(); }
		/// <summary>The option box (auqi, value) picks which of the two commands reads the record list
		/// (.Lookup's ListBoxLoad); the option handler then reads the shown record's lines (ShowRecordLines).</summary>
		private void LoadRecordList(bool value) { this.ListBoxLoad(value); }
		/// <summary>Before the record lookup shows: a changed record is saved or restored after asking
		/// (.Toolbar's CheckSaveChanges), as the toolbar's moves and the closing do.</summary>
		private void ConfirmSaveChanges() { this.CheckSaveChanges(); }

		// The constructor follows the positions of the record list (dataView2) and the customer list (dataView3):
		// a move shows the record's lines and the customer's details, each while auid allows it.
		private void DataView2_PositionChanged(object sender, System.EventArgs e) { this.txtSCode_Validated(sender, e); }
		private void DataView3_PositionChanged(object sender, System.EventArgs e) { this.txtCCode_Validated(sender, e); }
		/// <summary>The record lookup's keys: Enter and F3 open the record, F4 and F6 close the popup back to the box.</summary>
		private void PopupGridView_KeyDown(object sender, KeyEventArgs e) { this.ButtonEdit1_KeyUp(sender, e); }
		private void PopupGridControl_DoubleClick(object sender, System.EventArgs e) { this.PopupGridView_Click(sender, e); }
	}
}
