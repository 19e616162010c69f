namespace LorveNia
{
	public partial class FrmSalesDemoSELMEZA
	{
		/// <summary>
		/// The worker smb (FrmSalesDemoSELMEZA.Stock.cs) starts on its own thread after a resize: sob runs the
		/// form's delayed show smc, telling it whether the form is maximized (snz).
		/// </summary>
		internal class w
		{
			public FrmSalesDemoSELMEZA soa;
			public bool snz;

			public void sob()
			{
				soa.smc(snz);
			}
		}
	}
}
