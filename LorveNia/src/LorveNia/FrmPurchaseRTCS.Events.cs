/*
 * Writes typed text as a number into the current purchase-detail row and recomputes the subtotal,
 * and opens a serial, panel or lot-number view chosen by a column of that row.
 */
using System;
using System.Windows.Forms;
using LorveNia;
namespace LorveNia
{
	public partial class FrmPurchaseRTCS : MDIForm
	{
		private void ahrv(string text)
		{
			bool parsed = true;
			double value = 0;
			// Returns unless agyd is set and either agya or agxz is set.
			if (!((agya || agxz) && agyd)) {
				return;
			}
			int position = this.BindingContext[dvPurchaseDetail].Position;
			try {
				// TryParse does not throw; unparsable text is reported through its result and
				// nothing is stored.
				parsed = double.TryParse(text, out value);
			} catch {
				parsed = false;
			}
			if (parsed) {
				dvPurchaseDetail[position].Row[bv.axad(17250)] = value;
				dvPurchaseDetail[position].EndEdit();
				SubTotal();
			}
			// Cleared even after a failed parse, so later calls do nothing until agyd is set
			// again.
			agyd = false;
		}
		private void ShowLineDetail(object sender, System.EventArgs e)
		{
			string value = "";
			try {
				// Any failure reading the column is swallowed, leaving value empty.
				value = dvPurchaseDetail[this.BindingContext[dvPurchaseDetail].Position][bv.axad(33108)].ToString().Trim();
			} catch {
			}
			if (value == bv.axad(18222)) {
				ShowSerialDetail();
				return;
			}
			if (value == bv.axad(33090)) {
				ShowCsPanel();
				return;
			}
			if (value == bv.axad(33088) || value == bv.axad(33145)) {
				SelectLotNumber();
			}
		}
	}
}
