/*
 * Holds the state of an MDI child form that works with orders, invoices and currency amounts over
 * ODBC, DevExpress grids and data views. The constructor shows a splash screen and advances its
 * progress while it runs DataBind and LoadLabel. It then applies number formats and help settings,
 * and hooks position-change handlers on the binding managers of three data views. It also wraps a
 * popup grid and routes that grid's key and double-click events to the form's own grid handlers.
 * Dispose releases two memory streams and the component container, and ProcessCmdKey treats Escape
 * on the first tab as a request to focus the document type combo.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.IO;
using DataGridNetPlus;
using SpreadsheetGear;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using static LorveNia.LorveNiaEnum;



namespace LorveNia
{
	public partial class FrmPeriodBFPurchase : MDIForm
	{
		/// <summary>
		/// Each command object is a separate instance, created when the field is initialized and
		/// kept for the life of the form. Code that uses one command therefore does not overwrite
		/// the CommandText or parameters of another.
		/// </summary>
		private OdbcCommand ObjCmd = new OdbcCommand();
		private OdbcCommand ObjCmdD = new OdbcCommand();
		private OdbcCommand ObjCmdEMail = new OdbcCommand();
		private OdbcCommand ObjCmdEMailOut = new OdbcCommand();
		private OdbcCommand ObjCmdFEMailOut = new OdbcCommand();
		private OdbcCommand ObjCmdSubject = new OdbcCommand();
		private OdbcCommand ObjCmdBody = new OdbcCommand();
		private OdbcCommand ObjCmdTax = new OdbcCommand();	
		private OdbcCommand ObjCmdDTax = new OdbcCommand();	
		private OdbcCommand ObjCmdRetentions = new OdbcCommand();	
		private OdbcCommand ObjCmdDRetentions = new OdbcCommand();				
		private OdbcCommand ObjCmdUpdateDocument = new OdbcCommand();	
		private OdbcCommand ObjCmdStatement = new OdbcCommand();					
		private OdbcCommand ObjCmdDStatement = new OdbcCommand();	
		private OdbcCommand ObjCmdRTaxRetentions = new OdbcCommand();				
		private OdbcCommand ObjCmdDRTaxRetentions = new OdbcCommand();					
		/// <summary>
		/// A single ErrorProvider and a single ToolTip are shared by all controls on the form.
		/// </summary>
		private ErrorProvider errorProvider = new ErrorProvider();
		private ToolTip ToolTipGeneral = new ToolTip();

		/// <summary>
		/// The popup control is created at field initialization so that the constructor can wrap it
		/// in a Popup and attach handlers to its viewPopup and gridPopup. popupContainerDataGrid
		/// stays null until that point in the constructor.
		/// </summary>
		private PopupDataGridUM popupControl = new PopupDataGridUM();
		private Popup popupContainerDataGrid;
		private GeneralPurpose objGeneralPurpose = new GeneralPurpose();
		
		private LorveNiaEnum.RefreshToolbarText RefreshToolbarText;
		/// <summary>
		/// Kept as a field rather than a local, so a reader opened in one method stays reachable
		/// from others until it is closed.
		/// </summary>
		private OdbcDataReader objValue;
		/// <summary>
		/// Created and shown at the very start of the constructor; its static progress value is
		/// raised at two points as construction goes on.
		/// </summary>
		private FrmSplash objSplash;
		/// <summary>
		/// Starts true, unlike the other flags, which start false by default.
		/// </summary>
		private bool blnLoad = true;
		private Color clrColorText;
		private Color clrColorControl;
		/// <summary>
		/// Has no initializer here; the constructor only hooks PositionChanged on its binding
		/// manager after DataBind and LoadLabel have run.
		/// </summary>
		private DataView dvUnitMeasure;
		/// <summary>
		/// Holds a selected row view and is null until something assigns it.
		/// </summary>
		private DataRowView drvSelected; 
			
		/// <summary>
		/// These boolean flags all start false because that is the default for bool fields; none of
		/// them is given a value in the code shown.
		/// </summary>
		private bool blnFieldsSetCheckBox;
		private bool blnDisabledReg;
		private bool blnDisabledInvoices;
		private bool blnDisabledDocumentExchange;
		private bool blnDisabledAdministration;
		private bool blnDisabledSalesGraphics;
		private bool blnDisabledNotes;
		private bool blnDisabledSalesServices;
		private bool blnDisabledSalesOrders;
		private bool blnDisabledSalesCatalogs;
		private bool blnDisabledDispatch;
		private bool blnDisabledTrackingMessage;
		private bool blnDisabledSalesQuote;
		private bool blnDisabledTaxStructure;
		private bool blnDisabledCorebankTransaction;
		private bool blnDisabledCountries;
		private bool blnDisabledProduct;
		private bool blnEspecificTabRowChanged;
		private bool blnReverse;
		private bool blnSuspendRecalc;
		/// <summary>
		/// Set true only for the duration of the cmbDocumentType.Select call made when Escape is
		/// handled in ProcessCmdKey. Handlers that fire during that focus change can read it to
		/// recognise the case.
		/// </summary>
		private bool blnFormCloseByUser;
		/// <summary>
		/// The int fields start at zero. intPositionUnitMeasure keeps that value until the
		/// unit-measure binding manager first raises PositionChanged.
		/// </summary>
		private int intStateLoad;
		private int intSelectedTab;
		private int intHeightPanel;
		private int intWidthPanel;
		private int intPositionInvoice;
		private int intPositionUnitMeasure;
		private int intPositionDocumentsTrans;
		/// <summary>
		/// Starts as an empty string rather than null, so it can be concatenated or compared
		/// without a null check.
		/// </summary>
		private string strAlfaNumeric = "";
		/// <summary>
		/// Amounts kept as double. The paired names carry separate subtotals and totals for the
		/// invoice and for the transaction documents, in both foreign and local currency.
		/// </summary>
		private double dblUnitPrice;
		private double dblStandardValue;
		private double dblPurchaseValue;
		private double dblMargin;
		private double dblTotalInvoice;
		private double dblSubTotalInvoice;
		private double dblSubTotalLocalInvoice;
		private double dblTotalLocalInvoice;
		private double dblSubTotalDocumentTrans;
		private double dblSubTotalLocalDocumentTrans;
		private double dblTotalDocumentTrans;
		private double dblTotalLocalDocumentTrans;
		private string strDocumentTypeInvoice;
		private string strDocumentTypeDebitNote;
		private string strDocumentTypeCreditNote;
		private string strAuxiliary = "";
		/// <summary>
		/// Stores the result of a confirmation dialog so it can be checked after the dialog has
		/// closed.
		/// </summary>
		private DialogResult ddrConfirmation;
		/// <summary>
		/// Twenty-two ArrayLists, each created empty at field initialization, so any of them can be
		/// added to without a null check.
		/// </summary>
		private ArrayList arlList1 = new ArrayList();
		private ArrayList arlList2 = new ArrayList();
		private ArrayList arlList3 = new ArrayList();
		private ArrayList arlList4 = new ArrayList();
		private ArrayList arlList5 = new ArrayList();
		private ArrayList arlList6 = new ArrayList();
		private ArrayList arlList7 = new ArrayList();
		private ArrayList arlList8 = new ArrayList();
		private ArrayList arlList9 = new ArrayList();
		private ArrayList arlList10 = new ArrayList();
		private ArrayList arlList11 = new ArrayList();
		private ArrayList arlList12 = new ArrayList();
		private ArrayList arlList13 = new ArrayList();
		private ArrayList arlList14 = new ArrayList();
		private ArrayList arlList15 = new ArrayList();
		private ArrayList arlList16 = new ArrayList();
		private ArrayList arlList17 = new ArrayList();
		private ArrayList arlList18 = new ArrayList();
		private ArrayList arlList19 = new ArrayList();
		private ArrayList arlList20 = new ArrayList();
		private ArrayList arlList21 = new ArrayList();
		private ArrayList arlList22 = new ArrayList();
		/// <summary>
		/// Both streams are created at field initialization and disposed in Dispose when disposing
		/// is true.
		/// </summary>
		private MemoryStream ms = new MemoryStream();
		private MemoryStream msStyle = new MemoryStream();
		/// <summary>
		/// The controls, data views and typed datasets below have no initializers in this code. The
		/// constructor uses several of them only after DataBind and LoadLabel, which are the only
		/// calls made before those uses.
		/// </summary>
		private System.Windows.Forms.HelpProvider hpwHelpProvider;
		private System.Windows.Forms.TabControl tcTabControl;
		private System.Windows.Forms.TabPage tpgGeneral;
		private System.Windows.Forms.TabPage tpgDocumentsTrans;
		private AccPanel apMainPanel;
		private System.Windows.Forms.GroupBox gbModule;
		private System.Windows.Forms.ComboBox cmbDocumentType;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.Label lblLocalDocument;
		private System.Windows.Forms.Label lblForeignDocument;
		private System.Windows.Forms.TextBox txtExchangeRate;
		private System.Windows.Forms.CheckBox checkBox1;
		/// <summary>
		/// Typed datasets; the DataView fields around them have no initializers here.
		/// </summary>
		private dsCommon dscGeneral;
		private System.Data.DataView dvCurrencies;
		private System.Data.DataView dvOrder;
		private System.Data.DataView dvCarryOut;
		private System.Data.DataView dvAccount;
		private System.Data.DataView dvStateOrder;
		private dsInventory dscInventory;	
		private System.Data.DataView dvQuote;
		private System.Windows.Forms.CheckBox chkCheckAll;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox gbOutstandingInvoice;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.TextBox txtPaid;
		private System.Windows.Forms.TextBox txtTotal;
		private System.Windows.Forms.TextBox txtBalance;
		private System.Windows.Forms.TextBox txtPriceLc;
		private System.Windows.Forms.TextBox txtPricePaidLc;
		private System.Windows.Forms.TextBox txtPriceBalanceLc;
		private System.Windows.Forms.ComboBox cmbCurrency;
		private System.Windows.Forms.ComboBox cmbStateOrder;
		private System.Windows.Forms.TextBox txtWithDrawal;
		private System.Windows.Forms.TextBox txtPaymentLc;
		private System.Windows.Forms.TextBox txtInvoiceLc;
		private System.Windows.Forms.TextBox txtAmountLc;
		private System.Windows.Forms.TextBox txtBalanceLc;
		private System.Windows.Forms.TextBox txtTotalLc;
		private System.Windows.Forms.TextBox txtWithDrawalLc;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox txtOutstandingInvoice;
		private System.Windows.Forms.TextBox txtOutstandingInvoiceLc;
		private System.Windows.Forms.ComboBox cboCarryOut;
		private System.Windows.Forms.ComboBox cboCurrency;
		private System.Windows.Forms.TextBox txtExchangeRateInvoice;
		private System.Windows.Forms.Label lblCarryOut;
		private System.Windows.Forms.Label lblCurrency;
		private System.Windows.Forms.Label lblExchangeRate;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.Label lblPaid;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblWithdrawal;
		private System.Windows.Forms.Label lblPayment;
		private System.Windows.Forms.Label lblInvoice;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.Label lblDelivery;
		private System.Windows.Forms.Label lblPreferentialDiscount;
		private System.Windows.Forms.Label lblLocal;
		private System.Windows.Forms.Label lblForeign;
		private System.Windows.Forms.Label lblOutstandingInvoice;
		private System.Windows.Forms.DateTimePicker dtpOrder;
		private System.Windows.Forms.CheckBox chkDateFromTransaction;
		private System.Data.DataView dvExchangeRates;
		private System.Windows.Forms.Label lblDateFrom;
		private System.Windows.Forms.ComboBox cboCarryOutFrom;
		private System.Windows.Forms.TextBox txtEmployeeNumber;
		private System.Windows.Forms.CheckBox chkEmployee;
		private System.Windows.Forms.ComboBox cboEmployee;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Button btnInventory;
		private System.Windows.Forms.ListBox lstDocumentTypeInvoices;
		private System.Windows.Forms.TabPage tpgMaterial;
		private System.Data.DataView dvMaterial;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.ComboBox cboStateOrder;
		private System.Windows.Forms.DateTimePicker dtpFechaDesde;
		private System.Windows.Forms.Label lblOrderDate;
		private System.Data.DataView dvDocumentTypeInvoices;
		private System.Data.DataView dvDocumentTypeDocumentsTrans;
		private System.Data.DataView dvProductionCenter;
		private System.Data.DataView dvProject;
		/// <summary>
		/// Main DevExpress invoice grid together with its views and columns; gccPrice gets a
		/// display format string in the constructor.
		/// </summary>
		private DevExpress.XtraGrid.GridControl gcgInvoice;
		private DevExpress.XtraGrid.Views.Grid.GridView grvInvoice;
		private DevExpress.XtraGrid.Views.Grid.GridView grvInvoices;
		private DevExpress.XtraGrid.Columns.GridColumn gccItem;
		private DevExpress.XtraGrid.Columns.GridColumn gccCatalog;
		private DevExpress.XtraGrid.Columns.GridColumn gccMarca;
		private DevExpress.XtraGrid.Columns.GridColumn gccFiltrotype;
		private DevExpress.XtraGrid.Columns.GridColumn gccMovil;
		private DevExpress.XtraGrid.Columns.GridColumn gccType;
		private DevExpress.XtraGrid.Columns.GridColumn gccChasis;
		private DevExpress.XtraGrid.Columns.GridColumn gccYear;
		private DevExpress.XtraGrid.Columns.GridColumn gccDescription;
		private DevExpress.XtraGrid.Columns.GridColumn gccQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn gccPrice;
		private DevExpress.XtraGrid.Columns.GridColumn gccAmount;
		private DevExpress.XtraGrid.Columns.GridColumn gccTotal;
		private DevExpress.XtraGrid.Columns.GridColumn gccState;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rlkInvoice;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rlkStateInvoices;
		private CustomTransactions objFormatValues;
		private System.Data.DataView dvInventory;
		/// <summary>
		/// A second tab control whose pages hold the cost-center grid and the control grid. Several
		/// of their columns receive number formats in the constructor.
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraGrid.GridControl gcgCenterCost;
		private DevExpress.XtraGrid.Views.Grid.GridView grvRentabilidad;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiRec;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiExchangeRate;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiTotal;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiTotalLc;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiCostCenter;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView grvControl;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rpiAccountCompania;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TextQuantityBac;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		/// <summary>
		/// Text boxes and labels for department, production, currency and exchange-rate values
		/// related to the company account.
		/// </summary>
		private TextBox txtDepartmentAccountCompany;
		private TextBox txtProductionAccountCompany;
		private TextBox txtExChangeRateAccountCompany;
		private TextBox txtCurrencyAccountCompany;
		private Label lblDepartmentAccountCompany;
		private Label lblProductionAccountCompany;
		private Label lblCurrencyAccountCompany;
		private Label lblExChangeRateAccountCompany;
		/// <summary>
		/// Custom grid lookup editor and custom grid view types used in place of the stock
		/// DevExpress ones.
		/// </summary>
		private RepositoryItemCustomGridLookUpEdit dcmbCostCenter;
		private CustomGridView grvGridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
		/// <summary>
		/// Starts null; Dispose checks it before disposing, so the form can be disposed even if
		/// nothing ever assigns it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The splash is shown and Application.DoEvents is called first, so the splash can paint
		/// before DataBind and LoadLabel run. The order of the steps matters: control fields such
		/// as gccPrice, hpwHelpProvider and the grid columns are used only after those two calls.
		/// The progress value moves from 5 to 10, and objSplash.Refresh is called after each change
		/// so the new value is drawn.
		/// </summary>
		public FrmPeriodBFPurchase()
		{
			objSplash = new FrmSplash();
			objSplash.Show();
			Application.DoEvents();	

			FrmSplash.piProgress = 5;
			objSplash.Refresh();		

			DataBind();
			LoadLabel();						
			this.BackColor = FrmMain.pcSkillColor;
			// Captures the form's size after LoadLabel and the color change, keeping the starting
			// panel dimensions for later use.
			intWidthPanel = this.Width;
			intHeightPanel = this.Height;			

			FrmSplash.piProgress = 10;
			objSplash.Refresh();

			// Takes the number format string from FrmMain, so the price column follows the
			// application-wide setting.
			gccPrice.DisplayFormat.FormatString = FrmMain.pszNumberF0;

			this.hpwHelpProvider.HelpNamespace = FrmMain.pszHelpFile;
			//event binding of the positionchange
			this.BindingContext[dvOrder].PositionChanged +=new EventHandler(txt_DocumentValuesDocumentvalueshasChangedPosition);
			// Each view's binding manager is looked up through this form's BindingContext. The
			// handlers therefore fire only for position changes on this form's bindings of dvOrder
			// and dvCarryOut.
			this.BindingContext[dvCarryOut].PositionChanged +=new EventHandler(BindingContext_PositionChanged);						

			// Wraps the popup control in a Popup container; the two event hooks at the end of the
			// constructor depend on popupControl existing.
			popupContainerDataGrid = new Popup(popupControl);

			// Grid columns get their display formats from FrmMain; gridColumn6 uses pszNumberF000,
			// while the others listed here use pszNumberF0.
			gridColumn4.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn6.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			gridColumn5.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn27.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn22.DisplayFormat.FormatString = FrmMain.pszNumberF0;	
			// Hooks the unit-measure binding manager so that its current position is cached in
			// intPositionUnitMeasure.
			this.BindingContext[dvUnitMeasure].PositionChanged +=new EventHandler(BindingContext_PositionChanged_UnitMeasure);

			// The popup grid's KeyDown and DoubleClick events are sent to the form's gvwGridView
			// handlers, so key and mouse selection in the popup go through the same code.
			this.popupControl.viewPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvwGridView_KeyDown);
			this.popupControl.gridPopup.DoubleClick += new EventHandler(this.gvwGridView_DoubleClick);
		}

		/// <summary>
		/// Copies the binding manager's current position into intPositionUnitMeasure whenever it
		/// changes. Other code can then read the last position without querying the BindingContext
		/// again.
		/// </summary>
		private void BindingContext_PositionChanged_UnitMeasure(object sender, EventArgs e)
		{
			this.intPositionUnitMeasure = this.BindingContext[this.dvUnitMeasure].Position;
		}

		#region Dispose
		/// <summary>
		/// The memory streams and components are released only when disposing is true; on a
		/// finalizer call (disposing false) only the base class runs. base.Dispose is called last,
		/// after the form's own resources are released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
           if( disposing )
			{
				ms.Dispose();
				msStyle.Dispose();
 
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Catches Escape before the focused control handles it. For example, Escape on tab index 0
		/// sets blnFormCloseByUser, focuses cmbDocumentType, clears the flag and then falls through
		/// to base.ProcessCmdKey. Because the base result is always returned, the key is never
		/// reported as handled by this override.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch ( keyData )
			{
				case Keys.Escape:
					// Escape has an effect only on the first tab; for any other SelectedIndex,
					// including -1 when no tab is selected, the default branch does nothing.
					switch ( tcTabControl.SelectedIndex )
					{
						case 0:
							// The flag stays true only across the Select call, so any focus or
							// validation handlers raised by that call can see it. It is cleared
							// straight afterwards, before the key reaches the base class.
							this.blnFormCloseByUser = true;
							cmbDocumentType.Select();
							this.blnFormCloseByUser = false;
							break;
						default:
							break;
					}
					break;
				default:
					break;
			}
			return base.ProcessCmdKey(ref msg,keyData);
		}
	}
}
