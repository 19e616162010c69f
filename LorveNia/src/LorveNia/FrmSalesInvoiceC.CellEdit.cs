/*
 * Handles editing and key events for the discount popup and item grid of a sales invoice form.
 * Closing the popup commits the grid edit and reruns AutoCalc, and the position handlers record
 * the current row of bound views. Quantity edits on some items open a lot number dialog.
 */
using System;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmSalesInvoiceC : MDIForm
	{
		#region "CELL EDIT"

		#region Popup Editting

		private void myExitEditingPerDis(object sender, EventArgs e)
		{
			if (!IsReCalc)
			{
				PopUpDg.yng.CloseEditor();
				PopUpDg.yng.UpdateCurrentRow();
				AutoCalc();
				IsReCalc = false;
			}
		}

		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			// Key code 115 is F4, so pressing F4 closes the popup.
			if (e.KeyValue == 115)
			{
				ClosePerDisPopup();
			}
		}

		private void ClickPerDis(object sender, EventArgs e)
		{
			ClosePerDisPopup();
		}

		private void ClosePerDisPopup()
		{
			// Setting the flag first makes myExitEditingPerDis, which acts only while IsReCalc is
			// false, skip its own commit and AutoCalc.
			IsReCalc = true;
			PopUpDg.yng.CloseEditor();
			PopUpDg.yng.UpdateCurrentRow();
			PopPanel.Close();
			AutoCalc();
		}

		private void myField1Changed(object sender, EventArgs e)
		{
			curRow = BindingContext[DVTerm].Position;
		}

		private void myField2Changed(object sender, EventArgs e)
		{
			currPopupRow = BindingContext[DVDis].Position;
		}

		private void myField3Changed(object sender, EventArgs e)
		{
			int drow = BindingContext[DVItems].Position;
			int xrow = drow;
			int yrow = -1;
			// The row is skipped only when Position is -1.
			if (xrow != yrow)
			{
				if (grdViewItem.FocusedColumn.FieldName == "txtQTY1")
				{
					// Only SV and SR rows open the lot dialog for the item code.
					if (DVItems[xrow]["TxnCode"].ToString() == "SV" || DVItems[xrow]["TxnCode"].ToString() == "SR")
					{
						using (FrmLotNumber FrmLotNo = new FrmLotNumber())
						{
							FrmLotNo.LoadData(DVItems[xrow]["FldItemCode2"].ToString(), 0);
							FrmLotNo.ShowDialog(this);
						}
					}
				}
			}
		}

		#endregion

		#endregion

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
				case Keys.Escape:
					if (tabControl1.SelectedIndex == 0)
					{
						// AmountIsReCalc stays true only while focus moves to txtPerDis.
						AmountIsReCalc = true;
						txtPerDis.Select();
						AmountIsReCalc = false;
					}
					break;
				default:
					return base.ProcessCmdKey(ref msg, keyData);
			}

			// Escape is still passed on to the base handler after moving focus.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.swfxxx != null)
				{
					this.swfxxx.Dispose();
				}
				if (this.ms1 != null)
				{
					this.ms1.Dispose();
				}
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
