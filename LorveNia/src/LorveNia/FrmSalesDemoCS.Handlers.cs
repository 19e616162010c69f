using System;
using System.Windows.Forms;

namespace LorveNia
{
	// Methods that FrmSalesDemoCS.cs (the load), FrmSalesDemoCS.Stock.cs and the designer call;
	// most pass the call on to the member that does the work.
	public partial class FrmSalesDemoCS
	{
		/// <summary>
		/// The splash shows while the designer's controls are made (the load moves its progress on and
		/// disposes it), InitializeComponent creates them, and LoadLabel captions them; its
		/// ControlsSizeSave writes the layout Tags that the Shown step's ControlsSizeGet (qal) reads.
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
			// The skin colour, whose change is the toolbar step's first call (ToolBar_ButtonClick arms its
			// toggle), so that FrmMain's first toolbar colour runs the step.
			this.BackColor = FrmMain.pcSkillColor;
			// The designer's width and height, from which qal (ControlsSizeGet) scales the layout and the
			// closing (SaveFormState) saves it.
			pjz = this.Width;
			pjy = this.Height;
			// The help file, and the header list's position change (pxf): the shown document is loaded by its
			// number while the toolbar's flag pjj is on.
			pmq.HelpNamespace = FrmMain.pszHelpFile;
			this.BindingContext[pnb].PositionChanged += new EventHandler(this.pxf);
			// The unit popup (piy, which .Lookups shows over the lines and closes) wraps the popup grid pix,
			// and a row is picked from it by Enter on its view or a double click on its grid (.Lookups's
			// gvUM_KeyDown and gcUM_DoubleClick).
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

		/// <summary>The last report used is selected in the report list (.Print's SelectLastReport).</summary>
		private void RefreshSummary()
		{
			this.SelectLastReport();
		}

		/// <summary>
		/// After the customer screen was asked for, the activation reloads the customers (.Lookups's
		/// GetCustomer).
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
		/// Gives the shared connection to the commands that .Toolbar's InitializeCommands prepares, then
		/// runs it.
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

		/// <summary>The shipment view's two quantity columns take the program's number format.</summary>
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

		// ppt.DoubleClick, the inventory grid's (gridControl2 on InventoryR): does nothing.
		private void InventoryGrid_DoubleClick(object sender, EventArgs e)
		{
		}
	}
}
