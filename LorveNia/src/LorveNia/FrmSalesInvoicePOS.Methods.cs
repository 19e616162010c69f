// Steps under the names the class's other files call them by, forwarded to the form's steps that do the job.
namespace LorveNia
{
	using DevExpress.XtraReports.UI;
	using System;
	using System.Data;
	using System.Drawing.Printing;

	public partial class FrmSalesInvoicePOS
	{
		// The header's toolbar state (atrl).
		private LorveNiaEnum.RefreshToolbarText pnFormMode => this.atrl;

		// The steps of the save, cancel and delete (.SaveDetails) under the names it calls them.
		private void beginEdit() { this.EditRecord(); }
		private void calculateTotal() { this.CalculateTotals(); }
		private void clear(bool enabled) { this.EnableInput(enabled); }
		private void clearCtrl() { this.ClearTotals(); }
		private void retrieve(string invoiceNo) { this.LoadInvoice(invoiceNo); }
		private void setButtons(LorveNiaEnum.RefreshToolbarText mode) { this.RefreshToolbar(mode); }

		// The stock steps of .StockValue under the names updateStockQty calls them: the issue of a quantity
		// (and its promotion quantity) of a stock code, the issue against a memo, and the stock
		// transaction of a location.
		private void updateIssueQty(double qty, double promoQty, string stockCode) { this.sb_ByValue(qty, promoQty, stockCode); }
		private void updateIssueQtyByMemo(double qty, string stockCode, string memoId) { this.sb_ByValueSN(qty, stockCode, memoId); }
		private void updateStockTrans(double qty, double promoQty, string location, string stockCode) { this.sb_SaveSummary(qty, promoQty, location, stockCode); }

		// The header steps of .Payment and .Revenue under their names.
		private void RecalculateTotal() { this.CalculateTotals(); }
		private void UpdateTotal() { this.CalculateTotals(); }
		private void NewInvoice() { this.NewRecord(); }
		private void ResetControls() { this.ClearTotals(); }
		private void EditingModeInv() { this.EditRecord(); }
		private void ProcessPayment() { this.SaveRecord(); }
		private void refreshoutstanding() { this.RefreshOutstandingSales(); }

		/// <summary>
		/// The text boxes follow the state left by the caller: enabled while a record is being added
		/// or edited, disabled otherwise.
		/// </summary>
		private void enableDisableTxtbox()
		{
			this.EnableInput(this.pblnAdding || this.pblnEditing);
		}

		/// <summary>
		/// A stock code is a stock item when it is in the item list and its type is not the service
		/// type (as the line checks of .Payment tell the two apart).
		/// </summary>
		private bool isStockItem(string stockCode)
		{
			int iFound = dvItem.Find(stockCode);
			if (iFound == -1)
			{
				return false;
			}
			return dvItem[iFound][FieldNames.ItemType].ToString().Trim() != FieldNames.ServiceType;
		}

		/// <summary>A new invoice line, added at the end of the lines.</summary>
		private void AddNewDetailLine()
		{
			this.BindingContext[dvInvoiceLines].AddNew();
		}

		/// <summary>
		/// Shows the debtor: its code, and its name from the customer list (sorted by customer code)
		/// when the code is found there.
		/// </summary>
		private void LoadDebtor(string debtorCode)
		{
			txtDebtorCode.Text = debtorCode;
			int idx = customersView.Find(debtorCode);
			txtDebtorName.Text = idx == -1 ? "" : customersView[idx][FieldNames.CustomerName].ToString().Trim();
		}

		/// <summary>
		/// Reloads the open sales of the branch up to the given date, as LoadSales does for the
		/// working date.
		/// </summary>
		private void FillSalesTable(DateTime date)
		{
			if (Sales.Count > 0)
			{
				Sales.Table.Clear();
			}
			oCmdSales.Parameters[Cols.BRANCH_CODE].Value = FrmMain.pszLocation;
			oCmdSales.Parameters[Cols.DATE_TIME_MOD_STAMP].Value = date.Date;
			oCmdSales.Parameters[Cols.CLOSING].Value = false;
			if (FrmMain.ConnectionStd.State == ConnectionState.Closed)
			{
				FrmMain.ConnectionStd.Open();
			}
			try
			{
				SaleAcDB.Sales.Load(oCmdSales.ExecuteReader());
			}
			catch { }
			FrmMain.ConnectionStd.Close();
		}

		/// <summary>
		/// The selected debtor's loaded lines: their amounts summed into the total box.
		/// </summary>
		private void ProcessDetail()
		{
			double total = 0;
			for (int i = 0; i < dvInvoiceLines.Count; i++)
			{
				try
				{
					total += Convert.ToDouble(dvInvoiceLines[i][Cols.AMOUNT]);
				}
				catch
				{
				}
			}
			txtTotalAmount.Text = total.ToString(FieldNames.Format);
		}

		/// <summary>
		/// Prints the receipt of the current invoice on the receipt printer, as fnSaveAndPrint does
		/// for a receipt report, without saving.
		/// </summary>
		private void PrintReceipt()
		{
			if (atvx.SelectedIndex == -1) return;
			atpi = new XtraReport();
			atrx.CreateReport(atpi, int.Parse(atvx.SelectedValue.ToString()));
			FillReceiptReportRows();
			atpi.DataSource = atyu;
			atpi.DataMember = bv.axad(64432);
			atpi.PrintingSystem.ShowMarginsWarning = false;
			atpi.PrintingSystem.StartPrint += new DevExpress.XtraPrinting.PrintDocumentEventHandler(PrintingSystem_StartPrintReceipt);
			ReportPrintTool printTool = new ReportPrintTool(atpi);
			printTool.Report.CreateDocument(false);
			printTool.Print();
			printTool.Dispose();
		}

		/// <summary>
		/// Opens the cash drawer wired to the receipt printer (atzp): the printer's driver kicks the
		/// drawer when a job starts, so an empty job is sent to it.
		/// </summary>
		private void OpenCashDrawer()
		{
			if (atzp.SelectedIndex == -1) return;
			using (PrintDocument document = new PrintDocument())
			{
				document.PrinterSettings.PrinterName = atzp.Text;
				document.PrintPage += (s, e) => e.HasMorePages = false;
				try
				{
					document.Print();
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message, FrmMain.psTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
		}
	}
}
