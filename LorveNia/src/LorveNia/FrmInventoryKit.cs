/*
 * Partial Windows Forms MDI child for inventory kits. The constructor shows a splash screen,
 * builds the designer controls and applies help, colour and number formats from FrmMain's static
 * settings. It then hooks position tracking on the kit and kit-detail views and key and
 * double-click handling on a product-category popup grid. ProcessCmdKey sends Escape on the first
 * tab to buttonEdit1, with isEscapeSelect raised during that focus change. Dispose frees the
 * memory stream and the designer container.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Xml; // Explicitly included because it uses "XmlNode"
using System.Collections.Generic; // Explicitly included because it uses "List<T>"
using DevExpress.XtraReports.UI;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrintingLinks;

using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace LorveNia 
{
	#region FrmInventoryKit Class
	public partial class FrmInventoryKit : MDIForm 
	{
		#region Fields
		private ErrorProvider errorProvider = new ErrorProvider();
		private FrmSplash frmSplash;
		private XtraReport report = new XtraReport();
		/// <summary>
		/// Twenty-five separate ODBC command objects, numbered 1 to 25, each created when the form
		/// is constructed.
		/// </summary>
		private OdbcCommand odbcCommand1 = new OdbcCommand();
		private OdbcCommand odbcCommand2 = new OdbcCommand();
		private OdbcCommand odbcCommand3 = new OdbcCommand();
		private OdbcCommand odbcCommand4 = new OdbcCommand();
		private OdbcCommand odbcCommand5 = new OdbcCommand();
		private OdbcCommand odbcCommand6 = new OdbcCommand();
		private OdbcCommand odbcCommand7 = new OdbcCommand();
		private OdbcCommand odbcCommand8 = new OdbcCommand();
		private OdbcCommand odbcCommand9 = new OdbcCommand();
		private OdbcCommand odbcCommand10 = new OdbcCommand();
		private OdbcCommand odbcCommand11 = new OdbcCommand();
		private OdbcCommand odbcCommand12 = new OdbcCommand();
		private OdbcCommand odbcCommand13 = new OdbcCommand();
		private OdbcCommand odbcCommand14 = new OdbcCommand();
		private OdbcCommand odbcCommand15 = new OdbcCommand();
		private OdbcCommand odbcCommand16 = new OdbcCommand();
		private OdbcCommand odbcCommand17 = new OdbcCommand();
		private OdbcCommand odbcCommand18 = new OdbcCommand();
		private OdbcCommand odbcCommand19 = new OdbcCommand();
		private OdbcCommand odbcCommand20 = new OdbcCommand();
		private OdbcCommand odbcCommand21 = new OdbcCommand();
		private OdbcCommand odbcCommand22 = new OdbcCommand();
		private OdbcCommand odbcCommand23 = new OdbcCommand();
		private OdbcCommand odbcCommand24 = new OdbcCommand();
		private OdbcCommand odbcCommand25 = new OdbcCommand();
		/// <summary>
		/// A single shared reader field, so at most one reader is held here at a time.
		/// </summary>
		private OdbcDataReader odbcReader;
		private ToolTip toolTip = new ToolTip();
		private LorveNiaEnum.RefreshToolbarText refreshToolbarText;
		private Color savedColor;
		private dsCommon dsCommon1;
		private PopupDataGridProdCat popupDataGridProdCat = new PopupDataGridProdCat();
		private DataRowView currentRowView;
		private Popup popupProdCat;
		/// <summary>
		/// Mode flags that the form's handlers can test to tell which operation is in progress; all
		/// start false.
		/// </summary>
		private bool isAdding;
		private bool isEditing;
		private bool isDeleting;
		private bool isPositionChanged;
		private bool isLoading;
		private bool isSaving;
		private bool isRefreshing;
		private bool isSearching;
		/// <summary>
		/// The only flag that starts true, so it is set on the first pass until code clears it.
		/// </summary>
		private bool isFirstTime = true;
		private bool isClosing;
		/// <summary>
		/// Kept in step with the dvKit binding manager by dvKit_PositionChanged; it can be -1 when
		/// the view has no rows.
		/// </summary>
		private int currentPosition;
		/// <summary>
		/// Both size fields are read from the form right after InitializeComponent in the
		/// constructor, so they hold the designer size, not any later resized size.
		/// </summary>
		private int formHeight;
		private int formWidth;
		private int lastPosition;
		/// <summary>
		/// Running double totals; doubles can carry binary rounding, for example 0.1 + 0.2 gives
		/// 0.30000000000000004.
		/// </summary>
		private double totalQty;
		private double totalCost;
		private double totalAmount;
		private double unitCost;
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		/// <summary>
		/// Starts as an empty string rather than null, so it can be appended to or compared without
		/// a null check.
		/// </summary>
		private string strFilter = "";
		private string selectedCode;
		private DialogResult dialogResult;
		/// <summary>
		/// Twenty-four untyped lists, numbered 1 to 24, each created empty at construction.
		/// </summary>
		private ArrayList arrayList1 = new ArrayList();
		private ArrayList arrayList2 = new ArrayList();
		private ArrayList arrayList3 = new ArrayList();
		private ArrayList arrayList4 = new ArrayList();
		private ArrayList arrayList5 = new ArrayList();
		private ArrayList arrayList6 = new ArrayList();
		private ArrayList arrayList7 = new ArrayList();
		private ArrayList arrayList8 = new ArrayList();
		private ArrayList arrayList9 = new ArrayList();
		private ArrayList arrayList10 = new ArrayList();
		private ArrayList arrayList11 = new ArrayList();
		private ArrayList arrayList12 = new ArrayList();
		private ArrayList arrayList13 = new ArrayList();
		private ArrayList arrayList14 = new ArrayList();
		private ArrayList arrayList15 = new ArrayList();
		private ArrayList arrayList16 = new ArrayList();
		private ArrayList arrayList17 = new ArrayList();
		private ArrayList arrayList18 = new ArrayList();
		private ArrayList arrayList19 = new ArrayList();
		private ArrayList arrayList20 = new ArrayList();
		private ArrayList arrayList21 = new ArrayList();
		private ArrayList arrayList22 = new ArrayList();
		private ArrayList arrayList23 = new ArrayList();
		private ArrayList arrayList24 = new ArrayList();
		/// <summary>
		/// Set true only for the length of the buttonEdit1.Select call in ProcessCmdKey, so any
		/// handler that runs during that focus change sees it raised.
		/// </summary>
		private bool isEscapeSelect;
		private bool isChanged;
		private string lastValue;
		private bool isLookUpOpen;
		private bool isCellChanging;
		/// <summary>
		/// Owned by the form and disposed in Dispose when disposing is true.
		/// </summary>
		private MemoryStream memoryStream = new MemoryStream();
		#endregion
		/// <summary>
		/// The kit view's PositionChanged event feeds currentPosition; the detail view gets its own
		/// handler.
		/// </summary>
		private System.Data.DataView dvKit;
		private System.Data.DataView dvKitDetail;
		private System.Data.DataView dvProduct;
		private System.Data.DataView dvWarehouse;
		private System.Collections.ArrayList dvUnit = new System.Collections.ArrayList();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Data.DataView dataView1;
		private System.Windows.Forms.DateTimePicker dateTimePicker2;
		private System.Windows.Forms.DateTimePicker dateTimePicker3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Data.DataView dataView2;
		private System.Windows.Forms.Button button1;
		private System.Data.DataView dataView3;
		private System.Windows.Forms.ComboBox comboBox3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ComboBox comboBox4;
		private System.Data.DataView dataView4;
		private System.Windows.Forms.Button button3;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraGrid.GridControl gridControl2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
		private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private System.Windows.Forms.Label label11;
		private ButtonEdit buttonEdit1;
		private System.Data.DataView dataView5;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit4;
		/// <summary>
		/// Designer component container; Dispose checks it for null before releasing it.
		/// </summary>
		private System.ComponentModel.Container components;
		/// <summary>
		/// Runs before the focused control receives the key. keyData includes modifier bits, so
		/// Shift+Escape does not equal Keys.Escape and is not handled here.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			var keyCode = keyData;
			if (keyCode == Keys.Escape)
			{
				// Only tab index 0 reacts; on any other tab Escape goes straight to the base
				// handler.
				switch (tabControl1.SelectedIndex)
				{
					case 0:
						isEscapeSelect = true;
						buttonEdit1.Select();
						isEscapeSelect = false;
						break;
				}
			}

			// Always reached, so Escape still goes through the normal processing after the focus
			// move.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		public FrmInventoryKit()
		{
			// The splash is shown before InitializeComponent so something is on screen while the
			// controls are built.
			frmSplash = new FrmSplash();
			frmSplash.Show();
			
			// DoEvents lets the splash paint before the blocking setup continues; without it the
			// splash may stay blank until construction ends.
			System.Windows.Forms.Application.DoEvents();
			// A static progress value on FrmSplash, set to 5 before the splash is refreshed.
			FrmSplash.piProgress = 5;
			frmSplash.Refresh();

			// InitializeComponent must run first, because every later step reads or changes
			// designer-created controls; InitializeItems follows once those controls exist.
			InitializeComponent();
			InitializeItems();

			helpProvider1.HelpNamespace = FrmMain.pszHelpFile;

			// Replaces the ToolTip made by the field initializer, which is dropped without further
			// use.
			toolTip = new System.Windows.Forms.ToolTip();
			
			LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			
			formWidth = this.Width;
			formHeight = this.Height;
			
			// Columns 13, 14 and 18 use FrmMain's F0 number format and column 5 uses its F format;
			// the format strings come from FrmMain's static settings.
			gridColumn13.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn14.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn18.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			gridColumn5.DisplayFormat.FormatString = FrmMain.pszNumberF;
			
			// Set Binding Context for Parent and Child to be able to handle PositionChanged.
			this.BindingContext[dvKitDetail].PositionChanged += new System.EventHandler(dvKitDetail_PositionChanged);
			// Indexing BindingContext with the view returns that view's binding manager, which the
			// handler reads back to get the current position.
			this.BindingContext[dvKit].PositionChanged += new System.EventHandler(dvKit_PositionChanged);

			// The popup wraps the category grid control; Resizable lets the user resize it.
			popupProdCat = new Popup(popupDataGridProdCat);
			popupProdCat.Resizable = true;

			// Pop Up window: add Key Down and Double Click events
			popupDataGridProdCat.gdvPopupDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(popupGrid_KeyDown);
            popupDataGridProdCat.GrdPopupDataGrid.DoubleClick += new System.EventHandler(popupGrid_DoubleClick);
		}

		#region Event Handle When PositionChange
		/// <summary>
		/// Reads Position from the same BindingContext entry the event was hooked on, so
		/// currentPosition matches the kit grid's current row.
		/// </summary>
		private void dvKit_PositionChanged(object sender, EventArgs e)
		{
			currentPosition = this.BindingContext[this.dvKit].Position;
		}
		#endregion

		/// <summary>
		/// disposing is true when called through Dispose() and false from a finalizer; managed
		/// members are released only in the true case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			var isDisposing = disposing;
			if (isDisposing)
			{
				// The stream is released before the designer container, and base.Dispose runs in
				// every case so the form's own handles are still freed.
				memoryStream.Dispose();
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
	#endregion
}
