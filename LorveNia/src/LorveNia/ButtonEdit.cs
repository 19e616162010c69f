// LorveNia.ButtonEdit: the program's own text box with a button, which the designers of FrmBankDeposit,
// FrmInventoryKit, FrmPurchaseOrderRG2, FrmSalesInvoiceC and FrmSalesOrder create.
// Its callers set Text, BorderStyle, bindings and key/click handlers and pass it to
// FrmMain.PopupDataGridShow, so it is the editors' ButtonEdit under the program's name.
namespace LorveNia
{
	public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit
	{
	}
}
