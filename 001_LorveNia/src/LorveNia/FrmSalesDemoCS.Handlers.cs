using System;
using System.Windows.Forms;

namespace LorveNia
{
	// Methods that FrmSalesDemoCS.cs (the load, named in words), FrmSalesDemoCs.8.cs and the
	// designer call and no piece holds. Where the short-named pieces hold the same work under their
	// own name (paired by the order the pieces declare them in), the call goes there.
	public partial class FrmSalesDemoCS
	{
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

		/// <summary>The status bar shows the record count of the current tab.</summary>
		private void RefreshSummary()
		{
			this.UpdateStatusRecordCount();
		}

		/// <summary>A refresh left for the next activation reloads the inventory and location lists.</summary>
		private void RefreshPending()
		{
			this.pendingRefresh = false;
			this.qax();
		}

		/// <summary>Restores the grids' saved layouts (SaveRestoreLayout(false)) at load.</summary>
		private void SetImageMode(bool save)
		{
			this.SaveRestoreLayout(save);
		}

		/// <summary>
		/// The order grid's setup at load. Left without work: gridViewOrderItems and its colOrder*
		/// columns are only declared (no designer piece creates them, no view or table of order lines
		/// exists in any piece, no sibling holds such a step), so there is nothing to set them from.
		/// </summary>
		private void SetupOrderGrid()
		{
		}

		/// <summary>
		/// The shipment grid's setup at load. Left without work for the same reason as SetupOrderGrid:
		/// gridViewShipmentItems and its colShip* columns are only declared, with no view of shipment
		/// lines in any piece and no sibling step.
		/// </summary>
		private void SetupShipmentGrid()
		{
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

		/// <summary>FrmSalesDemoCs.8.cs: a failed statement inside the save (RollBackTrans).</summary>
		private void ExceptionCls(string message)
		{
			this.RollBackTrans(message);
		}

		/// <summary>ppt.DoubleClick. What the double click did is in no file: it does nothing.</summary>
		private void pvu(object sender, EventArgs e)
		{
		}
	}
}
