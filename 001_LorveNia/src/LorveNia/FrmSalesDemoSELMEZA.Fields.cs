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
	// The names that the load (.3) and .2 use and that no other piece declares. Where one is the same
	// object as a field of FrmSalesDemoSELMEZA.cs (the document number, its list, the dates, the tab
	// controls, the report, the reader, the helper), it is that field under its second name; the
	// others are this screen's own controls and lists, created by shh (FrmSalesDemoSELMEZA.Init.cs).
	public partial class FrmSalesDemoSELMEZA
	{
		/// <summary>The texts of the load under a second name of the hidden strings (be.axad, same ids).</summary>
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
		/// The item-type calculation list: a grid of item types (code and description) that the load
		/// binds to alItemTypeCalc.
		/// </summary>
		private sealed class CalculateGrid : UserControl
		{
			internal readonly GridControl GridControl = new GridControl();
			internal readonly GridView GridView = new GridView();
			internal readonly GridColumn ColumnItemNo = new GridColumn();
			internal readonly GridColumn ColumnDescription = new GridColumn();

			internal CalculateGrid()
			{
				ColumnItemNo.FieldName = "Code";
				ColumnItemNo.Visible = true;
				ColumnItemNo.VisibleIndex = 0;
				ColumnDescription.FieldName = "Description";
				ColumnDescription.Visible = true;
				ColumnDescription.VisibleIndex = 1;
				GridView.Columns.AddRange(new GridColumn[] { ColumnItemNo, ColumnDescription });
				GridView.GridControl = GridControl;
				GridView.OptionsBehavior.Editable = false;
				GridView.OptionsView.ShowGroupPanel = false;
				GridControl.MainView = GridView;
				GridControl.ViewCollection.AddRange(new BaseView[] { GridView });
				GridControl.Dock = DockStyle.Fill;
				Controls.Add(GridControl);
			}
		}

		/// <summary>The month choice: its lookup of months (number and name).</summary>
		private sealed class MonthItem
		{
			internal readonly RepositoryItemLookUpEdit RepositoryLookUp = new RepositoryItemLookUpEdit();
		}

		// Joined to the fields of FrmSalesDemoSELMEZA.cs.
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
		/// <summary>Set while Escape puts the focus back in the document number (.2).</summary>
		private bool fromEdit;
		private bool bFinishLoading;
		private bool bFocus;
		private bool bResizeInventory;
		// The order type that .3's load and LoadLabel test: the form number that the constructor copies
		// from FrmMain.piFormNo just before LoadLabel (formNumber, also rsx).
		private int siOrderType { get { return formNumber; } set { formNumber = value; } }
		private string siOut;
		private string siStock;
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
		private ArrayList alRepWhType = new ArrayList();
		private ArrayList alRepWhTypeAll = new ArrayList();
		private ArrayList alSalesman = new ArrayList();
		private ArrayList alStockType = new ArrayList();
		private Label Card;
		private Label Inventory;
		private Label InventoryS;
		private Label Sales;
		private Label Label13;
		private Label Label14;
		private Label Label16;
		private Label Label18;
		private Label Label28;
		private Label Label3;
		private Label Label31;
		private Label Label47;
		private Label Label65;
		private Label Label8;
		private Label label37;
		private Label label38;
		private Label label48;
		private Label label49;
		private Label label52;
		private Label label53;
		private Label label54;
		private Label label57;
		private Label label57Copy;
		private Label label59;
		private Label label60;
		private Label label62;
		private Label label66;
		private Label label70;
		private Label label81;
		private Label label85;
		private Label label86;
		private Label lbBarCode1;
		private Label lbBarCode2;
		private Label lbLocalAmountLabel;
		private Label lbSalesAmountLabel;
		private Label lblTran;
		private Label lblTranOpposite;
		private Label Mo_Ex_RefNo_Label;
		private CheckBox cbSalesmanNo;
		private Button btnRealTimeStock;
		private GroupBox PanelMain;
		private Panel PanelOrderNo;
		private ComboBox cbPrintType;
		private ComboBox cbRepWhType;
		private ComboBox cbBuyer;
		private TextBox tbCessRate;
		private TextBox tbPaymentDiscountRate;
		private TextBox tbCashDiscountRate;
		private TextBox tbDiscountRate;
		private TextBox tbServiceChargeRate;
		private TextBox tbPaymentDiscount;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage11;
		private CalculateGrid gcCalculate;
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
		private RepositoryItemLookUpEdit saCbDepartment;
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

		/// <summary>
		/// Opens the document chosen in the document number (cbOrderNo): its totals are cleared, its
		/// lines and header filled, then its address, as the other openings of a document do (.7).
		/// </summary>
		private void btnRECORD1_Click()
		{
			siq();
			sip(cbOrderNo.Text);
			sir();
		}

		/// <summary>The real-time stock of the document's lines is offered only while a document is open.</summary>
		private void EnableButton(bool enabled)
		{
			btnRealTimeStock.Enabled = enabled;
		}

		/// <summary>Shows the opened document's number in the form's caption (its tab in the main window).</summary>
		private void ChangeLabelCaption(string strOrderNo)
		{
			Text = strOrderNo;
		}

		/// <summary>The columns of the line view share the width of the grid.</summary>
		private void ChangeGridWidth()
		{
			gridView6.OptionsView.ColumnAutoWidth = true;
		}

		/// <summary>A pending resize of the inventory list runs once at the next resize (FrmSalesDemoSELMEZA_Resize).</summary>
		private void SetResizeInventory(bool resize)
		{
			bResizeInventory = resize;
		}
	}
}
