/*
 * Builds an inventory window: it shows a FrmSplash while the designer controls are created, then
 * copies number formats from FrmMain into grid columns and summaries, subscribes to position
 * changes on three data sources, and wraps three popup grids in Popup objects with key and
 * double-click handlers. The two list position handlers share the key string akyu and the flag
 * akxy, and the lookup handler uses that key to move the alet position to the matching row. Escape
 * on the first tab moves focus to almy with bSuppressEdit raised, and Dispose releases aloj.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace LorveNia
{
	public partial class FrmInventory : MDIForm
	{
		/// <summary>
		/// Field initializers, including the popup grids, run before this body, so those grids
		/// already exist when they are wrapped in Popup objects at the end.
		/// </summary>
		public FrmInventory()
		{
			// The splash is shown and DoEvents lets it paint before InitializeComponent starts,
			// which would otherwise block the message loop until the controls are built.
			this.akvg = new FrmSplash();
			this.akvg.Show();
			Application.DoEvents();
			this.InitializeComponent();

			// Sets the splash progress value to 10 and calls Refresh to repaint the splash with
			// it.
			FrmSplash.piProgress = 10; this.akvg.Refresh();

			this.alaz.HelpNamespace = FrmMain.pszHelpFile;
			this.toolTip = new ToolTip();
			this.LoadLabel();
			this.BackColor = FrmMain.pcSkillColor;
			// Stores the form size and the size of the split container's first panel as they are
			// right after layout.
			this.piSizex = this.Width; this.piSizey = this.Height;
			this.iPanelWidth = this.splitMain.Panel1.Width; this.iPanelHeight= this.splitMain.Panel1.Height;

			this.algr.DisplayFormat.FormatString = FrmMain.pszNumberF;
			this.algt.DisplayFormat.FormatString = FrmMain.pszNumberF;
			// Builds the summary text once, as "Total = " plus the number format plus " Units";
			// every later summary and group-summary assignment copies this value, so this line
			// must run first.
			this.algr.SummaryItem.DisplayFormat = "Total = " + FrmMain.pszNumberF + " Units";
			this.algt.SummaryItem.DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			// Only group summaries 0 and 2 get the text, so algm needs at least three group
			// summary items; item 1 keeps its designer format.
			this.algm.GroupSummary[0].DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			this.algm.GroupSummary[2].DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			
			this.algz.DisplayFormat.FormatString = FrmMain.pszNumberF;
			this.alha.DisplayFormat.FormatString = FrmMain.pszNumberF;
			this.algz.SummaryItem.DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			this.alha.SummaryItem.DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			// Here items 0 and 1 are set, so algv needs at least two group summary items.
			this.algv.GroupSummary[0].DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			this.algv.GroupSummary[1].DisplayFormat = this.algr.SummaryItem.DisplayFormat;

			this.alhp.DisplayFormat.FormatString = FrmMain.pszNumberF;
			this.alhp.SummaryItem.DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			// alhl needs only one group summary item.
			this.alhl.GroupSummary[0].DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			
			this.alie.DisplayFormat.FormatString = FrmMain.pszNumberF;
			this.alig.DisplayFormat.FormatString = FrmMain.pszNumberF;
			this.alie.SummaryItem.DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			this.alig.SummaryItem.DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			this.alhz.GroupSummary[0].DisplayFormat = this.algr.SummaryItem.DisplayFormat;
			this.alhz.GroupSummary[2].DisplayFormat = this.algr.SummaryItem.DisplayFormat;

			this.alkh.DisplayFormat.FormatString = FrmMain.pszNumberF;
			// This summary uses the F000 format, and alkn, aljw and aljx use F000 and F0 rather
			// than the base number format.
			this.aljn.SummaryItem.DisplayFormat = FrmMain.pszNumberF000;
			this.alkn.DisplayFormat.FormatString = FrmMain.pszNumberF000;
			this.aljw.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.aljx.DisplayFormat.FormatString = FrmMain.pszNumberF0;

			// Each data source gets its own currency manager from BindingContext, so each handler
			// runs only when the current row of its own source moves.
			this.BindingContext[this.dvInventory].PositionChanged += new System.EventHandler(this.InventoryPosition_Changed);
			this.BindingContext[this.alet].PositionChanged += new System.EventHandler(this.OnListPositionChanged);
			this.BindingContext[this.alix].PositionChanged += new System.EventHandler(this.OnLookupPositionChanged);

			this.frmItemPopup = new Popup(this.productCategoryGrid);
			this.frmItemPopup.Resizable = true;
			this.productCategoryGrid.gdvPopupDataGrid.KeyDown += new KeyEventHandler(this.ItemPopup_KeyDown);
			this.productCategoryGrid.GrdPopupDataGrid.DoubleClick += new EventHandler(this.ItemPopup_DoubleClick);
			this.akxh = new Popup(this.secondProductCategoryGrid);
			this.akxh.Resizable = true;
			this.secondProductCategoryGrid.gdvPopupDataGrid.KeyDown += new KeyEventHandler(this.SecondItemPopup_KeyDown);
			this.secondProductCategoryGrid.GrdPopupDataGrid.DoubleClick += new EventHandler(this.SecondItemPopup_DoubleClick);
			// Unlike the two product category popups, this popup is not made resizable.
			this.akxj = new Popup(this.unitOfMeasureGrid);
			this.unitOfMeasureGrid.viewPopup.KeyDown += new KeyEventHandler(this.UnitPopup_KeyDown);
			this.unitOfMeasureGrid.gridPopup.DoubleClick += new EventHandler(this.UnitPopup_DoubleClick);
		}

		private System.Windows.Forms.ErrorProvider errorProvider = new ErrorProvider();
		private DbProviderClass dbProvider = new DbProviderClass();
		/// <summary>
		/// The thirty-nine ODBC commands are created with each form instance, before the
		/// constructor body runs.
		/// </summary>
		private System.Data.Odbc.OdbcCommand odbcCommand1 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand2 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand3 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand4 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand5 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand6 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand7 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand8 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand9 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand10 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand11 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand12 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand13 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand14 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand15 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand16 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand17 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand18 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand19 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand20 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand21 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand22 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand23 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand24 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand25 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand26 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand27 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand28 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand29 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand30 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand31 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand32 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand33 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand34 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand35 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand36 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand37 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand38 = new System.Data.Odbc.OdbcCommand();
		private System.Data.Odbc.OdbcCommand odbcCommand39 = new System.Data.Odbc.OdbcCommand();
		private ToolTip toolTip = new ToolTip();
		private GeneralPurpose generalPurpose = new GeneralPurpose();
		/// <summary>
		/// The two category grids are separate instances, so each popup keeps its own selection and
		/// events.
		/// </summary>
		private PopupDataGridProdCat productCategoryGrid = new PopupDataGridProdCat();
		private PopupDataGridProdCat secondProductCategoryGrid = new PopupDataGridProdCat();
		private PopupDataGridUM unitOfMeasureGrid = new PopupDataGridUM();
		private bool initialFlag1 = true;
		private bool initialFlag2 = true;
		private bool initialFlag3 = true;
		private bool initialFlag4 = true;
		/// <summary>
		/// Both captions are looked up through FrmMain.GetWord when the form object is created.
		/// </summary>
		private string warehouseNameCaption = FrmMain.GetWord("Warehouse Name");
		private string warehouseCodeCaption = FrmMain.GetWord("Warehouse Code");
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
		private ArrayList arrayList25 = new ArrayList();
		private ArrayList arrayList26 = new ArrayList();
		private ArrayList arrayList27 = new ArrayList();
		private ArrayList arrayList28 = new ArrayList();
		private ArrayList arrayList29 = new ArrayList();
		private ArrayList arrayList30 = new ArrayList();
		private ArrayList arrayList31 = new ArrayList();
		private ArrayList arrayList32 = new ArrayList();
		private ArrayList arrayList33 = new ArrayList();
		private ArrayList arrayList34 = new ArrayList();
		private ArrayList arrayList35 = new ArrayList();

		/// <summary>
		/// Marks akxy and stores the key of the current alet row in akyu.
		/// </summary>
		private void OnListPositionChanged(object sender, System.EventArgs e)
		{
			this.akxy = true;
			int position = this.BindingContext[this.alet].Position;
			// Position is -1 when the list has no current row; akyu then keeps its previous value,
			// but akxy is still set.
			if (position != -1)
			{
				this.akyu = this.alet[position][bv.axad(4542)].ToString();
			}
		}

		/// <summary>
		/// Copies the key of the current alix row into akyu, then moves the alet position to the
		/// row with the same key.
		/// </summary>
		private void OnLookupPositionChanged(object sender, System.EventArgs e)
		{
			this.akxy = true;
			int position = this.BindingContext[this.alix].Position;
			// akxy is set before this check, so it becomes true even when alix has no current row.
			if (position == -1) return;

			this.akyu = this.alix[position][bv.axad(4542)].ToString();
			// DataView.Find searches on the Sort column, so the sort is switched to the key column
			// for the lookup and the old sort is saved.
			string previousSort = this.alet.Sort;
			this.alet.Sort = bv.axad(4542);
			// Find returns -1 when the key is not in this list; the binding position is then left
			// as it was.
			int found = this.alet.Find(this.akyu);
			// The row object is kept because an index from the key-sorted view does not match the
			// restored order; for example, a row at index 0 when sorted by key may be at index 3
			// under the original sort.
			System.Data.DataRow foundRow = found != -1 ? this.alet[found].Row : null;
			// The sort is restored first to keep the grid's visible order, and the position is then
			// set to the index of the found row in that order.
			this.alet.Sort = previousSort;
			if (foundRow != null)
			{
				// Scans the view in its restored order for the same row; setting Position fires
				// OnListPositionChanged, which reads the key of that row into akyu.
				for (int i = 0; i < this.alet.Count; i++)
				{
					if (this.alet[i].Row == foundRow) { this.BindingContext[this.alet].Position = i; break; }
				}
			}
		}

		/// <summary>
		/// Only Escape gets extra handling here; every key, Escape included, is still passed to the
		/// base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Escape:
					switch (this.tabMain.SelectedIndex)
					{
						// bSuppressEdit stays true only during the Select call and is reset right
						// after it; Escape on any other tab does nothing more here.
						case 0: this.bSuppressEdit = true; this.almy.Select(); this.bSuppressEdit = false; break;
					}
					break;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		//-- Clean any resources being used.
		protected override void Dispose(bool disposing)
		{
			// aloj is disposed only on an explicit dispose, when disposing is true; the base
			// Dispose runs in both cases.
			switch (disposing)
			{
				case true: if (this.aloj != null) this.aloj.Dispose(); break;
			}
			base.Dispose(disposing);
		}
    }
}
