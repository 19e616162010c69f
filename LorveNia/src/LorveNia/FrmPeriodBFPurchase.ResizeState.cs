namespace LorveNia
{
    public partial class FrmPeriodBFPurchase
    {
        /// <summary>Carries the form and its maximized flag to the thread that runs txq.</summary>
        private sealed class y
        {
            public FrmPeriodBFPurchase tzd;
            public bool tzc;

            public void tze()
            {
                tzd.txq(tzc);
            }
        }
    }
}
