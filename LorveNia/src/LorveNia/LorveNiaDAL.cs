// LorveNiaDAL.GeneralPurpose: FrmSalesRTCS.Records.cs names the screen's GeneralPurpose helper under the
// namespace LorveNiaDAL. It is the same helper: the program's GeneralPurpose converts
// to it, and the one call made through it goes to that GeneralPurpose.
namespace LorveNiaDAL
{
	public class GeneralPurpose
	{
		readonly LorveNia.GeneralPurpose inner;

		GeneralPurpose(LorveNia.GeneralPurpose inner) { this.inner = inner; }

		public static implicit operator GeneralPurpose(LorveNia.GeneralPurpose gp)
		{
			return gp == null ? null : new GeneralPurpose(gp);
		}

		public void SaveFormState(System.Windows.Forms.Form form, int width, int height)
		{
			inner.SaveFormState(form, width, height);
		}
	}
}
