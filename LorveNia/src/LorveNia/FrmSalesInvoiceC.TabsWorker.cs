namespace LorveNia
{
	public partial class FrmSalesInvoiceC
	{
		/// <summary>
		/// The worker FrmSalesInvoiceC_Move starts on its own thread after a resize: axo runs the
		/// form's delayed show SetTabsVisible, telling it whether the form is maximized (axm).
		/// </summary>
		internal class c
		{
			public FrmSalesInvoiceC axn;
			public bool axm;

			public void axo()
			{
				axn.SetTabsVisible(axm);
			}
		}
	}
}
