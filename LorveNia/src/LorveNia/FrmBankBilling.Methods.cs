// Methods of FrmBankBilling that its other parts call.
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankBilling
	{
		private void FunctionMsgBox(string message)
		{
			MessageBox.Show(message, FrmMain.psTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}

		/// <summary>A new mode filter shows the notices of the period again.</summary>
		private void SetModeIndexChanged()
		{
			RefreshBilling();
		}

		/// <summary>The notice buttons work only when there are notices.</summary>
		private void CheckingButton()
		{
			bool any = dvHeader.Count > 0;
			btnPost.Enabled = btnVoid.Enabled = btnPrint.Enabled = btnBatchDel.Enabled = any;
		}

		private void EnabledTools(bool enabled)
		{
			pnlHeader.Enabled = enabled;
			ven.Enabled = enabled;
		}

		/// <summary>Without notices only adding is left on the toolbar.</summary>
		private void CheckEmptyMode()
		{
			ChangeColor(dvHeader.Count == 0 ? LorveNiaEnum.RefreshToolbarText.DisableAll : vag);
		}

		/// <summary>After a save the saved notice is shown with its lines.</summary>
		private void FunctionSelectTabDetails()
		{
			vba.SelectedIndex = 0;
			RefreshTransaction(vbo.Text);
		}

		/// <summary>Whether a customer is left to bill.</summary>
		private bool FunctionSelectFirstTabDummy()
		{
			return dvCustomer.Count > 0;
		}

		/// <summary>The report chosen in the report list becomes the report type.</summary>
		private void FunctionCheckReportChange()
		{
			if (vbx.SelectedIndex != -1) vaj = FrmMain.GetReportType(vam, vbx, "");
		}

		/// <summary>The search tab's report rows: BuildBillingReport builds vby (BillingReport, the table
		/// FunctionPrint hands to the report) page by page from the current row of vce.</summary>
		private void FunctionPrintInventory()
		{
			BuildBillingReport();
		}

		/// <summary>A notice's bank found: the lines follow the bank.</summary>
		private void RefreshLinesForBank()
		{
			RefreshOnBankChanged(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// The list pages' buttons load their lists for the days picked.
		/// </summary>
		private void btndcpView_Click(object sender, System.EventArgs e)
		{
			RefreshBilling();
		}

		private void Jobtn_Click(object sender, System.EventArgs e)
		{
			RefreshInvoice();
		}

		/// <summary>The designer's Activated and Enter handler: the tab's step (toolbar and record count).</summary>
		private void FrmPurchaseOrder_Activated(object sender, System.EventArgs e) { FrmBankBillingTabControlSelected(sender, e); }

		/// <summary>The designer's BackColorChanged handler: the toolbar dispatcher (RibbonClick), which acts on
		/// every second change and puts the saved colour back.</summary>
		private void Navigation_BackColorChanged(object sender, System.EventArgs e) { RibbonClick(sender, e); }
	}
}
