namespace LorveNia
{
    public partial class FrmPurchaseReq
    {
        /// <summary>Carries the form and its maximized flag to the thread that runs ShowTabControlDelayed.</summary>
        private sealed class DelayedShowWorker
        {
            public FrmPurchaseReq Target;
            public bool Maximized;

            public void Run()
            {
                Target.ShowTabControlDelayed(Maximized);
            }
        }
    }
}
