// Methods of FrmBankPayRecRT that its other parts call.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveNia
{
	public partial class FrmBankPayRecRT
	{
		/// <summary>Puts a browsed voucher into edit mode: only save and restore stay on the toolbar.</summary>
		private void StartEditing()
		{
			bIsEditing = true;
			bUserEdited = true;
			BackColor = cEditRecordColor.IsEmpty ? BackColor : cEditRecordColor;
			RefreshToolbarColor(LorveNiaEnum.RefreshToolbarText.DisableAllExceptSaveRestore);
		}

		/// <summary>With records, the voucher editors and the reference grid take input; without, they are locked.</summary>
		private void RefreshToolbar(bool hasRecords)
		{
			accPanel1.Enabled = hasRecords;
			EnableReferenceGrid(hasRecords);
		}

		/// <summary>Takes the voucher number and dates of the current row into the form's variables.</summary>
		private void LoadVariable()
		{
			int position = BindingContext[dvHeader].Position;
			awjd = position < 0 ? string.Empty : awlx.Text;
			awkj = position;
			bUserEdited = false;
		}

		/// <summary>A new project on a voucher is a change to save.</summary>
		private void MarkProjectChanged()
		{
			if (!bIsAdding && !bIsEditing) StartEditing();
			bUserEdited = true;
		}

		/// <summary>A fully distributed voucher keeps the bank balance of its customer in step.</summary>
		private void OtherModDefaultTrackAc()
		{
			UpdateBankBalance();
		}

		/// <summary>Shows the saved voucher again, with its detail lines.</summary>
		private void UpdateTransactionList()
		{
			dvHeader.Table.AcceptChanges();
			LoadDocument(awlx.Text);
		}

		/// <summary>Business categories of the vouchers: the misc table's category list.</summary>
		private void LoadBusinessCategory()
		{
			awnd.Table = awnc.MiscTable;
		}

		/// <summary>Without account updates the account editors can't be changed.</summary>
		private void DisableEditing()
		{
			awrd.Enabled = awre.Enabled = awrf.Enabled = false;
		}

		/// <summary>A new payee row shows its customer's details.</summary>
		private void BankPaymentSelectedIndexChanged(object sender, EventArgs e)
		{
			if (awjk && BindingContext[dvPayTo].Position >= 0) FillCustomerDetails();
		}

		/// <summary>Payment (DDM) mode: the cheque editors are shown.</summary>
		private void DDMOption(bool show)
		{
			awmf.Visible = show;
			awmg.Visible = show;
		}

		/// <summary>Receipt (VRM) mode: the bank controls take the places of the payee controls.</summary>
		private void VRMOption(bool show)
		{
			if (show) ArrangeBankControls();
		}

		private void ResetPayRecAccount()
		{
			((DevExpress.XtraEditors.BaseEdit)awrd).EditValue = null;
		}

		private void ResetTaxRate()
		{
			awmp.SelectedIndex = -1;
		}

		private void mpsClearDetail()
		{
			awnc.BankDetail.Clear();
			awlx.Text = string.Empty;
			awnf.Text = string.Empty;
			lblCharge.Text = string.Empty;
		}

		private void mpsEnablePaperNo(bool enabled)
		{
			awlx.Enabled = enabled;
		}

		/// <summary>Browse mode colours: the form and the "fully" box take the program's colours.</summary>
		private void mpsChangeFormModeStyle()
		{
			BackColor = FrmMain.pcSkillColor;
			awnh.BackColor = BackColor;
		}

		/// <summary>Remarks boxes take the program's font.</summary>
		private void TextBoxZoomSet()
		{
			if (FrmMain.pfFont != null) textBox1.Font = FrmMain.pfFont;
		}

		/// <summary>Keeps the form's position state: true saves it, false takes the saved one.</summary>
		private void mpoStateManager(bool save)
		{
			if (save) objGeneralPurpose.SaveFormState(this, iWidth, iHeight);
		}

		/// <summary>The window's tab shows the window's title.</summary>
		private void mpsSetTTitle()
		{
			if (TabPag != null) TabPag.Text = Text;
		}
	}
}
