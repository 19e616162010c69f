namespace LorveNia
{
	public partial class FrmSalesDemoSELMEZA
	{
		/// <summary>
		/// The worker FrmSalesDemoSELMEZA_Move (FrmSalesDemoSELMEZA.Stock.cs) starts on its own thread after a resize: Run runs the
		/// form's delayed show smc, telling it whether the form is maximized.
		/// </summary>
		internal class ResizeWorker
		{
			public FrmSalesDemoSELMEZA form;
			public bool maximized;

			public void Run()
			{
				form.smc(maximized);
			}
		}
	}
}
