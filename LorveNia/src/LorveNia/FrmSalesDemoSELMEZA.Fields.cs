using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;

namespace LorveNia
{
	// The names that the load (.Load) and .Keys use. Some are second names of fields of
	// FrmSalesDemoSELMEZA.cs (the document number, its list, the dates, the tab controls, the report,
	// the reader, the helper); the others are this screen's own controls and lists, created by shh
	// (FrmSalesDemoSELMEZA.Init.cs).
	public partial class FrmSalesDemoSELMEZA
	{
		/// <summary>The load's texts: the hidden strings of be.axad under a second name (same ids).</summary>
		private static class modFunction
		{
			internal static readonly HiddenText sModual = new HiddenText();
		}

		/// <summary>Gives the hidden string of an id, as be.axad does.</summary>
		private sealed class HiddenText
		{
			internal string GetString(int id) { return be.axad(id); }
		}

		/// <summary>
		/// The unit popup (popupGridUM) under the load's names: the load sets its view's fonts, binds its
		/// grid to the item-type list and captions its two columns.
		/// </summary>
		private sealed class CalculateGrid
		{
			readonly PopupDataGridUM p;
			internal CalculateGrid(PopupDataGridUM p) { this.p = p; }
			internal GridControl GridControl { get { return p.gridPopup; } }
			internal GridView GridView { get { return p.viewPopup; } }
			internal GridColumn ColumnItemNo { get { return p.colId; } }
			internal GridColumn ColumnDescription { get { return p.colName; } }
		}

		/// <summary>The month choice: its lookup of months (number and name).</summary>
		private sealed class MonthItem
		{
			internal readonly RepositoryItemLookUpEdit RepositoryLookUp = new RepositoryItemLookUpEdit();
		}

		// Second names of fields of FrmSalesDemoSELMEZA.cs.
		private FrmSplash Splash { get { return splashForm; } }
		private GeneralPurpose frmHelper { get { return generalPurpose; } }
		private OdbcCommand CmdPrepQuery { get { return command1; } }
		private OdbcDataReader drSD1 { get { return dataReader; } set { dataReader = value; } }
		private dsInventory ds1 { get { return dsInventory1; } }
		private dsCommon ds2 { get { return dsCommon1; } }
		private GridCheckMarksSR sdMiscTable { get { return gridCheckMarks; } set { gridCheckMarks = value; } }
		private ToolTip ToolTip2 { get { return toolTip; } }
		private XtraReport rptBrowse { get { return report; } set { report = value; } }
		private LorveNiaEnum.RefreshToolbarText sRefreshStatus { get { return refreshToolbarText; } set { refreshToolbarText = value; } }
		private Color sNormalColor { get { return color1; } set { color1 = value; } }
		private Color sNormalColorCheckbox { get { return color2; } set { color2 = value; } }
		private int con_W_prev { get { return initialWidth; } }
		private int con_H_prev { get { return initialHeight; } }
		private TabControl tabImage { get { return tabControl1; } }
		private DevExpress.XtraTab.XtraTabControl tabImageInventory { get { return xtraTabControl1; } }
		private ComboBox cbOrderNo { get { return comboBox1; } }
		private ComboBox cboVoucher1 { get { return comboBox1; } }
		private DataView alOrderNos { get { return dataView3; } }
		private DataView dtbVoucher { get { return dataView1; } }
		private GridView gridViewMain { get { return gridView6; } }
		private TextBox tbExRate { get { return textBox17; } }
		private DateTimePicker De_Date { get { return dateTimePicker1; } }
		private DateTimePicker De_DateFrom { get { return dateTimePicker2; } }
		private DateTimePicker De_DateTo { get { return dateTimePicker3; } }
		private DateTimePicker De_DateFromExport { get { return dateTimePicker4; } }
		private DateTimePicker De_DateToExport { get { return dateTimePicker5; } }
		private DateTimePicker De_DateExpDelivery { get { return dateTimePicker6; } }

		// The screen's own.
		// Set while Escape puts the focus back in the document number (.Keys); EditRecord tests it first.
		private bool fromEdit { get { return sgs; } set { sgs = value; } }
		// Set once the load has ended; ToolBar_ButtonClick, AddRecord and .Split's ShowAddress set and read it.
		private bool bFinishLoading { get { return rso; } set { rso = value; } }
		private bool bFocus;
		private bool bResizeInventory;
		// The order type that the load and LoadLabel test: the form number that the constructor copies
		// from FrmMain.piFormNo just before LoadLabel.
		private int siOrderType { get { return formNumber; } set { formNumber = value; } }
		private string siOut;
		// The report type whose list .Stock's smm refills (SetComboBoxRep(rum, rup)).
		private string siStock { get { return rum; } set { rum = value; } }
		private string siInPrice;
		private string ctlExRate;
		private string ctlCessRate;
		private string ctlPaymentDiscountRate;
		private string ctlCashDiscountRate;
		private string ctlDiscountRate;
		private string ctlServiceChargeRate;
		private string ctlTax;
		private string ctlSalesAmount;
		private string ctlSalesAmount1;
		private string ctlExTax;
		private ArrayList alAc1 = new ArrayList();
		private ArrayList alAc1All = new ArrayList();
		private ArrayList alAc3 = new ArrayList();
		private ArrayList alAc9 = new ArrayList();
		private ArrayList alAc9All = new ArrayList();
		private ArrayList alBuyer = new ArrayList();
		private ArrayList alBuyerAll = new ArrayList();
		private ArrayList alChNoFilter = new ArrayList();
		private ArrayList alDepartment = new ArrayList();
		private ArrayList alItem = new ArrayList();
		private ArrayList alItemAll = new ArrayList();
		private ArrayList alItemAll2 = new ArrayList();
		private ArrayList alItemAll3 = new ArrayList();
		private ArrayList alItemAll4 = new ArrayList();
		private ArrayList alItemFilterAll = new ArrayList();
		private ArrayList alItemModel = new ArrayList();
		private ArrayList alItemType = new ArrayList();
		private ArrayList alItemType1 = new ArrayList();
		private ArrayList alItemType2 = new ArrayList();
		private ArrayList alItemType3 = new ArrayList();
		private ArrayList alItemType4 = new ArrayList();
		private ArrayList alItemTypeAll = new ArrayList();
		private ArrayList alItemTypeCalc = new ArrayList();
		private ArrayList alItemTypeFilter = new ArrayList();
		private ArrayList alRepAccPeriod = new ArrayList();
		// The report list and its copy, which ToolBar_ButtonClick passes with the report combo when it deletes a report.
		private ArrayList alRepWhType { get { return rup; } set { rup = value; } }
		private ArrayList alRepWhTypeAll { get { return ruq; } set { ruq = value; } }
		private ArrayList alSalesman = new ArrayList();
		private ArrayList alStockType = new ArrayList();
		// Labels that LoadLabel captions; the load colours the four headers, and .FieldEvents's ClearTotals
		// zeroes the totals.
		private Label Card { get { return label31; } }
		private Label Inventory { get { return label30; } }
		private Label InventoryS { get { return label29; } }
		private Label Sales { get { return label28; } }
		private Label Label13 { get { return label13; } }
		private Label Label14;
		// Label16, Label18, label49, label60, label62, label66 and label86 are not labels but the tab pages,
		// menu items, check box and button that LoadLabel captions with these ids.
		private TabPage Label16 { get { return tabPage2; } }
		private TabPage Label18 { get { return tabPage1; } }
		private Label Label28;
		private Label Label3;
		private Label Label31;
		private Label Label47 { get { return label17; } }
		private Label Label65;
		private Label Label8 { get { return label15; } }
		private Label label37 { get { return label4; } }
		private Label label38 { get { return label5; } }
		private Label label48 { get { return label11; } }
		private TabPage label49 { get { return tabPage4; } }
		private Label label52;
		private Label label53;
		private Label label54 { get { return label12; } }
		private Label label57;
		private Label label57Copy;
		private Label label59;
		private ToolStripMenuItem label60 { get { return toolStripMenuItem2; } }
		private ToolStripMenuItem label62 { get { return toolStripMenuItem1; } }
		private CheckBox label66 { get { return checkBox3; } }
		private Label label70;
		private Label label81;
		private Label label85;
		private Button label86 { get { return button5; } }
		private Label lbBarCode1 { get { return label19; } }
		private Label lbBarCode2 { get { return label18; } }
		private Label lbLocalAmountLabel { get { return label10; } }
		private Label lbSalesAmountLabel { get { return label9; } }
		private Label lblTran;
		private Label lblTranOpposite;
		private Label Mo_Ex_RefNo_Label;
		private CheckBox cbSalesmanNo;
		// The check box whose state .Split's SaveSplit reads.
		private CheckBox btnRealTimeStock { get { return checkBox4; } }
		// Designer controls that the load and LoadLabel use: the main group, the document panel brought to the
		// front, the address choice with its five entries (read by cboAddress_SelectedIndexChanged), the report
		// list (SelectLastReport, the toolbar's delete), the customer list (disabled by DisableAccountControls)
		// and the five discount boxes made read-only without discount rights.
		private GroupBox PanelMain { get { return groupBox1; } }
		private AccPanel PanelOrderNo { get { return accPanel1; } }
		private ComboBox cbPrintType { get { return comboBox9; } }
		private ComboBox cbRepWhType { get { return comboBox6; } }
		private ComboBox cbBuyer { get { return comboBox2; } }
		private TextBox tbServiceChargeRate { get { return textBox2; } }
		private TextBox tbCessRate { get { return textBox3; } }
		private TextBox tbPaymentDiscountRate { get { return textBox4; } }
		private TextBox tbCashDiscountRate { get { return textBox5; } }
		private TextBox tbDiscountRate { get { return textBox6; } }
		// The button that LoadLabel gives a tooltip.
		private Button tbPaymentDiscount { get { return button1; } }
		// The second page of the lines tabs.
		private DevExpress.XtraTab.XtraTabPage xtraTabPage11 { get { return xtraTabPage2; } }
		private CalculateGrid gcCalculateNames;
		private CalculateGrid gcCalculate { get { return gcCalculateNames ?? (gcCalculateNames = new CalculateGrid(popupGridUM)); } }
		private MonthItem sdBbiMonth;
		private GridView gridView11;
		private GridView gridView18;
		private GridView gridView19;
		private GridView SalesView;
		private GridView InventoryView;
		private GridView InventoryViewColor;
		private GridColumn gridColumn93;
		private GridColumn gridColumn94;
		private GridColumn gridColumn99;
		private GridColumn gridColumn102;
		private GridColumn gridColumn103;
		private GridColumn gridColumn112;
		private GridColumn gridColumn113;
		private GridColumn gridColumn115;
		private GridColumn gridColumn118;
		private GridColumn gridColumn120;
		private GridColumn gridColumn138;
		private GridColumn gridColumn145;
		private GridColumn gridColumn148;
		private GridColumn gridColumn149;
		private GridColumn gridColumn150;
		private GridColumn gridColumn151;
		private GridColumn gridColumn152;
		private GridColumn gridColumn153;
		private GridColumn gridColumn168;
		private GridColumn gridColumn171;
		private GridColumn gridColumn172;
		private GridColumn gridColumn173;
		private GridColumn gridColumn174;
		private GridColumn gridColumn175;
		private GridColumn gridColumn179;
		private GridColumn gridColumn183;
		private GridColumn gridColumn184;
		private GridColumn gridColumn200;
		private GridColumn gridColumn205;
		private GridColumn gridColumn209;
		private GridColumn gridColumn213;
		private GridColumn gridColumn215;
		private GridColumn gridColumn216;
		private GridColumn gridColumn217;
		private GridColumn gridColumn219;
		private GridColumn gridColumn220;
		private GridColumn gridColumn223;
		private GridColumn gridColumn227;
		private GridColumn gridColumn229;
		private GridColumn gridColumn231;
		private GridColumn gridColumn234;
		private GridColumn gridColumn235;
		private GridColumn gridColumnColor1;
		private GridColumn gridColumnColor2;
		private GridColumn gridColumnColor3;
		private GridColumn gridColumnColor4;
		private GridColumn gridColumnColor16;
		private GridColumn gridColumnColor17;
		private GridColumn gridColumnColor18;
		private GridColumn gridColumnColor19;
		private GridColumn gridColumnColor20;
		private GridColumn gridColumnColor21;
		private GridColumn gridColumnColor22;
		private GridColumn gridColumnColor32;
		private GridColumn gridColumnColor33;
		private GridColumn gridColumnColor511;
		// The department list's combo.
		private ComboBox saCbDepartment { get { return comboBox4; } }
		private RepositoryItemLookUpEdit saCbItemNo;
		private RepositoryItemLookUpEdit saCbItemType;
		private RepositoryItemLookUpEdit saCbItemType2;
		private RepositoryItemLookUpEdit saCbItemType3;
		private RepositoryItemLookUpEdit saCbItemType4;
		private RepositoryItemLookUpEdit sbcMultiLevelItemType1;
		private RepositoryItemLookUpEdit sbRepItemNo;
		private RepositoryItemLookUpEdit repSacbITEM;
		private RepositoryItemLookUpEdit repCbItemType2;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit20;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit21;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit23;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit28;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit29;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit30;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit32;
		private RepositoryItemMemoExEdit repositoryItemMemoEdit11;

		// Steps of the end of the load; the new record step opens with SetGridEnabled.

		/// <summary>Shows the opened document's address.</summary>
		private void ShowCustomerAddress()
		{
			FillCustAddress();
		}

		/// <summary>The lines grid takes input only while there is a document.</summary>
		private void EnableLineGrid(bool enabled)
		{
			SetGridEnabled(enabled);
		}

		/// <summary>Fills the document of the number.</summary>
		private void LoadDocument(string strOrderNo)
		{
			FillTable(strOrderNo);
		}

		/// <summary>Selects the last printed report.</summary>
		private void RestoreLastReport()
		{
			SelectLastReport();
		}

		/// <summary>Keeps the default grid layouts and restores the saved ones.</summary>
		private void RestoreGridLayouts(bool save)
		{
			GridLayouts(save);
		}
	}
}
