// Steps under the names the class's other files call them by, forwarded to the members that hold them.
namespace LorveNia
{
	using System;
	using System.Windows.Forms;

	public partial class FrmSalesInvoice
	{
		// The popup grids' handlers under the names the constructor wires: the quotation list
		// (pogdSQ in bbl), the unit list (pogdUM in bbj) and the number list (bbp).
		private void gridView6_KeyDown(object sender, KeyEventArgs e) { this.popupInvoice_KeyDown(sender, e); }
		private void gridView6_DoubleClick(object sender, EventArgs e) { this.popupInvoice_Click(sender, e); }
		private void gridViewUM_KeyDown(object sender, KeyEventArgs e) { this.OnUnitPopupKeyDown(sender, e); }
		private void gridViewUM_DoubleClick(object sender, EventArgs e) { this.OnUnitPopupClick(sender, e); }
		private void gridView3_KeyDown(object sender, KeyEventArgs e) { this.NumberPopup_KeyDown(sender, e); }
		private void gridView3_DoubleClick(object sender, EventArgs e) { this.NumberPopup_DoubleClick(sender, e); }

		// Steps held under another name.
		private void function_RestrictControls() { this.DisableTabButtons(); }
		private bool bIsItemInTable(string itemId) { return this.checkItemNoExist(itemId); }
		private void pToolBarActionSet(LorveNiaEnum.RefreshToolbarText value) { this.RefreshToolbar(value); }
		private void RefreshButtonTooltipText(LorveNiaEnum.RefreshToolbarText value) { this.RefreshToolbar(value); }
		private void needAddOrChange() { this.EditRecord(); }
		private void bNothingInEntryStatus(bool enabled) { this.cct(enabled); }
		private void RecalculateDetail() { this.bye(); }
		private void SetBarcodeDataS() { this.FillCustomerDetails(); }
		private void SetControlGH02() { this.FillCustomerAddress(); }

		/// <summary>The toolbar state of the form (bbd).</summary>
		private LorveNiaEnum.RefreshToolbarText whichToolStrip => this.bbd;

		// The invoice list's position moved: the shown invoice is loaded again.
		private void Change_Row(object sender, EventArgs e) { this.Form_Activated(sender, e); }

		/// <summary>
		/// A failed write: clears bClean so no later write of this save runs, rolls back the shared
		/// transaction (an error of Rollback itself is swallowed) and shows the message.
		/// </summary>
		private void bCheckButton(string message)
		{
			this.bClean = false;
			try
			{
				FrmMain.pTransaction.Rollback();
			}
			catch
			{
			}
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>Commits the pending edit of the current invoice record.</summary>
		private void UpdateCurrentRecordSales()
		{
			if (this.BindingContext[this.bgr].Position != -1)
			{
				this.BindingContext[this.bgr].EndCurrentEdit();
			}
		}

		/// <summary>Sets the report's line count before it is filled, as FillPrintRows does.</summary>
		private void PrepareReport()
		{
			FrmMain.SetReportLines(this.axs);
		}

		/// <summary>The lines changed in the depot popup: the amounts are worked out again and the
		/// detail grid shows them.</summary>
		private void functionUpdateBOMGrid()
		{
			this.BindingContext[this.bbg].EndCurrentEdit();
			this.bye();
			this.bmf.RefreshDataSource();
		}

		// Begins editing the shown record.
		private void LoadDocument() { this.EditRecord(); }

		/// <summary>The inventory lookup lists the items of bgq.</summary>
		private void PrepareInventoryLookup()
		{
			this.frmInventoryLookup.gcLookup.DataSource = this.bgq;
		}

		/// <summary>Rebinds the allocation grid to its rows after they changed.</summary>
		private void RefreshInventoryCS()
		{
			this.gcInventoryCS.DataSource = null;
			this.gcInventoryCS.DataSource = this.dvInventoryCS;
		}

		// Shows the record again by the number box's text; with no invoice left, zeroes the shown totals.
		private void bLoadRecordForCurrentRefNo(string refNo) { this.LoadRecord(refNo); }
		private void bMoveFirstRecordToLogisticViewer() { this.ClearTotals(); }

		/// <summary>Shows the sum of the line totals (33032) of dvSales in txtTotal1.</summary>
		private void bSubTotalLogisticViewer()
		{
			double total = 0;
			for (int i = 0; i < this.dvSales.Count; i++)
			{
				try
				{
					total += (double)this.dvSales[i][StringTable.Get(33032)];
				}
				catch
				{
				}
			}
			this.txtTotal1.Text = total.ToString(FrmMain.pcfcu);
		}

		/// <summary>After a line is removed the stock lines follow the lines still shown.</summary>
		private void LiveInventoryIssue()
		{
			this.BindingContext[this.dvStockLines].EndCurrentEdit();
			this.gvwStockLines.RefreshData();
		}

		// The stock steps of a sales line: quantities taken out of the item's lots and costed (LocalStockOut),
		// out of the item's location row (ExecuteDiscountCommand), out of the lots of the line's reference
		// (LocalStockIn), or by the serials of the line's document (CalculateCost).
		private void pInsertDetailChildEntry(double firstAmount, double secondAmount, string itemId, string userType, string serialNo) { this.LocalStockOut(firstAmount, secondAmount, itemId, userType, serialNo); }
		private void pInsertDetailChildEntryDim(double firstAmount, double secondAmount, string locationId, string itemId) { this.ExecuteDiscountCommand(firstAmount, secondAmount, locationId, itemId); }
		private void pInsertDetailSerialChildEntry(double amount, string itemId, string serialNo) { this.LocalStockIn(amount, itemId, serialNo); }
		private void pInsertDetailBatchChildEntry(double amount, string itemId, string batchNo) { this.CalculateCost(amount, itemId, batchNo); }
	}
}
