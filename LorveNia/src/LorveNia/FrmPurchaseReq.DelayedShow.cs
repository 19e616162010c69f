namespace LorveNia
{
    public partial class FrmPurchaseReq
    {
        /// <summary>Carries the form and its maximized flag to the thread that runs ShowTabControlDelayed.</summary>
        private sealed class x
        {
            public FrmPurchaseReq tkd;
            public bool tkc;

            public void tke()
            {
                tkd.ShowTabControlDelayed(tkc);
            }
        }
    }
}
