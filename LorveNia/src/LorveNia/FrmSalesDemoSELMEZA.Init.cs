/*
 * Builds the whole control tree of FrmSalesDemoSELMEZA in one method, in passes whose order
 * matters: every object is constructed first, then the data views get their tables, then each grid
 * gets its views, columns and editors, then the pages are stacked and the handlers attached.
 * Constructing everything before setting any property means no statement reaches a field that is
 * still null. Attaching the handlers last means none of the property changes made here raises
 * them. Many of these fields are read by the rest of the form under second names from
 * FrmSalesDemoSELMEZA.Fields.cs, such as tabImage for tabControl1 or gridViewMain for gridView6.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LorveNia
{
	// The designer step shh: it creates the controls and components that the code uses, builds the
	// grids (each view after its grid, each column after its view, each editor after its column),
	// binds the views to the tables loaded into them, lays the pages out, and wires the handlers to
	// the controls whose values those handlers read.
	public partial class FrmSalesDemoSELMEZA
	{
		/// <summary>
		/// Has to run before the form loads, because the form's Load handler is only attached at
		/// its end. A second run would build a second control set beside the first and subscribe
		/// the form's own events (Activated, Enter, Load and the rest) again, so each of them would
		/// run its handler twice.
		/// </summary>
		private void shh()
		{
			// The container must exist before contextMenuStrip1 is made with it. That menu
			// registers itself in the container, so disposing components disposes the menu as
			// well.
			this.components = new System.ComponentModel.Container();
			// dataView1 is what the rest of the form calls dtbVoucher; the table step below points
			// it at the lines table.
			this.dataView1 = new DataView();
			this.helpProvider = new HelpProvider();
			// tabControl1 is the only control added straight to the form. Elsewhere it is reached
			// as tabImage.
			this.tabControl1 = new TabControl();
			// tabPage1 and tabPage2 are the pages that Fields.cs calls Label18 and Label16, so the
			// captions LoadLabel gives those names become the texts of these two page tabs.
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			// accPanel1 is PanelOrderNo elsewhere. The layout step fills it with the document
			// header and the line tabs.
			this.accPanel1 = new AccPanel();
			// One combo under two second names, cbOrderNo and cboVoucher1. Anything done through
			// either name reaches this same control, including its selection and key handlers
			// attached near the end.
			this.comboBox1 = new ComboBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.checkBox1 = new CheckBox();
			// dsCommon1 (ds2 elsewhere) supplies the Buyer and InventoryVolDis tables for
			// dataView4 and dataView17. It must exist before the table step reads its tables.
			this.dsCommon1 = new dsCommon();
			this.dataView2 = new DataView();
			// dataView3 becomes the Sales view that the rest of the form calls alOrderNos.
			this.dataView3 = new DataView();
			this.dataView4 = new DataView();
			this.dataView5 = new DataView();
			this.dataView6 = new DataView();
			// dsInventory1 (ds1 elsewhere) supplies most tables of the table step. Like dsCommon1,
			// it is created before any view reads a table from it.
			this.dsInventory1 = new dsInventory();
			this.dataView7 = new DataView();
			this.checkBox2 = new CheckBox();
			this.groupBox2 = new GroupBox();
			// groupBox1 is PanelMain elsewhere. It sits in the header flow like any other control.
			this.groupBox1 = new GroupBox();
			this.textBox1 = new TextBox();
			// textBox2 to textBox6 are, in order, the service charge, cess, payment discount, cash
			// discount and discount rate boxes of Fields.cs. textBox6, the discount rate, also
			// gets Enter and Leave handlers below.
			this.textBox2 = new TextBox();
			this.textBox3 = new TextBox();
			this.textBox4 = new TextBox();
			this.textBox5 = new TextBox();
			this.textBox6 = new TextBox();
			this.textBox7 = new TextBox();
			// comboBox2 is the customer list cbBuyer, which DisableAccountControls disables.
			this.comboBox2 = new ComboBox();
			this.comboBox3 = new ComboBox();
			this.textBox8 = new TextBox();
			this.textBox9 = new TextBox();
			this.textBox10 = new TextBox();
			this.textBox11 = new TextBox();
			this.textBox12 = new TextBox();
			this.textBox13 = new TextBox();
			this.textBox14 = new TextBox();
			this.groupBox4 = new GroupBox();
			this.textBox15 = new TextBox();
			this.textBox16 = new TextBox();
			// comboBox4 is the department combo, saCbDepartment elsewhere.
			this.comboBox4 = new ComboBox();
			this.comboBox5 = new ComboBox();
			// Several of label4 to label17 carry second names: label4 is label37, label5 label38,
			// label9 lbSalesAmountLabel, label10 lbLocalAmountLabel, label11 label48, label12
			// label54, label13 Label13, label15 Label8 and label17 Label47.
			this.label4 = new Label();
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
			// The document date, De_Date elsewhere. Its ValueChanged handler is attached only at
			// the end, so setting its value during construction runs nothing; every later change
			// of Value, by the user or by code, runs DocumentDate_ValueChanged.
			this.dateTimePicker1 = new DateTimePicker();
			this.dataView8 = new DataView();
			// checkBox3 is the control that Fields.cs names label66, which LoadLabel captions.
			this.checkBox3 = new CheckBox();
			// comboBox6 is the report list cbRepWhType, which SelectLastReport and the toolbar's
			// delete use.
			this.comboBox6 = new ComboBox();
			this.dataView9 = new DataView();
			this.dataView10 = new DataView();
			this.comboBox7 = new ComboBox();
			// label18 is lbBarCode2 and label19, created further down, is lbBarCode1. The numbers
			// run the other way from the creation order.
			this.label18 = new Label();
			// The exchange rate box, tbExRate elsewhere. Its Validated and KeyPress handlers are
			// attached near the end.
			this.textBox17 = new TextBox();
			this.comboBox8 = new ComboBox();
			this.tabPage3 = new TabPage();
			this.dataView11 = new DataView();
			// comboBox9 is the control that Fields.cs calls cbPrintType. Its selection change runs
			// cboAddress_SelectedIndexChanged.
			this.comboBox9 = new ComboBox();
			this.label19 = new Label();
			this.listBox1 = new ListBox();
			// checkBox4 is btnRealTimeStock, the box whose state .Split's SaveSplit reads.
			this.checkBox4 = new CheckBox();
			this.dataView12 = new DataView();
			this.accPanel2 = new AccPanel();
			this.dataView13 = new DataView();
			// button1 is tbPaymentDiscount in Fields.cs, the button that LoadLabel gives a
			// tooltip. Its Click is attached below.
			this.button1 = new Button();
			this.textBox18 = new TextBox();
			this.tabPage4 = new TabPage();
			this.label20 = new Label();
			this.label21 = new Label();
			// dateTimePicker2 and dateTimePicker3 are De_DateFrom and De_DateTo. They sit in the
			// report bar of page 4, beside button2.
			this.dateTimePicker2 = new DateTimePicker();
			this.dateTimePicker3 = new DateTimePicker();
			this.button2 = new Button();
			this.accPanel3 = new AccPanel();
			this.dataView14 = new DataView();
			this.button3 = new Button();
			this.dataView15 = new DataView();
			this.tabPage5 = new TabPage();
			// dateTimePicker4 and dateTimePicker5 are De_DateFromExport and De_DateToExport. They
			// sit in the bar of page 5.
			this.dateTimePicker4 = new DateTimePicker();
			this.label22 = new Label();
			this.label23 = new Label();
			this.dateTimePicker5 = new DateTimePicker();
			this.button4 = new Button();
			this.dataView16 = new DataView();
			this.dataView17 = new DataView();
			this.dsInventoryR1 = new dsInventoryR();
			this.dataView18 = new DataView();
			this.dataView19 = new DataView();
			this.checkBox5 = new CheckBox();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			// button5 is the control Fields.cs names label86. It ends up in the bar of page 3 and
			// runs button5_Click.
			this.button5 = new Button();
			this.comboBox10 = new ComboBox();
			this.comboBox11 = new ComboBox();
			// gridControl1 and its parts: gridView1 with three columns and gridView2 with eleven,
			// the last three of which take the three lookup editors created beside them.
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridView2 = new GridView();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit2 = new RepositoryItemLookUpEdit();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit3 = new RepositoryItemLookUpEdit();
			this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
			// gridControl2 has gridView3 as its main view and gridView4 with fourteen columns. The
			// two lookups made here serve gridView4's last two columns.
			this.gridControl2 = new DevExpress.XtraGrid.GridControl();
			this.gridView3 = new GridView();
			this.gridView4 = new GridView();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit4 = new RepositoryItemLookUpEdit();
			this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit5 = new RepositoryItemLookUpEdit();
			this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
			// gridControl3 and gridView5, ten columns with no editors. The grid fills page 4 under
			// the report bar.
			this.gridControl3 = new DevExpress.XtraGrid.GridControl();
			this.gridView5 = new GridView();
			this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.label24 = new Label();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.label28 = new Label();
			this.label29 = new Label();
			this.label30 = new Label();
			this.label31 = new Label();
			// xtraTabControl1 is tabImageInventory elsewhere. Its two pages hold gridControl4 and
			// gridControl5, and the second page is also reached as xtraTabPage11.
			this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl4 = new DevExpress.XtraGrid.GridControl();
			// gridView6 is gridViewMain elsewhere. Its CustomDrawCell runs
			// MainView_CustomDrawCell.
			this.gridView6 = new GridView();
			this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
			this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
			this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit3 = new RepositoryItemTextEdit();
			this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit4 = new RepositoryItemTextEdit();
			this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit5 = new RepositoryItemTextEdit();
			this.gridColumn46 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit6 = new RepositoryItemTextEdit();
			this.gridColumn47 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
			this.gridColumn48 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit6 = new RepositoryItemLookUpEdit();
			this.gridColumn49 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit7 = new RepositoryItemTextEdit();
			this.gridColumn50 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit8 = new RepositoryItemTextEdit();
			this.gridColumn51 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit9 = new RepositoryItemTextEdit();
			this.repositoryItemDateEdit1 = new RepositoryItemDateEdit();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl5 = new DevExpress.XtraGrid.GridControl();
			this.gridView7 = new GridView();
			this.gridColumn52 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn53 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit10 = new RepositoryItemTextEdit();
			this.gridColumn54 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit11 = new RepositoryItemTextEdit();
			this.gridColumn55 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemButtonEdit2 = new RepositoryItemButtonEdit();
			this.gridColumn56 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit7 = new RepositoryItemLookUpEdit();
			this.gridColumn57 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit12 = new RepositoryItemTextEdit();
			this.gridColumn58 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit13 = new RepositoryItemTextEdit();
			this.gridColumn59 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit14 = new RepositoryItemTextEdit();
			this.gridColumn60 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TextQuantityBac = new RepositoryItemTextEdit();
			this.gridColumn61 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit15 = new RepositoryItemTextEdit();
			this.gridColumn62 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit8 = new RepositoryItemLookUpEdit();
			this.gridColumn63 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit9 = new RepositoryItemLookUpEdit();
			this.gridColumn64 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn65 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit10 = new RepositoryItemLookUpEdit();
			this.repositoryItemDateEdit2 = new RepositoryItemDateEdit();
			this.dataView20 = new DataView();
			this.gridColumn66 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit16 = new RepositoryItemTextEdit();
			// helperComponent is added to the header flow like a control. Its Closed and
			// EditValueChanged events are handled by .Reports's LookUpClosed and
			// SearchEditValueChanged.
			this.helperComponent = new bk();
			this.textBox19 = new TextBox();
			this.label32 = new Label();
			this.label33 = new Label();
			this.dateTimePicker6 = new DateTimePicker();
			this.checkBox6 = new CheckBox();
			this.gridColumn67 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn68 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit17 = new RepositoryItemTextEdit();
			this.gridColumn69 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn70 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit18 = new RepositoryItemTextEdit();
			this.gridColumn71 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn72 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.dataView21 = new DataView();
			this.gridColumn73 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn74 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn75 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn76 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit11 = new RepositoryItemLookUpEdit();
			this.label34 = new Label();
			this.textBox20 = new TextBox();
			this.gridColumn77 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit12 = new RepositoryItemLookUpEdit();
			this.checkBox7 = new CheckBox();
			this.gridColumn78 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit13 = new RepositoryItemLookUpEdit();
			this.gridColumn79 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit14 = new RepositoryItemLookUpEdit();
			this.dataView22 = new DataView();
			// gridControl6 and gridView8, four columns with one editor each. The grid is placed in
			// the split panel accPanel3.
			this.gridControl6 = new DevExpress.XtraGrid.GridControl();
			this.gridView8 = new GridView();
			this.gridColumn80 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit15 = new RepositoryItemLookUpEdit();
			this.gridColumn81 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit16 = new RepositoryItemLookUpEdit();
			this.gridColumn82 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit17 = new RepositoryItemLookUpEdit();
			this.gridColumn83 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit19 = new RepositoryItemTextEdit();
			this.comboBox12 = new ComboBox();
			this.label35 = new Label();
			this.comboBox13 = new ComboBox();
			this.textBox21 = new TextBox();
			this.label36 = new Label();
			// Built with the container so that it is disposed with the form's components; it needs
			// components to be non-null at this point.
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.button6 = new Button();
			this.textBox22 = new TextBox();
			// gridControl7 and gridView9, six columns. The grid is placed in the serial panel
			// accPanel2.
			this.gridControl7 = new DevExpress.XtraGrid.GridControl();
			this.gridView9 = new GridView();
			this.gridColumn84 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit18 = new RepositoryItemLookUpEdit();
			this.gridColumn85 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemLookUpEdit19 = new RepositoryItemLookUpEdit();
			this.gridColumn86 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn87 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
			this.gridColumn88 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn89 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.button7 = new Button();
			this.splitContainerControl4 = new DevExpress.XtraEditors.SplitContainerControl();
			this.splitContainerControl5 = new DevExpress.XtraEditors.SplitContainerControl();
			// toolStripMenuItem1 and toolStripMenuItem2 are label62 and label60 in Fields.cs, so
			// LoadLabel's captions become the texts of the number box's context menu.
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripMenuItem();
			// These labels are declared as plain fields in Fields.cs and only come to exist here.
			// C# names are case-sensitive, so Label14, Label28, Label3 and Label31 are separate
			// controls from label14, label28, label3 and label31; label28, for example, is the
			// header that Fields.cs calls Sales.
			this.Label14 = new Label();
			this.Label28 = new Label();
			this.Label3 = new Label();
			this.Label31 = new Label();
			this.Label65 = new Label();
			this.label52 = new Label();
			this.label53 = new Label();
			this.label57 = new Label();
			this.label57Copy = new Label();
			this.label59 = new Label();
			this.label70 = new Label();
			this.label81 = new Label();
			this.label85 = new Label();
			this.lblTran = new Label();
			this.lblTranOpposite = new Label();
			this.Mo_Ex_RefNo_Label = new Label();
			// cbSalesmanNo is created here and placed in the header flow, after all the labels.
			this.cbSalesmanNo = new CheckBox();
			// MonthItem creates its RepositoryLookUp in a field initializer, so the lookup exists
			// as soon as this line runs and can join the lookup loop below.
			this.sdBbiMonth = new MonthItem();
			// Six further views. The method gives each a name, gives columns to two of them, and
			// attaches none of them to a grid control.
			this.gridView11 = new GridView();
			this.gridView18 = new GridView();
			this.gridView19 = new GridView();
			this.SalesView = new GridView();
			this.InventoryView = new GridView();
			this.InventoryViewColor = new GridView();
			// The 42 columns that SalesView receives.
			this.gridColumn93 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn94 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn99 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn102 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn103 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn112 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn113 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn115 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn118 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn120 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn138 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn145 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn148 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn149 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn150 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn151 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn152 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn153 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn168 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn171 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn172 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn173 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn174 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn175 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn179 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn183 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn184 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn200 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn205 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn209 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn213 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn215 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn216 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn217 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn219 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn220 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn223 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn227 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn229 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn231 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn234 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn235 = new DevExpress.XtraGrid.Columns.GridColumn();
			// The 14 columns that InventoryViewColor receives.
			this.gridColumnColor1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor18 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor19 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor20 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor21 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor22 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor32 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor33 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor511 = new DevExpress.XtraGrid.Columns.GridColumn();
			// Sixteen lookups, plus the month lookup inside sdBbiMonth, make the 17 editors of the
			// lookup loop.
			this.saCbItemNo = new RepositoryItemLookUpEdit();
			this.saCbItemType = new RepositoryItemLookUpEdit();
			this.saCbItemType2 = new RepositoryItemLookUpEdit();
			this.saCbItemType3 = new RepositoryItemLookUpEdit();
			this.saCbItemType4 = new RepositoryItemLookUpEdit();
			this.sbcMultiLevelItemType1 = new RepositoryItemLookUpEdit();
			this.sbRepItemNo = new RepositoryItemLookUpEdit();
			this.repSacbITEM = new RepositoryItemLookUpEdit();
			this.repCbItemType2 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit20 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit21 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit23 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit28 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit29 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit30 = new RepositoryItemLookUpEdit();
			this.repositoryItemLookUpEdit32 = new RepositoryItemLookUpEdit();
			// The memo editor is only given a name below.
			this.repositoryItemMemoEdit11 = new RepositoryItemMemoExEdit();

			// The tables loaded into the views: the lines (SalesDetail, rrz), the documents (Sales, rwf,
			// loaded by the load), the items and their costs (Inventory, rwe), the serials (rxz), the splits
			// (InventoryCS, ryx), the inventory list (InventoryR, ryg), the customer's lines by date
			// (SalesDetail1, rzg), the volume discounts (rzh, smj) and the customers (rwg).
			this.dataView1.Table = this.dsInventory1.SalesDetail;
			// A DataView follows its table live, so rows that the load later fills into Inventory,
			// Sales and the other tables show in these views without binding them again. That is
			// why the views can be pointed at tables that are still empty here.
			this.dataView2.Table = this.dsInventory1.Inventory;
			// The Sales view, alOrderNos elsewhere, whose rows the load fills.
			this.dataView3.Table = this.dsInventory1.Sales;
			// The customer table from dsCommon1, not from dsInventory1.
			this.dataView4.Table = this.dsCommon1.Buyer;
			// The serial table, behind the serial panel.
			this.dataView9.Table = this.dsInventory1.InventorySerial;
			this.dataView11.Table = this.dsInventory1.InventoryR;
			// InventoryCS, the split table, behind the split panel.
			this.dataView14.Table = this.dsInventory1.InventoryCS;
			// SalesDetail1, a second lines table apart from the SalesDetail of dataView1. It
			// serves the customer's lines by date.
			this.dataView16.Table = this.dsInventory1.SalesDetail1;
			// The volume discount table from dsCommon1.
			this.dataView17.Table = this.dsCommon1.InventoryVolDis;

			// gridControl1
			this.gridControl1.MainView = this.gridView1;
			// A grid owns every view listed in its ViewCollection, but it displays only its
			// MainView on its own. gridView2 is owned by this grid without being the view it
			// shows.
			this.gridControl1.ViewCollection.AddRange(new BaseView[] { this.gridView1, this.gridView2 });
			// Editors are registered with the grid that holds the columns using them; these three
			// go to gridColumn12 to gridColumn14 of gridView2 further down.
			this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemLookUpEdit1, this.repositoryItemLookUpEdit2, this.repositoryItemLookUpEdit3 });
			// On page 3 this fill shares the page with the inventory bar docked to the top, so the
			// grid takes whatever height the bar leaves.
			this.gridControl1.Dock = DockStyle.Fill;
			this.gridControl1.Name = "gridControl1";
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			// Each column's VisibleIndex below equals its position in this list. Here gridColumn1
			// is leftmost at 0 and gridColumn3 rightmost at 2.
			this.gridView1.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3 });
			this.gridColumn1.Name = "gridColumn1";
			// A column shows only while Visible is true; VisibleIndex then orders the shown
			// columns from left to right.
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridView2.GridControl = this.gridControl1;
			this.gridView2.Name = "gridView2";
			// Eleven columns, indices 0 to 10. The lookup columns gridColumn12, 13 and 14 are the
			// last three, at 8, 9 and 10.
			this.gridView2.Columns.AddRange(new GridColumn[] { this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11, this.gridColumn12, this.gridColumn13, this.gridColumn14 });
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 0;
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 1;
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 2;
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 3;
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 4;
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 5;
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 6;
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 7;
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 8;
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 9;
			this.gridColumn14.Name = "gridColumn14";
			this.gridColumn14.Visible = true;
			// gridColumn14, at 10, is the last column of gridView2.
			this.gridColumn14.VisibleIndex = 10;
			// gridControl2
			this.gridControl2.MainView = this.gridView3;
			// gridView3 is the view this grid shows, yet the method gives it no columns. The
			// fourteen columns below all go to gridView4.
			this.gridControl2.ViewCollection.AddRange(new BaseView[] { this.gridView3, this.gridView4 });
			// For gridColumn27 and gridColumn28, which sit at indices 12 and 13 of gridView4.
			this.gridControl2.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemLookUpEdit4, this.repositoryItemLookUpEdit5 });
			this.gridControl2.Dock = DockStyle.Fill;
			this.gridControl2.Name = "gridControl2";
			this.gridView3.GridControl = this.gridControl2;
			this.gridView3.Name = "gridView3";
			this.gridView4.GridControl = this.gridControl2;
			this.gridView4.Name = "gridView4";
			// Fourteen columns, indices 0 to 13, in list order.
			this.gridView4.Columns.AddRange(new GridColumn[] { this.gridColumn15, this.gridColumn16, this.gridColumn17, this.gridColumn18, this.gridColumn19, this.gridColumn20, this.gridColumn21, this.gridColumn22, this.gridColumn23, this.gridColumn24, this.gridColumn25, this.gridColumn26, this.gridColumn27, this.gridColumn28 });
			this.gridColumn15.Name = "gridColumn15";
			this.gridColumn15.Visible = true;
			this.gridColumn15.VisibleIndex = 0;
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 1;
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.Visible = true;
			this.gridColumn17.VisibleIndex = 2;
			this.gridColumn18.Name = "gridColumn18";
			this.gridColumn18.Visible = true;
			this.gridColumn18.VisibleIndex = 3;
			this.gridColumn19.Name = "gridColumn19";
			this.gridColumn19.Visible = true;
			this.gridColumn19.VisibleIndex = 4;
			this.gridColumn20.Name = "gridColumn20";
			this.gridColumn20.Visible = true;
			this.gridColumn20.VisibleIndex = 5;
			this.gridColumn21.Name = "gridColumn21";
			this.gridColumn21.Visible = true;
			this.gridColumn21.VisibleIndex = 6;
			this.gridColumn22.Name = "gridColumn22";
			this.gridColumn22.Visible = true;
			this.gridColumn22.VisibleIndex = 7;
			this.gridColumn23.Name = "gridColumn23";
			this.gridColumn23.Visible = true;
			this.gridColumn23.VisibleIndex = 8;
			this.gridColumn24.Name = "gridColumn24";
			this.gridColumn24.Visible = true;
			this.gridColumn24.VisibleIndex = 9;
			this.gridColumn25.Name = "gridColumn25";
			this.gridColumn25.Visible = true;
			this.gridColumn25.VisibleIndex = 10;
			this.gridColumn26.Name = "gridColumn26";
			this.gridColumn26.Visible = true;
			this.gridColumn26.VisibleIndex = 11;
			this.gridColumn27.Name = "gridColumn27";
			this.gridColumn27.Visible = true;
			this.gridColumn27.VisibleIndex = 12;
			this.gridColumn28.Name = "gridColumn28";
			this.gridColumn28.Visible = true;
			this.gridColumn28.VisibleIndex = 13;
			// gridControl3
			this.gridControl3.MainView = this.gridView5;
			// A single view and no repository items, because none of gridView5's columns is given
			// an editor.
			this.gridControl3.ViewCollection.AddRange(new BaseView[] { this.gridView5 });
			this.gridControl3.Dock = DockStyle.Fill;
			this.gridControl3.Name = "gridControl3";
			this.gridView5.GridControl = this.gridControl3;
			this.gridView5.Name = "gridView5";
			// Ten columns, indices 0 to 9.
			this.gridView5.Columns.AddRange(new GridColumn[] { this.gridColumn29, this.gridColumn30, this.gridColumn31, this.gridColumn32, this.gridColumn33, this.gridColumn34, this.gridColumn35, this.gridColumn36, this.gridColumn37, this.gridColumn38 });
			this.gridColumn29.Name = "gridColumn29";
			this.gridColumn29.Visible = true;
			this.gridColumn29.VisibleIndex = 0;
			this.gridColumn30.Name = "gridColumn30";
			this.gridColumn30.Visible = true;
			this.gridColumn30.VisibleIndex = 1;
			this.gridColumn31.Name = "gridColumn31";
			this.gridColumn31.Visible = true;
			this.gridColumn31.VisibleIndex = 2;
			this.gridColumn32.Name = "gridColumn32";
			this.gridColumn32.Visible = true;
			this.gridColumn32.VisibleIndex = 3;
			this.gridColumn33.Name = "gridColumn33";
			this.gridColumn33.Visible = true;
			this.gridColumn33.VisibleIndex = 4;
			this.gridColumn34.Name = "gridColumn34";
			this.gridColumn34.Visible = true;
			this.gridColumn34.VisibleIndex = 5;
			this.gridColumn35.Name = "gridColumn35";
			this.gridColumn35.Visible = true;
			this.gridColumn35.VisibleIndex = 6;
			this.gridColumn36.Name = "gridColumn36";
			this.gridColumn36.Visible = true;
			this.gridColumn36.VisibleIndex = 7;
			this.gridColumn37.Name = "gridColumn37";
			this.gridColumn37.Visible = true;
			this.gridColumn37.VisibleIndex = 8;
			this.gridColumn38.Name = "gridColumn38";
			this.gridColumn38.Visible = true;
			this.gridColumn38.VisibleIndex = 9;
			// gridControl4
			this.gridControl4.MainView = this.gridView6;
			this.gridControl4.ViewCollection.AddRange(new BaseView[] { this.gridView6 });
			// Twelve editors for the lines grid. Eleven of gridView6's thirteen columns are given
			// one of them below; gridColumn39 and gridColumn44 keep the grid's default editor for
			// their data.
			this.gridControl4.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemTextEdit1, this.repositoryItemTextEdit2, this.repositoryItemTextEdit3, this.repositoryItemTextEdit4, this.repositoryItemTextEdit5, this.repositoryItemTextEdit6, this.repositoryItemButtonEdit1, this.repositoryItemLookUpEdit6, this.repositoryItemTextEdit7, this.repositoryItemTextEdit8, this.repositoryItemTextEdit9, this.repositoryItemDateEdit1 });
			this.gridControl4.Dock = DockStyle.Fill;
			this.gridControl4.Name = "gridControl4";
			this.gridView6.GridControl = this.gridControl4;
			this.gridView6.Name = "gridView6";
			// Thirteen columns, indices 0 to 12. The button column gridColumn47 is at 8.
			this.gridView6.Columns.AddRange(new GridColumn[] { this.gridColumn39, this.gridColumn40, this.gridColumn41, this.gridColumn42, this.gridColumn43, this.gridColumn44, this.gridColumn45, this.gridColumn46, this.gridColumn47, this.gridColumn48, this.gridColumn49, this.gridColumn50, this.gridColumn51 });
			this.gridColumn39.Name = "gridColumn39";
			this.gridColumn39.Visible = true;
			this.gridColumn39.VisibleIndex = 0;
			this.gridColumn40.Name = "gridColumn40";
			this.gridColumn40.Visible = true;
			this.gridColumn40.VisibleIndex = 1;
			this.gridColumn41.Name = "gridColumn41";
			this.gridColumn41.Visible = true;
			this.gridColumn41.VisibleIndex = 2;
			this.gridColumn42.Name = "gridColumn42";
			this.gridColumn42.Visible = true;
			this.gridColumn42.VisibleIndex = 3;
			this.gridColumn43.Name = "gridColumn43";
			this.gridColumn43.Visible = true;
			this.gridColumn43.VisibleIndex = 4;
			this.gridColumn44.Name = "gridColumn44";
			this.gridColumn44.Visible = true;
			this.gridColumn44.VisibleIndex = 5;
			this.gridColumn45.Name = "gridColumn45";
			this.gridColumn45.Visible = true;
			this.gridColumn45.VisibleIndex = 6;
			this.gridColumn46.Name = "gridColumn46";
			this.gridColumn46.Visible = true;
			this.gridColumn46.VisibleIndex = 7;
			this.gridColumn47.Name = "gridColumn47";
			this.gridColumn47.Visible = true;
			this.gridColumn47.VisibleIndex = 8;
			this.gridColumn48.Name = "gridColumn48";
			this.gridColumn48.Visible = true;
			this.gridColumn48.VisibleIndex = 9;
			this.gridColumn49.Name = "gridColumn49";
			this.gridColumn49.Visible = true;
			this.gridColumn49.VisibleIndex = 10;
			this.gridColumn50.Name = "gridColumn50";
			this.gridColumn50.Visible = true;
			this.gridColumn50.VisibleIndex = 11;
			this.gridColumn51.Name = "gridColumn51";
			this.gridColumn51.Visible = true;
			this.gridColumn51.VisibleIndex = 12;
			// gridControl5
			this.gridControl5.MainView = this.gridView7;
			this.gridControl5.ViewCollection.AddRange(new BaseView[] { this.gridView7 });
			// Twenty editors for the second lines grid, the one on xtraTabPage2.
			this.gridControl5.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemTextEdit10, this.repositoryItemTextEdit11, this.repositoryItemButtonEdit2, this.repositoryItemLookUpEdit7, this.repositoryItemTextEdit12, this.repositoryItemTextEdit13, this.repositoryItemTextEdit14, this.TextQuantityBac, this.repositoryItemTextEdit15, this.repositoryItemLookUpEdit8, this.repositoryItemLookUpEdit9, this.repositoryItemLookUpEdit10, this.repositoryItemDateEdit2, this.repositoryItemTextEdit16, this.repositoryItemTextEdit17, this.repositoryItemTextEdit18, this.repositoryItemLookUpEdit11, this.repositoryItemLookUpEdit12, this.repositoryItemLookUpEdit13, this.repositoryItemLookUpEdit14 });
			this.gridControl5.Dock = DockStyle.Fill;
			this.gridControl5.Name = "gridControl5";
			this.gridView7.GridControl = this.gridControl5;
			this.gridView7.Name = "gridView7";
			// Twenty-eight columns, indices 0 to 27. gridColumn79, the last, sits at 27.
			this.gridView7.Columns.AddRange(new GridColumn[] { this.gridColumn52, this.gridColumn53, this.gridColumn54, this.gridColumn55, this.gridColumn56, this.gridColumn57, this.gridColumn58, this.gridColumn59, this.gridColumn60, this.gridColumn61, this.gridColumn62, this.gridColumn63, this.gridColumn64, this.gridColumn65, this.gridColumn66, this.gridColumn67, this.gridColumn68, this.gridColumn69, this.gridColumn70, this.gridColumn71, this.gridColumn72, this.gridColumn73, this.gridColumn74, this.gridColumn75, this.gridColumn76, this.gridColumn77, this.gridColumn78, this.gridColumn79 });
			this.gridColumn52.Name = "gridColumn52";
			this.gridColumn52.Visible = true;
			this.gridColumn52.VisibleIndex = 0;
			this.gridColumn53.Name = "gridColumn53";
			this.gridColumn53.Visible = true;
			this.gridColumn53.VisibleIndex = 1;
			this.gridColumn54.Name = "gridColumn54";
			this.gridColumn54.Visible = true;
			this.gridColumn54.VisibleIndex = 2;
			this.gridColumn55.Name = "gridColumn55";
			this.gridColumn55.Visible = true;
			this.gridColumn55.VisibleIndex = 3;
			this.gridColumn56.Name = "gridColumn56";
			this.gridColumn56.Visible = true;
			this.gridColumn56.VisibleIndex = 4;
			this.gridColumn57.Name = "gridColumn57";
			this.gridColumn57.Visible = true;
			this.gridColumn57.VisibleIndex = 5;
			this.gridColumn58.Name = "gridColumn58";
			this.gridColumn58.Visible = true;
			this.gridColumn58.VisibleIndex = 6;
			this.gridColumn59.Name = "gridColumn59";
			this.gridColumn59.Visible = true;
			this.gridColumn59.VisibleIndex = 7;
			this.gridColumn60.Name = "gridColumn60";
			this.gridColumn60.Visible = true;
			this.gridColumn60.VisibleIndex = 8;
			this.gridColumn61.Name = "gridColumn61";
			this.gridColumn61.Visible = true;
			this.gridColumn61.VisibleIndex = 9;
			this.gridColumn62.Name = "gridColumn62";
			this.gridColumn62.Visible = true;
			this.gridColumn62.VisibleIndex = 10;
			this.gridColumn63.Name = "gridColumn63";
			this.gridColumn63.Visible = true;
			this.gridColumn63.VisibleIndex = 11;
			this.gridColumn64.Name = "gridColumn64";
			this.gridColumn64.Visible = true;
			this.gridColumn64.VisibleIndex = 12;
			this.gridColumn65.Name = "gridColumn65";
			this.gridColumn65.Visible = true;
			this.gridColumn65.VisibleIndex = 13;
			this.gridColumn66.Name = "gridColumn66";
			this.gridColumn66.Visible = true;
			this.gridColumn66.VisibleIndex = 14;
			this.gridColumn67.Name = "gridColumn67";
			this.gridColumn67.Visible = true;
			this.gridColumn67.VisibleIndex = 15;
			this.gridColumn68.Name = "gridColumn68";
			this.gridColumn68.Visible = true;
			this.gridColumn68.VisibleIndex = 16;
			this.gridColumn69.Name = "gridColumn69";
			this.gridColumn69.Visible = true;
			this.gridColumn69.VisibleIndex = 17;
			this.gridColumn70.Name = "gridColumn70";
			this.gridColumn70.Visible = true;
			this.gridColumn70.VisibleIndex = 18;
			this.gridColumn71.Name = "gridColumn71";
			this.gridColumn71.Visible = true;
			this.gridColumn71.VisibleIndex = 19;
			this.gridColumn72.Name = "gridColumn72";
			this.gridColumn72.Visible = true;
			this.gridColumn72.VisibleIndex = 20;
			this.gridColumn73.Name = "gridColumn73";
			this.gridColumn73.Visible = true;
			this.gridColumn73.VisibleIndex = 21;
			this.gridColumn74.Name = "gridColumn74";
			this.gridColumn74.Visible = true;
			this.gridColumn74.VisibleIndex = 22;
			this.gridColumn75.Name = "gridColumn75";
			this.gridColumn75.Visible = true;
			this.gridColumn75.VisibleIndex = 23;
			this.gridColumn76.Name = "gridColumn76";
			this.gridColumn76.Visible = true;
			this.gridColumn76.VisibleIndex = 24;
			this.gridColumn77.Name = "gridColumn77";
			this.gridColumn77.Visible = true;
			this.gridColumn77.VisibleIndex = 25;
			this.gridColumn78.Name = "gridColumn78";
			this.gridColumn78.Visible = true;
			this.gridColumn78.VisibleIndex = 26;
			this.gridColumn79.Name = "gridColumn79";
			this.gridColumn79.Visible = true;
			this.gridColumn79.VisibleIndex = 27;
			// gridControl6
			this.gridControl6.MainView = this.gridView8;
			this.gridControl6.ViewCollection.AddRange(new BaseView[] { this.gridView8 });
			// One editor for each of the four split columns: three lookups and a text box.
			this.gridControl6.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemLookUpEdit15, this.repositoryItemLookUpEdit16, this.repositoryItemLookUpEdit17, this.repositoryItemTextEdit19 });
			this.gridControl6.Dock = DockStyle.Fill;
			this.gridControl6.Name = "gridControl6";
			this.gridView8.GridControl = this.gridControl6;
			this.gridView8.Name = "gridView8";
			this.gridView8.Columns.AddRange(new GridColumn[] { this.gridColumn80, this.gridColumn81, this.gridColumn82, this.gridColumn83 });
			this.gridColumn80.Name = "gridColumn80";
			this.gridColumn80.Visible = true;
			this.gridColumn80.VisibleIndex = 0;
			this.gridColumn81.Name = "gridColumn81";
			this.gridColumn81.Visible = true;
			this.gridColumn81.VisibleIndex = 1;
			this.gridColumn82.Name = "gridColumn82";
			this.gridColumn82.Visible = true;
			this.gridColumn82.VisibleIndex = 2;
			this.gridColumn83.Name = "gridColumn83";
			this.gridColumn83.Visible = true;
			this.gridColumn83.VisibleIndex = 3;
			// gridControl7
			this.gridControl7.MainView = this.gridView9;
			this.gridControl7.ViewCollection.AddRange(new BaseView[] { this.gridView9 });
			// Three editors. gridColumn86, gridColumn88 and gridColumn89 get none.
			this.gridControl7.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemLookUpEdit18, this.repositoryItemLookUpEdit19, this.repositoryItemCheckEdit1 });
			this.gridControl7.Dock = DockStyle.Fill;
			this.gridControl7.Name = "gridControl7";
			this.gridView9.GridControl = this.gridControl7;
			this.gridView9.Name = "gridView9";
			// Six serial columns, indices 0 to 5.
			this.gridView9.Columns.AddRange(new GridColumn[] { this.gridColumn84, this.gridColumn85, this.gridColumn86, this.gridColumn87, this.gridColumn88, this.gridColumn89 });
			this.gridColumn84.Name = "gridColumn84";
			this.gridColumn84.Visible = true;
			this.gridColumn84.VisibleIndex = 0;
			this.gridColumn85.Name = "gridColumn85";
			this.gridColumn85.Visible = true;
			this.gridColumn85.VisibleIndex = 1;
			this.gridColumn86.Name = "gridColumn86";
			this.gridColumn86.Visible = true;
			this.gridColumn86.VisibleIndex = 2;
			this.gridColumn87.Name = "gridColumn87";
			this.gridColumn87.Visible = true;
			this.gridColumn87.VisibleIndex = 3;
			this.gridColumn88.Name = "gridColumn88";
			this.gridColumn88.Visible = true;
			this.gridColumn88.VisibleIndex = 4;
			this.gridColumn89.Name = "gridColumn89";
			this.gridColumn89.Visible = true;
			this.gridColumn89.VisibleIndex = 5;
			// Editors are assigned only now, when every column and every grid's RepositoryItems
			// exist. Each editor goes to a column of the grid where it was registered;
			// repositoryItemLookUpEdit1, for example, is in gridControl1's list and serves
			// gridColumn12 of gridView2, a view of that grid.
			this.gridColumn12.ColumnEdit = this.repositoryItemLookUpEdit1;
			this.gridColumn13.ColumnEdit = this.repositoryItemLookUpEdit2;
			this.gridColumn14.ColumnEdit = this.repositoryItemLookUpEdit3;
			this.gridColumn27.ColumnEdit = this.repositoryItemLookUpEdit4;
			this.gridColumn28.ColumnEdit = this.repositoryItemLookUpEdit5;
			this.gridColumn40.ColumnEdit = this.repositoryItemTextEdit1;
			this.gridColumn41.ColumnEdit = this.repositoryItemTextEdit2;
			this.gridColumn42.ColumnEdit = this.repositoryItemTextEdit3;
			this.gridColumn43.ColumnEdit = this.repositoryItemTextEdit4;
			this.gridColumn45.ColumnEdit = this.repositoryItemTextEdit5;
			this.gridColumn46.ColumnEdit = this.repositoryItemTextEdit6;
			// The button editor of gridView6's column at index 8. Its click and keys are wired to
			// the unit handlers near the end.
			this.gridColumn47.ColumnEdit = this.repositoryItemButtonEdit1;
			this.gridColumn48.ColumnEdit = this.repositoryItemLookUpEdit6;
			this.gridColumn49.ColumnEdit = this.repositoryItemTextEdit7;
			this.gridColumn50.ColumnEdit = this.repositoryItemTextEdit8;
			this.gridColumn51.ColumnEdit = this.repositoryItemTextEdit9;
			this.gridColumn53.ColumnEdit = this.repositoryItemTextEdit10;
			this.gridColumn54.ColumnEdit = this.repositoryItemTextEdit11;
			// The second grid's button editor, at index 3 of gridView7. It shares the same unit
			// handlers as repositoryItemButtonEdit1.
			this.gridColumn55.ColumnEdit = this.repositoryItemButtonEdit2;
			this.gridColumn56.ColumnEdit = this.repositoryItemLookUpEdit7;
			this.gridColumn57.ColumnEdit = this.repositoryItemTextEdit12;
			this.gridColumn58.ColumnEdit = this.repositoryItemTextEdit13;
			this.gridColumn59.ColumnEdit = this.repositoryItemTextEdit14;
			// gridColumn60 takes the text editor named TextQuantityBac instead of a numbered one.
			this.gridColumn60.ColumnEdit = this.TextQuantityBac;
			this.gridColumn61.ColumnEdit = this.repositoryItemTextEdit15;
			this.gridColumn62.ColumnEdit = this.repositoryItemLookUpEdit8;
			this.gridColumn63.ColumnEdit = this.repositoryItemLookUpEdit9;
			this.gridColumn65.ColumnEdit = this.repositoryItemLookUpEdit10;
			this.gridColumn66.ColumnEdit = this.repositoryItemTextEdit16;
			this.gridColumn68.ColumnEdit = this.repositoryItemTextEdit17;
			this.gridColumn70.ColumnEdit = this.repositoryItemTextEdit18;
			this.gridColumn76.ColumnEdit = this.repositoryItemLookUpEdit11;
			this.gridColumn77.ColumnEdit = this.repositoryItemLookUpEdit12;
			this.gridColumn78.ColumnEdit = this.repositoryItemLookUpEdit13;
			this.gridColumn79.ColumnEdit = this.repositoryItemLookUpEdit14;
			this.gridColumn80.ColumnEdit = this.repositoryItemLookUpEdit15;
			this.gridColumn81.ColumnEdit = this.repositoryItemLookUpEdit16;
			this.gridColumn82.ColumnEdit = this.repositoryItemLookUpEdit17;
			this.gridColumn83.ColumnEdit = this.repositoryItemTextEdit19;
			// The first serial column's lookup. Its Closed and EditValueChanged are handled by
			// SerialEdit_Closed and SerialEdit_EditValueChanged.
			this.gridColumn84.ColumnEdit = this.repositoryItemLookUpEdit18;
			this.gridColumn85.ColumnEdit = this.repositoryItemLookUpEdit19;
			// The check box of the serial grid's column at index 3. Each toggle runs
			// SelectCheck_CheckedChanged.
			this.gridColumn87.ColumnEdit = this.repositoryItemCheckEdit1;
			// Four group sums: the constructor gives items 0, 2 and 3 the number format.
			this.gridView2.GroupSummary.AddRange(new DevExpress.XtraGrid.GridGroupSummaryItem[] {
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", null, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", null, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", null, ""),
				new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "", null, "")});

			// These views get a name, and two of them get columns; none is given a GridControl or
			// placed in a ViewCollection in this method.
			this.gridView11.Name = "gridView11";
			this.gridView18.Name = "gridView18";
			this.gridView19.Name = "gridView19";
			this.SalesView.Name = "SalesView";
			this.InventoryView.Name = "InventoryView";
			this.InventoryViewColor.Name = "InventoryViewColor";
			// The 14 columns of InventoryViewColor, listed in creation order.
			this.InventoryViewColor.Columns.AddRange(new GridColumn[] { this.gridColumnColor1, this.gridColumnColor2, this.gridColumnColor3, this.gridColumnColor4, this.gridColumnColor16, this.gridColumnColor17, this.gridColumnColor18, this.gridColumnColor19, this.gridColumnColor20, this.gridColumnColor21, this.gridColumnColor22, this.gridColumnColor32, this.gridColumnColor33, this.gridColumnColor511 });
			// SalesView's 42 columns, listed in the same order as they were created.
			this.SalesView.Columns.AddRange(new GridColumn[] { this.gridColumn93, this.gridColumn94, this.gridColumn99, this.gridColumn102, this.gridColumn103, this.gridColumn112, this.gridColumn113, this.gridColumn115, this.gridColumn118, this.gridColumn120, this.gridColumn138, this.gridColumn145, this.gridColumn148, this.gridColumn149, this.gridColumn150, this.gridColumn151, this.gridColumn152, this.gridColumn153, this.gridColumn168, this.gridColumn171, this.gridColumn172, this.gridColumn173, this.gridColumn174, this.gridColumn175, this.gridColumn179, this.gridColumn183, this.gridColumn184, this.gridColumn200, this.gridColumn205, this.gridColumn209, this.gridColumn213, this.gridColumn215, this.gridColumn216, this.gridColumn217, this.gridColumn219, this.gridColumn220, this.gridColumn223, this.gridColumn227, this.gridColumn229, this.gridColumn231, this.gridColumn234, this.gridColumn235 });
			// The lookups of the load list MiscTable rows (code and description).
			foreach (RepositoryItemLookUpEdit lookUp in new RepositoryItemLookUpEdit[] { this.saCbItemNo, this.saCbItemType, this.saCbItemType2, this.saCbItemType3, this.saCbItemType4, this.sbcMultiLevelItemType1, this.sbRepItemNo, this.repSacbITEM, this.repCbItemType2, this.repositoryItemLookUpEdit20, this.repositoryItemLookUpEdit21, this.repositoryItemLookUpEdit23, this.repositoryItemLookUpEdit28, this.repositoryItemLookUpEdit29, this.repositoryItemLookUpEdit30, this.repositoryItemLookUpEdit32, this.sdBbiMonth.RepositoryLookUp })
			{
				// Each lookup shows two columns in its drop-down list: Code, and Description with
				// a width of 30.
				lookUp.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("Code", "Code"), new LookUpColumnInfo("Description", 30, "Description") });
				// The cell shows a row's Description while the stored edit value is its Code. A
				// pick of the row with Code 3 shows that row's description and leaves 3 in the
				// cell.
				lookUp.DisplayMember = "Description";
				lookUp.ValueMember = "Code";
			}
			this.repositoryItemMemoEdit11.Name = "repositoryItemMemoEdit11";

			// Layout. Page 1 holds the document (accPanel1: its header fields above the line tabs) with the
			// serial panel (accPanel2) and the split panel (accPanel3) behind it, which ShowSerialPanel and
			// ShowSplitPanel bring to the front. Page 3 holds the inventory list, page 4 the report range,
			// page 5 the customer's lines by date.
			FlowLayoutPanel header = new FlowLayoutPanel();
			// Docked to the top at 180 pixels. The header controls flow left to right and wrap,
			// and AutoScroll adds a scroll bar when they need more than 180 pixels, so none is cut
			// off.
			header.Dock = DockStyle.Top;
			header.Height = 180;
			header.AutoScroll = true;
			// The flow places the controls in this order, wrapping whenever a row is full; moving
			// an entry in this list moves the control on screen.
			header.Controls.AddRange(new Control[] {
				this.comboBox1,
				this.label1,
				this.label2,
				this.label3,
				this.checkBox1,
				this.checkBox2,
				this.groupBox2,
				this.groupBox1,
				this.textBox1,
				this.textBox2,
				this.textBox3,
				this.textBox4,
				this.textBox5,
				this.textBox6,
				this.textBox7,
				this.comboBox2,
				this.comboBox3,
				this.textBox8,
				this.textBox9,
				this.textBox10,
				this.textBox11,
				this.textBox12,
				this.textBox13,
				this.textBox14,
				this.groupBox4,
				this.textBox15,
				this.textBox16,
				this.comboBox4,
				this.comboBox5,
				this.label4,
				this.label5,
				this.label6,
				this.label7,
				this.label8,
				this.label9,
				this.label10,
				this.label11,
				this.label12,
				this.label13,
				this.label14,
				this.label15,
				this.label16,
				this.label17,
				this.dateTimePicker1,
				this.checkBox3,
				this.comboBox6,
				this.comboBox7,
				this.label18,
				this.textBox17,
				this.comboBox8,
				this.comboBox9,
				this.label19,
				this.listBox1,
				this.button1,
				this.checkBox4,
				this.textBox18,
				this.label24,
				this.label25,
				this.label26,
				this.label27,
				this.label28,
				this.label29,
				this.label30,
				this.label31,
				this.helperComponent,
				this.textBox19,
				this.label32,
				this.label33,
				this.dateTimePicker6,
				this.label34,
				this.textBox20,
				this.checkBox7,
				this.comboBox12,
				this.label35,
				this.comboBox13,
				this.textBox21,
				this.label36,
				this.button6,
				this.textBox22,
				this.button7,
				this.Label14,
				this.Label28,
				this.Label3,
				this.Label31,
				this.Label65,
				this.label52,
				this.label53,
				this.label57,
				this.label57Copy,
				this.label59,
				this.label70,
				this.label81,
				this.label85,
				this.lblTran,
				this.lblTranOpposite,
				this.Mo_Ex_RefNo_Label,
				this.cbSalesmanNo });
			// A Label made in code keeps a fixed default size and does not follow its text, so in
			// the flow a long caption would be cut off.
			foreach (Control control in header.Controls)
			{
				// Only labels are resized; the boxes, combos and buttons in the header keep their
				// own sizes.
				if (control is Label) ((Label)control).AutoSize = true;
			}
			// Each lines grid fills its own page of the line tabs, gridControl4 on the first and
			// gridControl5 on the second.
			this.xtraTabPage1.Controls.Add(this.gridControl4);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage2.Controls.Add(this.gridControl5);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabControl1.TabPages.Add(this.xtraTabPage1);
			this.xtraTabControl1.TabPages.Add(this.xtraTabPage2);
			this.xtraTabControl1.Dock = DockStyle.Fill;
			this.xtraTabControl1.Name = "xtraTabControl1";
			// Docking is laid out from the last control added back to the first. Adding the
			// filling tab control before the header means the header takes the top 180 pixels
			// first and the tabs fill the rest.
			this.accPanel1.Controls.Add(this.xtraTabControl1);
			this.accPanel1.Controls.Add(header);
			// accPanel1 fills page 1, like the serial and split panels added to the same page
			// further down.
			this.accPanel1.Dock = DockStyle.Fill;
			this.accPanel1.Name = "accPanel1";
			// The serial panel's OK button.
			Button serialOk = new Button();
			serialOk.Dock = DockStyle.Bottom;
			serialOk.Click += new EventHandler(this.BtnSerialOk_Click);
			// Added before the button, so the bottom-docked button is laid out first and the grid
			// fills the space above it.
			this.accPanel2.Controls.Add(this.gridControl7);
			this.accPanel2.Controls.Add(serialOk);
			this.accPanel2.Dock = DockStyle.Fill;
			this.accPanel2.Name = "accPanel2";
			// button3 is docked to the bottom of the split panel, and its Click runs
			// btnSplitOK_Click.
			this.button3.Dock = DockStyle.Bottom;
			// The same order as in the serial panel: the filling grid first, then the bottom
			// button.
			this.accPanel3.Controls.Add(this.gridControl6);
			this.accPanel3.Controls.Add(this.button3);
			this.accPanel3.Dock = DockStyle.Fill;
			this.accPanel3.Name = "accPanel3";
			// All three panels fill page 1 and overlap. Controls.Add puts each later control
			// behind the earlier ones, so accPanel1, added first, is the one in front.
			this.tabPage1.Controls.Add(this.accPanel1);
			this.tabPage1.Controls.Add(this.accPanel2);
			this.tabPage1.Controls.Add(this.accPanel3);
			this.tabPage1.Name = "tabPage1";
			// gridControl2 is the only child of page 2 and fills it, since its Dock was set to
			// Fill above.
			this.tabPage2.Controls.Add(this.gridControl2);
			this.tabPage2.Name = "tabPage2";
			// The bar above the grid on page 3: two combos, the filter check box checkBox5 and
			// button5.
			FlowLayoutPanel inventoryBar = new FlowLayoutPanel();
			inventoryBar.Dock = DockStyle.Top;
			inventoryBar.Height = 32;
			inventoryBar.Controls.AddRange(new Control[] { this.comboBox10, this.comboBox11, this.checkBox5, this.button5 });
			// The grid is added before its bar so that the bar takes the top 32 pixels and the
			// grid fills the rest, as in the header above.
			this.tabPage3.Controls.Add(this.gridControl1);
			this.tabPage3.Controls.Add(inventoryBar);
			this.tabPage3.Name = "tabPage3";
			// The bar of page 4, with the date range and button2, above gridControl3.
			FlowLayoutPanel reportBar = new FlowLayoutPanel();
			reportBar.Dock = DockStyle.Top;
			reportBar.Height = 32;
			reportBar.Controls.AddRange(new Control[] { this.label20, this.dateTimePicker2, this.label21, this.dateTimePicker3, this.button2 });
			this.tabPage4.Controls.Add(this.gridControl3);
			this.tabPage4.Controls.Add(reportBar);
			this.tabPage4.Name = "tabPage4";
			// The bar of page 5: the second date range, button4 and the filter check box
			// checkBox6. It is the only control placed on that page.
			FlowLayoutPanel linesBar = new FlowLayoutPanel();
			linesBar.Dock = DockStyle.Top;
			linesBar.Height = 32;
			linesBar.Controls.AddRange(new Control[] { this.label22, this.dateTimePicker4, this.label23, this.dateTimePicker5, this.button4, this.checkBox6 });
			this.tabPage5.Controls.Add(linesBar);
			this.tabPage5.Name = "tabPage5";
			// The page order fixes the tab indices: tabPage1 is index 0 and tabPage5 is index 4.
			this.tabControl1.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5 });
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Name = "tabControl1";
			// Both items show in the number box's right-click menu. toolStripMenuItem1 comes
			// first, and their handlers are attached below.
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
			this.comboBox1.ContextMenuStrip = this.contextMenuStrip1;

			// The handlers, on the controls whose values they read: the tab control's Click, and the number
			// box's selection change (arInvoice_codebtjno_Validating).
			this.tabControl1.Click += new EventHandler(this.FrmCustomerNew_Load);
			// A change of the selected number runs arInvoice_codebtjno_Validating, whatever makes
			// the change, a pick by the user or a SelectedIndex set in code.
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.arInvoice_codebtjno_Validating);
			// Runs on every key typed into the number box, before the character reaches the text.
			this.comboBox1.KeyPress += new KeyPressEventHandler(this.arInvoice_codebtjno_TextChanged);
			// As a Validating handler, miLeave1 can set Cancel to keep the focus in the number
			// box. The focus then cannot leave until it stops doing so.
			this.comboBox1.Validating += new System.ComponentModel.CancelEventHandler(this.miLeave1);
			// Each number list is titled with the text of the item that opens it (toolStripMenuItem2_Click's
			// slv with sgr, toolStripMenuItem1_Click's slx with sgq).
			this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
			this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
			// comboBox9's selection change is handled by cboAddress_SelectedIndexChanged.
			this.comboBox9.SelectedIndexChanged += new EventHandler(this.cboAddress_SelectedIndexChanged);
			// Entering and leaving the discount rate box, textBox6, run a handler pair, so code
			// that moves the focus through this box runs both.
			this.textBox6.Enter += new EventHandler(this.textBox6_Enter);
			this.textBox6.Leave += new EventHandler(this.textBox6_Leave);
			// The rate box's Validated.
			this.textBox17.Validated += new EventHandler(this.txtExRate_Leave);
			this.textBox17.KeyPress += new KeyPressEventHandler(this.txtExRate_KeyPress);
			// Each picker has its own handler. Setting Value from code runs it just as a pick by
			// the user does, as long as the new value differs from the old one.
			this.dateTimePicker1.ValueChanged += new EventHandler(this.DocumentDate_ValueChanged);
			this.dateTimePicker2.ValueChanged += new EventHandler(this.FromDate_ValueChanged);
			this.dateTimePicker3.ValueChanged += new EventHandler(this.ToDate_ValueChanged);
			this.dateTimePicker4.ValueChanged += new EventHandler(this.SecondFromDate_ValueChanged);
			this.dateTimePicker5.ValueChanged += new EventHandler(this.SecondToDate_ValueChanged);
			// button1 shows and hides the remark list (ToggleRemark_Click).
			this.button1.Click += new EventHandler(this.ToggleRemark_Click);
			// The customer lookup (helperComponent): its Closed and EditValueChanged run .Reports's
			// LookUpClosed and SearchEditValueChanged, which read helperComponent (sef).
			this.helperComponent.Closed += new ClosedEventHandler(this.LookUpClosed);
			this.helperComponent.EditValueChanged += new EventHandler(this.SearchEditValueChanged);
			// The report bar's button on page 4 runs Refresh_Click.
			this.button2.Click += new EventHandler(this.Refresh_Click);
			this.button3.Click += new EventHandler(this.btnSplitOK_Click);
			this.button4.Click += new EventHandler(this.button4_Click);
			// button5, in the bar of page 3, runs button5_Click.
			this.button5.Click += new EventHandler(this.button5_Click);
			// One handler serves both filter boxes, checkBox5 on page 3 and checkBox6 on page 5,
			// so it can tell them apart only by its sender.
			this.checkBox5.CheckedChanged += new EventHandler(this.FilterCheckBox_CheckedChanged);
			this.checkBox6.CheckedChanged += new EventHandler(this.FilterCheckBox_CheckedChanged);
			// Cell drawing of the first lines grid only. gridView7 has no such handler.
			this.gridView6.CustomDrawCell += new RowCellCustomDrawEventHandler(this.MainView_CustomDrawCell);
			// The serial grid's custom summaries and cell styles are worked out by these two
			// handlers.
			this.gridView9.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.GridSerialView_CustomSummaryCalculate);
			this.gridView9.RowCellStyle += new RowCellStyleEventHandler(this.GridSerialView_RowCellStyle);
			this.repositoryItemCheckEdit1.CheckedChanged += new EventHandler(this.SelectCheck_CheckedChanged);
			this.repositoryItemLookUpEdit18.Closed += new ClosedEventHandler(this.SerialEdit_Closed);
			this.repositoryItemLookUpEdit18.EditValueChanged += new EventHandler(this.SerialEdit_EditValueChanged);
			// Both lines grids share the same three unit handlers: a button click, a key down and
			// a key press.
			this.repositoryItemButtonEdit1.ButtonClick += new ButtonPressedEventHandler(this.UnitButton_ButtonClick);
			this.repositoryItemButtonEdit1.KeyDown += new KeyEventHandler(this.UnitButton_KeyDown);
			this.repositoryItemButtonEdit1.KeyPress += new KeyPressEventHandler(this.UnitButton_KeyPress);
			this.repositoryItemButtonEdit2.ButtonClick += new ButtonPressedEventHandler(this.UnitButton_ButtonClick);
			this.repositoryItemButtonEdit2.KeyDown += new KeyEventHandler(this.UnitButton_KeyDown);
			this.repositoryItemButtonEdit2.KeyPress += new KeyPressEventHandler(this.UnitButton_KeyPress);
			// The column and group panel menus of the views whose layouts GridLayouts keeps offer the reset of the layout.
			foreach (GridView view in new GridView[] { this.gridView1, this.gridView2, this.gridView3, this.gridView4, this.gridView5, this.gridView6, this.gridView7, this.gridView9 })
			{
				// Two handlers on the same event run one after the other, in the order they are
				// added, each time any menu of the view is about to show.
				view.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_PopupMenuShowing);
				view.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.GridView_GroupPanelMenuShowing);
			}

			// The form.
			this.ClientSize = new Size(1000, 650);
			// The tab control, docked to fill, is the form's only direct child. Every page and
			// panel above hangs under it.
			this.Controls.Add(this.tabControl1);
			this.Name = "FrmSalesDemoSELMEZA";
			// FrmMain's toolbar reaches the screen through its BackColor (ToolBar_ButtonClick); activating or
			// entering it runs FrmSalesDemoSELMEZA_Resize (the tab step sin, then a pending size step); its
			// end of a resize, its first show and its move run .Stock's FrmSalesDemoSELMEZA_ResizeEnd, FrmSalesDemoSELMEZA_Shown and FrmSalesDemoSELMEZA_Move.
			this.Activated += new EventHandler(this.FrmSalesDemoSELMEZA_Resize);
			this.Enter += new EventHandler(this.FrmSalesDemoSELMEZA_Resize);
			// Each change of the form's BackColor, whatever makes it, runs ToolBar_ButtonClick
			// once.
			this.BackColorChanged += new EventHandler(this.ToolBar_ButtonClick);
			// Setting Cancel in the handler keeps the form open.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmSalesDemoSELMEZA_Closing);
			// Load is raised once, before the form is first shown, so every control built above
			// already exists when it runs.
			this.Load += new EventHandler(this.FrmSalesDemoSELMEZA_Load);
			// ResizeEnd is raised when a drag of the form's frame ends, after a move as well as
			// after a resize.
			this.ResizeEnd += new EventHandler(this.FrmSalesDemoSELMEZA_ResizeEnd);
			// Shown is raised once, after the first display, so it always comes after Load.
			this.Shown += new EventHandler(this.FrmSalesDemoSELMEZA_Shown);
			// Move is raised on every change of position, many times during one drag, so its
			// handler runs repeatedly while the form moves.
			this.Move += new EventHandler(this.FrmSalesDemoSELMEZA_Move);
		}
	}
}
