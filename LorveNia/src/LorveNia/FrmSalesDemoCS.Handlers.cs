using System;
using System.Windows.Forms;

namespace LorveNia
{
	// Methods that FrmSalesDemoCS.cs (the load, named in words), FrmSalesDemoCS.Stock.cs and the
	// designer call and no piece holds. Where the short-named pieces hold the same work under their
	// own name (paired by the order the pieces declare them in), the call goes there.
	public partial class FrmSalesDemoCS
	{
		/// <summary>
		/// As FrmSalesDemo's and the twin FrmSalesRTCS's: the splash shows while the designer's controls
		/// are made (the load moves its progress on and disposes it), InitializeComponent creates them,
		/// and LoadLabel captions them; its ControlsSizeSave writes the layout Tags that the Shown
		/// step's ControlsSizeGet (qal) reads.
		/// </summary>
		public FrmSalesDemoCS()
		{
			splash = new FrmSplash();
			splash.Show();
			Application.DoEvents();
			FrmSplash.piProgress = 5;
			splash.Refresh();
			InitializeComponent();
			LoadLabel();
			// As the twins' constructors (FrmSalesRTCS.cs:136, FrmSalesDemo.cs:349, FrmSalesDemoRT.cs:218,
			// FrmSalesInvoiceOnlyC.cs:41): the skin colour, whose change is the toolbar step's first call
			// (ToolBar_ButtonClick arms its toggle), so that FrmMain's first toolbar colour runs the step.
			this.BackColor = FrmMain.pcSkillColor;
			// As FrmSalesDemo records its size after InitializeComponent: the designer's width and height,
			// from which qal (ControlsSizeGet) scales the layout and the closing (SaveFormState) saves it.
			pjz = this.Width;
			pjy = this.Height;
			// As the twins' constructors: the help file, and the header list's position change (FrmSalesRTCS.cs:168
			// wires akmr, SaleId_Changed, .FieldEvents:457, the body of .FieldEvents's pxf line for line: the shown document is
			// loaded by its number while the toolbar's flag pjj is on).
			pmq.HelpNamespace = FrmMain.pszHelpFile;
			this.BindingContext[pnb].PositionChanged += new EventHandler(this.pxf);
			// As FrmSalesDemo's and FrmSalesDemoRT's constructors: the unit popup (piy, which .Lookups shows
			// over the lines and closes) wraps the popup grid pix, and a row is picked from it by Enter
			// on its view or a double click on its grid (.Lookups's gvUM_KeyDown and gcUM_DoubleClick).
			piy = new Popup(pix);
			pix.viewPopup.KeyDown += new KeyEventHandler(this.gvUM_KeyDown);
			pix.gridPopup.DoubleClick += new EventHandler(this.gcUM_DoubleClick);
		}

		/// <summary>Editing follows whether there is an invoice to show (SetGridEnabled).</summary>
		private void EnableEditing(bool enabled)
		{
			this.SetGridEnabled(enabled);
		}

		/// <summary>Loads the invoice by its number (LoadTransaction).</summary>
		private void LoadInvoice(string invoiceNo)
		{
			this.LoadTransaction(invoiceNo);
		}

		/// <summary>Shows the loaded invoice's customer address.</summary>
		private void ShowInvoiceDetails()
		{
			this.ShowCustomerAddress();
		}

		/// <summary>With no invoice, the totals are cleared.</summary>
		private void ClearInvoice()
		{
			this.ClearTotals();
		}

		/// <summary>
		/// The last report used is selected in the report list (.Print's SelectLastReport, uncalled before): the twins'
		/// loads run their SelectLastReport in this slot, after bringing the first page's panel to the
		/// front (FrmSalesRTCS.Load.cs:357 aknv, .Print:188, the body of SelectLastReport line for line; FrmSalesDemo.Load.cs:216
		/// aroo; FrmSalesDemoRT_Load.cs:308 khf, its .Requisitions:572 LoadLastReport), and SelectLastReport stands before PrintReport (print) as
		/// SelectLastReport before PrintReport.
		/// </summary>
		private void RefreshSummary()
		{
			this.SelectLastReport();
		}

		/// <summary>
		/// After the customer screen was asked for, the activation reloads the customers (.Lookups's GetCustomer,
		/// uncalled before, which follows the button's step FrmSalesCS_Load): as FrmSalesInvoice's same
		/// step runs LoadBuyers, which follows its button step OnLookupEnter (FrmSalesInvoice.Captions.cs:315-318,
		/// .21:655-667), and FrmSalesDemo's FormActivated, the same body as FrmSalesCS_Load, by RefreshCustomers
		/// (.Lookups:407-414).
		/// </summary>
		private void RefreshPending()
		{
			this.GetCustomer();
		}

		/// <summary>Restores the grids' saved layouts (SaveRestoreLayout(false)) at load.</summary>
		private void SetImageMode(bool save)
		{
			this.SaveRestoreLayout(save);
		}

		/// <summary>
		/// FrmSalesDemo's load runs its command set-up (armm: every command on the shared connection,
		/// then their text and parameters) at this point, between the lookups' data sources and
		/// progress 40. This screen's set-up is .Toolbar's InitializeCommands, which nothing called; the
		/// commands it prepares get their connection here, as armm gives it, since no piece gives it.
		/// </summary>
		private void SetupOrderGrid()
		{
			this.pic.Connection = FrmMain.ConnectionStd;
			this.pia.Connection = FrmMain.ConnectionStd;
			this.pib.Connection = FrmMain.ConnectionStd;
			this.phz.Connection = FrmMain.ConnectionStd;
			this.pie.Connection = FrmMain.ConnectionStd;
			this.pid.Connection = FrmMain.ConnectionStd;
			this.InitializeCommands();
		}

		/// <summary>
		/// No piece holds a second command set-up (FrmSalesDemo's SetSqlCommand, the twin FrmSalesRTCS's
		/// aklj for its own table Sales_RTCS): the header commands this screen's save runs (pha, ...) have
		/// no text and only hidden parameter names in any file, and FrmSalesDemoCS.Commands.cs's InitializeCommands
		/// is the left-out repeat. The step sets up the shipment view prw as the twin's constructor sets
		/// its shipment view akhl (FrmSalesRTCS.cs:176-177): the two numeric columns at the twin's akhz
		/// and akib places (psk, colQuantityBac, the eighth and ninth) take the program's number format.
		/// </summary>
		private void SetupShipmentGrid()
		{
			this.colShipOrderQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
			this.colShipShippedQuantity.DisplayFormat.FormatString = FrmMain.pszNumberF0;
		}

		/// <summary>Activation first runs the tab change (TabSelectedIndexChanged).</summary>
		private void HandleActivated(object sender, EventArgs e)
		{
			this.TabSelectedIndexChanged(sender, e);
		}

		/// <summary>SizeChanged: the layout work of qal.</summary>
		private void FrmSalesDemoCS_SizeChanged(object sender, EventArgs e)
		{
			this.qal(sender, e);
		}

		private void Report_DesignerLoaded(object sender, DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
		{
			this.rtp_LoadingDesigner(sender, e);
		}

		/// <summary>FrmSalesDemoCS.Stock.cs: a failed statement inside the save (RollBackTrans).</summary>
		private void ExceptionCls(string message)
		{
			this.RollBackTrans(message);
		}

		// ppt.DoubleClick, the inventory grid's (gridControl2 on InventoryR). Left without work: no piece
		// acts on a double click of that grid; the twins' inventory grids (FrmSalesRTCS's akdo,
		// FrmPurchaseRTCS's gridInventoryR) have no double-click handler, and the members that stand where
		// pvu stands, just before the designer step and the load (FrmSalesRTCS's akld before akle, aklf;
		// FrmSalesDemoRT's kfa before kfb, kfc), are in no file. (FrmSalesInvoiceC's and FrmSalesOrder's
		// inventory grids open a lot dialog on a double click; no piece here has such a step for that row.)
		private void pvu(object sender, EventArgs e)
		{
		}
	}
}
